/*
 * Writes and reads the panel's four interlock door pairs, each made of a first and a second sensor
 * number, through the injected panel service. Both methods parse the local IP address and build a
 * fixed-width frame of prefix, four-digit serial and three-digit panel, plus eight two-digit
 * sensor numbers for the write, ending in "**\r". They then run GetPanelData on a new thread and
 * wait for it. The write succeeds only when reply offset 10 holds the name of OperationCodes.O.
 * The read parses eight two-character numbers from offset 10 when the reply contains "$IR".
 */
using Ralsalor.Valtelix.Entities.Abstract.Enums;
using Ralsalor.Valtelix.Infrastructure.Parsing;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;
using System;
using System.Threading;

namespace Ralsalor.Valtelix.Services.Concretes;
/// <summary>
/// Has no state besides the panel service, so the two methods can be called in either order.
/// </summary>
public class InterlockDoorSensorService : IInterlockDoorSensorService
{
    private readonly IPanelService _panelService;
    public InterlockDoorSensorService(IPanelService panelService)
    {
        _panelService = panelService;
    }

    /// <summary>
    /// The frame is 3 + 4 + 3 + 8 × 2 + 3 = 29 characters when every value fits. Sensor 7 becomes
    /// "07", but a number of 100 or more takes three characters and shifts the later fields, since
    /// PadLeft never truncates.
    /// </summary>
    public BaseResponse SendInterlockDoorSensorPairsSettings(SendInterlockDoorSensorPairsSettingsRequest request)
    {
        BaseResponse response = new BaseResponse();
        // Only the error message of this result is used. The frame is built before that message is
        // checked, so a null PanelSerialNo throws before the address check.
        var ipAddressHavingEdited = IPAddressParse.Edit(request.LocalIpAddress);
        string sendData = "%IW";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += request.InterlockDoorDouble1FirstSensor.ToString().PadLeft(2, '0');
        sendData += request.InterlockDoorDouble1SecondSensor.ToString().PadLeft(2, '0');
        sendData += request.InterlockDoorDouble2FirstSensor.ToString().PadLeft(2, '0');
        sendData += request.InterlockDoorDouble2SecondSensor.ToString().PadLeft(2, '0');
        sendData += request.InterlockDoorDouble3FirstSensor.ToString().PadLeft(2, '0');
        sendData += request.InterlockDoorDouble3SecondSensor.ToString().PadLeft(2, '0');
        sendData += request.InterlockDoorDouble4FirstSensor.ToString().PadLeft(2, '0');
        sendData += request.InterlockDoorDouble4SecondSensor.ToString().PadLeft(2, '0');
        sendData += "**\r";
        if (string.IsNullOrEmpty(ipAddressHavingEdited.ErrorMessage))
        {
            GetPanelDataResponse getPanelDataResponse = new GetPanelDataResponse();
            // Join blocks until the panel call finishes, so the captured response is fully
            // assigned before it is read.
            Thread thread = new Thread(delegate ()
            {
                getPanelDataResponse = _panelService.GetPanelData(request, sendData, 10000);
            });
            thread.Start();
            thread.Join();
            if (string.IsNullOrEmpty(getPanelDataResponse.ErrorMessage))
            {
                // Offset 10 must hold "O", the name of OperationCodes.O. Any other character gives
                // the fixed failure text and leaves PanelSerialNo and PanelNo unset, and an Answer
                // shorter than 11 characters makes Substring throw.
                response.OperationCode = getPanelDataResponse.Answer.Substring(10, 1);
                if (response.OperationCode == OperationCodes.O.ToString())
                {
                    response.PanelSerialNo = getPanelDataResponse.Answer.Substring(3, 4);
                    response.PanelNo = Convert.ToByte(getPanelDataResponse.Answer.Substring(7, 3));

                    response.SuccessMessage = "İşlem Başarılı !";
                    response.Status = true;
                    return response;
                }
                else
                {
                    response.ErrorMessage = "İşlem Başarısız !";
                    response.Status = false;
                    return response;
                }
            }
            else
            {
                response.ErrorMessage = getPanelDataResponse.ErrorMessage;
                response.Status = false;
                return response;
            }
        }
        else
        {
            response.ErrorMessage = ipAddressHavingEdited.ErrorMessage;
            response.Status = false;
            return response;
        }
    }

    /// <summary>
    /// Reads the four pairs back with a 13-character frame of prefix, serial, panel and terminator.
    /// </summary>
    public GetInterlockDoorSensorPairsSettingsResponse GetInterlockDoorSensorPairsSettings(BaseRequest request)
    {
        GetInterlockDoorSensorPairsSettingsResponse getInterlockDoorSensorPairsSettingsResponse = new GetInterlockDoorSensorPairsSettingsResponse();
        var ipAddressHavingEdited = IPAddressParse.Edit(request.LocalIpAddress);

        string sendData = "%IR";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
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
            // Parsing needs both the "$IR" marker and no error. A reply without the marker falls
            // to the else branch, which copies an error message that is then null or empty.
            if (getPanelDataResponse.Answer.Contains("$IR") && string.IsNullOrEmpty(getPanelDataResponse.ErrorMessage))
            {
                getInterlockDoorSensorPairsSettingsResponse.PanelSerialNo = getPanelDataResponse.Answer.Substring(3, 4);
                getInterlockDoorSensorPairsSettingsResponse.PanelNo = byte.Parse(getPanelDataResponse.Answer.Substring(7, 3));

                // Sensor numbers occupy offsets 10 to 25, two characters each, in the same order
                // as the write frame. The reply must therefore be at least 26 characters, and
                // byte.Parse throws FormatException on non-digit text.
                getInterlockDoorSensorPairsSettingsResponse.InterlockDoorDouble1FirstSensor = byte.Parse(getPanelDataResponse.Answer.Substring(10, 2));
                getInterlockDoorSensorPairsSettingsResponse.InterlockDoorDouble1SecondSensor = byte.Parse(getPanelDataResponse.Answer.Substring(12, 2));
                getInterlockDoorSensorPairsSettingsResponse.InterlockDoorDouble2FirstSensor = byte.Parse(getPanelDataResponse.Answer.Substring(14, 2));
                getInterlockDoorSensorPairsSettingsResponse.InterlockDoorDouble2SecondSensor = byte.Parse(getPanelDataResponse.Answer.Substring(16, 2));
                getInterlockDoorSensorPairsSettingsResponse.InterlockDoorDouble3FirstSensor = byte.Parse(getPanelDataResponse.Answer.Substring(18, 2));
                getInterlockDoorSensorPairsSettingsResponse.InterlockDoorDouble3SecondSensor = byte.Parse(getPanelDataResponse.Answer.Substring(20, 2));
                getInterlockDoorSensorPairsSettingsResponse.InterlockDoorDouble4FirstSensor = byte.Parse(getPanelDataResponse.Answer.Substring(22, 2));
                getInterlockDoorSensorPairsSettingsResponse.InterlockDoorDouble4SecondSensor = byte.Parse(getPanelDataResponse.Answer.Substring(24, 2));

                getInterlockDoorSensorPairsSettingsResponse.SuccessMessage = "İşlem Başarılı !";
                getInterlockDoorSensorPairsSettingsResponse.Status = true;
                return getInterlockDoorSensorPairsSettingsResponse;
            }
            else
            {
                getInterlockDoorSensorPairsSettingsResponse.ErrorMessage = getPanelDataResponse.ErrorMessage;
                getInterlockDoorSensorPairsSettingsResponse.Status = false;
                return getInterlockDoorSensorPairsSettingsResponse;
            }
        }
        else
        {
            // An address that fails to parse returns the error before anything is sent.
            getInterlockDoorSensorPairsSettingsResponse.ErrorMessage = ipAddressHavingEdited.ErrorMessage;
            getInterlockDoorSensorPairsSettingsResponse.Status = false;
            return getInterlockDoorSensorPairsSettingsResponse;
        }
    }
}
