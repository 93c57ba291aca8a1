using Ralsalor.Valtelix.Entities.Abstract.Enums;
using Ralsalor.Valtelix.Infrastructure.Parsing;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;
using System;
using System.Globalization;
using System.Threading;

namespace Ralsalor.Valtelix.Services.Concretes;
/// <summary>
/// Writes one access group calendar, the calendar that a user's "%NC" record names by number
/// (calendar flag and calendar number), and maps the acknowledgement into a response.
/// </summary>
public class AccessGroupCalendarService : IAccessGroupCalendarService
{
    private readonly IPanelService _panelService;
    public AccessGroupCalendarService(IPanelService panelService)
    {
        _panelService = panelService;
    }

    /// <summary>
    /// The library names no command for calendars; "%TC" joins the access group commands
    /// ("%TN", "%TS") with C for calendar. Layout: "%TC", serial (4), panel number (3), calendar
    /// number (4) at 10–13, working mode (1) at 14, three access groups (4 each) at 15–26, then
    /// Date1 as ddMMyy and Hour1 as HHmm at 27–36, Date2 and Hour2 the same at 37–46, ending with
    /// "**\r". Success requires operation code "O" at index 10 of the reply.
    /// </summary>
    public BaseResponse SendAccessGroupCalendarSettings(AccessGroupCalendarRequest request)
    {
        BaseResponse response = new BaseResponse();
        var ipAddressHavingEdited = IPAddressParse.Edit(request.LocalIpAddress);
        string sendData = "%TC";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += request.AccessGroupCalendarNo.ToString().PadLeft(4, '0');
        sendData += (request.WorkingMode) ? "1" : "0";
        sendData += request.AccessGroupNo1.ToString().PadLeft(4, '0');
        sendData += request.AccessGroupNo2.ToString().PadLeft(4, '0');
        sendData += request.AccessGroupNo3.ToString().PadLeft(4, '0');
        sendData += request.Date1.ToString("ddMMyy", CultureInfo.InvariantCulture);
        sendData += request.Hour1.ToString("HHmm", CultureInfo.InvariantCulture);
        sendData += request.Date2.ToString("ddMMyy", CultureInfo.InvariantCulture);
        sendData += request.Hour2.ToString("HHmm", CultureInfo.InvariantCulture);
        sendData += "**\r";
        if (string.IsNullOrEmpty(ipAddressHavingEdited.ErrorMessage))
        {
            GetPanelDataResponse getPanelDataResponse = new GetPanelDataResponse();
            Thread thread = new Thread(delegate ()
            {
                getPanelDataResponse = _panelService.GetPanelData(request, sendData, 10000);
            });
            thread.Start();
            thread.Join();
            if (string.IsNullOrEmpty(getPanelDataResponse.ErrorMessage))
            {
                response.OperationCode = getPanelDataResponse.Answer.Substring(10, 1);
                if (response.OperationCode == OperationCodes.O.ToString())
                {
                    response.PanelSerialNo = getPanelDataResponse.Answer.Substring(3, 4);
                    response.PanelNo = Convert.ToByte(getPanelDataResponse.Answer.Substring(7, 3));
                    response.SuccessMessage = "İşlem Başarılı !";
                    response.Status = true;
                    return response;
                }
                response.ErrorMessage = "İşlem Başarısız !";
                response.Status = false;
                return response;
            }
            response.ErrorMessage = getPanelDataResponse.ErrorMessage;
            response.Status = false;
            return response;
        }
        response.ErrorMessage = ipAddressHavingEdited.ErrorMessage;
        response.Status = false;
        return response;
    }
}
