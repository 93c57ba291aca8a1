/*
 * Writes and reads a panel's real-time clock. UpdatePanelClock encodes a DateTime as two-digit
 * day, month, year, hour, minute and second fields plus a weekday number in a "%DR" frame, and
 * expects operation code "O" back. ReadPanelClock sends "%UR" and turns reply characters 10-21
 * into a DateTime through DateTimeParse.FullDateParse and the tr-TR culture. It reads the weekday
 * from characters 22-23. Both methods check the local address first and run GetPanelData on a
 * worker thread.
 */
using Ralsalor.Valtelix.Entities.Abstract.Enums;
using Ralsalor.Valtelix.Infrastructure.Parsing;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;
using System.Globalization;

namespace Ralsalor.Valtelix.Services.Concretes
{
    public class PanelClockService : IPanelClockService
    {
        private readonly IPanelService _panelService;

        public PanelClockService(IPanelService panelService)
        {
            _panelService = panelService;
        }

        public BaseResponse UpdatePanelClock(SendClockRequest request)
        {
            BaseResponse response = new();

            var ipAddressControl = Infrastructure.Parsing.IPAddressParse.Edit(request.LocalIpAddress);

            // DayOfWeek numbers Sunday as 0, so it is remapped to 7, giving Monday through Sunday
            // as 1 to 7; Wednesday, for example, is sent as "03".
            int dayOfTheWeek = request.DateTime.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)request.DateTime.DayOfWeek;

            var sendData = "%DR";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');

            // For 5 March 2024 14:07:09, a Tuesday, the payload is "050324140709" followed by
            // "02".
            sendData += request.DateTime.Day.ToString().PadLeft(2, '0');
            sendData += request.DateTime.Month.ToString().PadLeft(2, '0');
            // Substring(2, 2) keeps the last two digits of a four-digit year, so 2024 becomes
            // "24". It throws for years below 1000, whose string is shorter than 4 characters.
            sendData += request.DateTime.Year.ToString().Substring(2, 2);
            sendData += request.DateTime.Hour.ToString().PadLeft(2, '0');
            sendData += request.DateTime.Minute.ToString().PadLeft(2, '0');
            sendData += request.DateTime.Second.ToString().PadLeft(2, '0');
            sendData += dayOfTheWeek.ToString().PadLeft(2, '0');
            sendData += "**\r";

            if (string.IsNullOrEmpty(ipAddressControl.ErrorMessage))
            {
                GetPanelDataResponse answerData = new();

                // Start followed at once by Join blocks until GetPanelData returns, so answerData
                // holds the panel's reply when it is read below.
                Thread thread = new(() => answerData = _panelService.GetPanelData(request, sendData, 10000));
                thread.Start();
                thread.Join();

                if (string.IsNullOrEmpty(answerData.ErrorMessage))
                {
                    response.OperationCode = answerData.Answer.Substring(10, 1);

                    if (response.OperationCode == OperationCodes.O.ToString())
                    {
                        response.PanelSerialNo = answerData.Answer.Substring(3, 4);
                        response.PanelNo = Convert.ToByte(answerData.Answer.Substring(7, 3));
                        response.SuccessMessage = "İşlem Başarılı !";
                        response.Status = true;

                        return response;
                    }
                    response.ErrorMessage = "İşlem Başarısız !";
                    response.Status = false;
                    return response;
                }
                response.ErrorMessage = answerData.ErrorMessage;
                response.Status = false;
                return response;
            }
            response.ErrorMessage = ipAddressControl.ErrorMessage;
            response.Status = false;
            return response;
        }

        public ReadPanelClockResponse ReadPanelClock(BaseRequest request)
        {
            ReadPanelClockResponse response = new();

            var ipAddressControl = Infrastructure.Parsing.IPAddressParse.Edit(request.LocalIpAddress);

            var sendData = "%UR";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');
            sendData += "**\r";

            if (string.IsNullOrEmpty(ipAddressControl.ErrorMessage))
            {
                GetPanelDataResponse answerData = new();

                Thread thread = new(() => answerData = _panelService.GetPanelData(request, sendData, 10000));
                thread.Start();
                thread.Join();

                if (string.IsNullOrEmpty(answerData.ErrorMessage))
                {
                    // Serial and panel number are filled in before the date is parsed, so they are
                    // kept even when the date fails.
                    response.PanelSerialNo = answerData.Answer.Substring(3, 4);
                    response.PanelNo = Convert.ToByte(answerData.Answer.Substring(7, 3));

                    try
                    {
                        // The fixed culture makes ParseExact independent of the machine's regional
                        // settings.
                        var formatProvider = new CultureInfo("tr-TR");

                        // FullDateParse must return text in exactly "dd.MM.yyyy HH:mm:ss"; any
                        // mismatch or out-of-range value ends in the catch below, where Status is
                        // not assigned.
                        response.Time = DateTime.ParseExact(DateTimeParse.FullDateParse(answerData.Answer.Substring(10, 12)), "dd.MM.yyyy HH:mm:ss", formatProvider);
                    }
                    catch (Exception) { response.ErrorMessage = "Tarih yanlış formatta"; return response; }

                    // Outside the try block, so a non-numeric weekday field or a reply shorter
                    // than 24 characters throws out of the method.
                    response.DayOfTheWeek = int.Parse(answerData.Answer.Substring(22, 2));

                    response.SuccessMessage = "İşlem Başarılı !";
                    response.Status = true;

                    return response;
                }

                response.ErrorMessage = answerData.ErrorMessage;
                response.Status = false;
                return response;
            }
            response.ErrorMessage = ipAddressControl.ErrorMessage;
            response.Status = false;
            return response;
        }
    }
}
