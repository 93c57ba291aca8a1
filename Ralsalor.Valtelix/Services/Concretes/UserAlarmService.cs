/*
 * Writes, reads and deletes user alarm records on a panel through IPanelService.GetPanelData,
 * using fixed-width ASCII frames ("%AU", "%RU", "%EU") that end in "**\r". Each method checks the
 * local IP first and, on error, returns that message without contacting the panel. Otherwise it
 * runs GetPanelData on a thread joined at once, so every call blocks. The write and delete report
 * success when the reply's operation code at index 10 matches OperationCodes.O. The read instead
 * requires "$RU" in the reply and slices each field from fixed positions.
 */
using Ralsalor.Valtelix.Entities.Abstract;
using Ralsalor.Valtelix.Entities.Abstract.Enums;
using Ralsalor.Valtelix.Infrastructure.Parsing;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;

namespace Ralsalor.Valtelix.Services.Concretes
{
    public class UserAlarmService : IUserAlarmService
    {
        #region Inject
        /// <summary>
        /// Sends frames and returns the panel's answer; it is shared by all three methods.
        /// </summary>
        private readonly IPanelService _panelService;
        #endregion
        #region Constructor
        public UserAlarmService(IPanelService panelService)
        {
            _panelService = panelService;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Frame fields are zero-padded to fixed widths and never truncated, so every value must
        /// fit its width: alarm number 4, type 2, alarm panel 3, door 2, external relay 2, user
        /// number 6. For example, user 42 is sent as "000042".
        /// </summary>
        public BaseResponse SendUserAlarms(SendUserAlarmsRequest request)
        {
            BaseResponse response = new BaseResponse();
            var ipverify = Infrastructure.Parsing.IPAddressParse.Edit(request.LocalIpAddress);
            string sendData = "%AU";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');
            sendData += request.UserAlarmNo.ToString().PadLeft(4, '0');
            sendData += request.UserAlarmType.ToString().PadLeft(2, '0');
            sendData += request.AlarmPanelNo.ToString().PadLeft(3, '0');
            sendData += request.AlarmDoorNo.ToString().PadLeft(2, '0');
            // Five zero characters sit between the door number and the two relay flags. The read
            // reply parsed in GetUserAlarms has no such block; its flags follow the door number
            // directly at index 21.
            sendData += "00000";
            // Each flag is one character, "1" when true and "0" when false.
            sendData += (request.TriggerPanelAlarmRelayWhenAlarmOccurs) ? "1" : "0";
            sendData += (request.TriggerExternalAlarmRelayWhenAlarmOccurs) ? "1" : "0";
            sendData += request.ExternalRelayToTriggerWhenAlarmOccurs.ToString().PadLeft(2, '0');
            sendData += request.UserNo.ToString().PadLeft(6, '0');
            sendData += "**\r";
            GetPanelDataResponse getPanelDataResponse = new GetPanelDataResponse();
            if (String.IsNullOrEmpty(ipverify.ErrorMessage))
            {
                var work = new Thread(
                    () => { getPanelDataResponse = _panelService.GetPanelData(request, sendData, 10000); });
                work.Start();
                work.Join();
                if (string.IsNullOrEmpty(getPanelDataResponse.ErrorMessage))
                {
                    // Index 10 holds the operation code; the serial and panel number are read back
                    // only when it matches OperationCodes.O.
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
                response.ErrorMessage = ipverify.ErrorMessage;
                response.Status = false;
                return response;
            }
        }

        public GetUserAlarmsResponse GetUserAlarms(GetUserAlarmsRequest request)
        {
            GetUserAlarmsResponse response = new GetUserAlarmsResponse();
            var ipverify = Infrastructure.Parsing.IPAddressParse.Edit(request.LocalIpAddress);
            string sendData = "%RU";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');
            sendData += request.UserAlarmNo.ToString().PadLeft(4, '0');
            sendData += "**\r";
            GetPanelDataResponse getPanelDataResponse = new GetPanelDataResponse();
            if (String.IsNullOrEmpty(ipverify.ErrorMessage))
            {
                var work = new Thread(
                    () => { getPanelDataResponse = _panelService.GetPanelData(request, sendData, 10000); });
                work.Start();
                work.Join();
                // Success requires both "$RU" somewhere in the answer and an empty ErrorMessage;
                // otherwise ErrorMessage is copied over and may be empty.
                if (getPanelDataResponse.Answer.Contains("$RU") && String.IsNullOrEmpty(getPanelDataResponse.ErrorMessage))
                {
                    response.PanelSerialNo = getPanelDataResponse.Answer.Substring(3, 4);
                    // Byte.Parse throws OverflowException for values above 255, which the 3- and
                    // 4-digit fields can hold, and FormatException for non-digits.
                    response.PanelNo = Byte.Parse(getPanelDataResponse.Answer.Substring(7, 3));
                    response.UserAlarmNo = Byte.Parse(getPanelDataResponse.Answer.Substring(10, 4));
                    response.UserAlarmType = Byte.Parse(getPanelDataResponse.Answer.Substring(14, 2));
                    response.AlarmPanelNo = Byte.Parse(getPanelDataResponse.Answer.Substring(16, 3));
                    response.AlarmDoorNo = Byte.Parse(getPanelDataResponse.Answer.Substring(19, 2));
                    // Only an exact "1" is true; any other character reads as false.
                    response.TriggerPanelAlarmRelayWhenAlarmOccurs = (getPanelDataResponse.Answer.Substring(21, 1) == ("1")) ? true : false;
                    response.TriggerExternalAlarmRelayWhenAlarmOccurs = (getPanelDataResponse.Answer.Substring(22, 1) == ("1")) ? true : false;
                    // The relay and user number are parsed as Int32, so no byte limit applies to
                    // them.
                    response.ExternalRelayToTriggerWhenAlarmOccurs = Convert.ToInt32(getPanelDataResponse.Answer.Substring(23, 2));
                    response.UserNo = Convert.ToInt32(getPanelDataResponse.Answer.Substring(25, 6));
                    // Unlike the write and delete, the success text here comes from the panel
                    // response.
                    response.SuccessMessage = getPanelDataResponse.SuccessMessage;
                    response.Status = true;
                    return response;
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
                response.ErrorMessage =ipverify.ErrorMessage;
                response.Status = false;
                return response;
            }
        }

        /// <summary>
        /// Takes only a BaseRequest, so the frame holds just the serial and panel number, with no
        /// alarm number.
        /// </summary>
        public BaseResponse DeleteUserAlarms(BaseRequest request)
        {
            BaseResponse response = new BaseResponse();
            var ipverify = Infrastructure.Parsing.IPAddressParse.Edit(request.LocalIpAddress);
            string sendData = "%EU";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');
            sendData += "**\r";
            GetPanelDataResponse getPanelDataResponse = new GetPanelDataResponse();
            if (String.IsNullOrEmpty(ipverify.ErrorMessage))
            {
                var work = new Thread(
                    () => { getPanelDataResponse = _panelService.GetPanelData(request, sendData, 10000); });
                work.Start();
                work.Join();
                if (string.IsNullOrEmpty(getPanelDataResponse.ErrorMessage))
                {
                    // Same operation-code check as SendUserAlarms.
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
                response.ErrorMessage = ipverify.ErrorMessage;
                response.Status = false;
                return response;
            }
        }

        #endregion
    }
    //%AUsssspppnnnnaayyyzhffww1x1yllllll**<CR>

    //%RUsssspppnnnn**<CR>

    //%EUsssspppnnnn**<CR>
}
