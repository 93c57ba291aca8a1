/*
 * Builds ASCII command frames for a panel's relays and relay calendar, sends each one through the
 * injected panel service, and turns the reply into a response object. Every public method follows
 * the same path. It checks the local IP address with IPAddressParse.Edit, then builds a frame from
 * "%", a two-letter command, the 4-digit serial, the 3-digit panel number, a command payload and
 * the "**\r" terminator. The frame is sent with a 10000 timeout on a worker thread that is joined
 * at once. The reply is read by fixed character offsets: index 10 holds the operation code, 3 to 6
 * the serial and 7 to 9 the panel number.
 */
using Ralsalor.Valtelix.Entities.Abstract.Enums;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;
using Ralsalor.Valtelix.Infrastructure.Parsing;

namespace Ralsalor.Valtelix.Services.Concretes;

/// <summary>
/// The class holds no state besides the injected panel service, so calls do not affect each other
/// and all transport work is left to that service.
/// </summary>
public class PanelRelayService : IPanelRelayService
{
    private readonly IPanelService _panelService;

    public PanelRelayService(IPanelService panelService)
    {
        _panelService = panelService;
    }

    /// <summary>
    /// Sends the "DT" command for the four relays given in the request and reports whether the
    /// panel answered with the success operation code.
    /// </summary>
    public BaseResponse TriggerPanelRelays(PanelRelaysRequest request)
    {
        BaseResponse response = new BaseResponse();
        // The address is parsed before the frame is built but is only checked afterwards. An
        // ErrorMessage here skips sending entirely and is returned as is.
        var ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);

        // The frame has no separators, so its fields are told apart only by position; inserting or
        // reordering a field shifts every later one.
        string sendData = "%DT";
        // PadLeft only widens: serial "12" becomes "0012", but a serial longer than 4 characters
        // is kept whole and pushes every later field to the right.
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        // The panel number is rendered in decimal and padded to three digits, so 5 becomes "005".
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += request.PanelRelay1.ToString();
        sendData += request.PanelRelay2.ToString();
        sendData += request.PanelRelay3.ToString();
        sendData += request.PanelRelay4.ToString();
        sendData += "0000";
        // The same four relay values are written a second time after the first "0000" block. The
        // frame stays 29 characters wide (3 + 4 + 3 + 4 + 4 + 4 + 4 + 3) only while each relay
        // value renders as a single character.
        sendData += request.PanelRelay1.ToString();
        sendData += request.PanelRelay2.ToString();
        sendData += request.PanelRelay3.ToString();
        sendData += request.PanelRelay4.ToString();
        sendData += "0000";
        // "**\r" closes every frame in this class, with a carriage return as the final character.
        sendData += "**\r";

        if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
        {
            // The initializer lets the read after Join compile, because an assignment inside the
            // lambda does not count as definite assignment.
            GetPanelDataResponse panelData = new GetPanelDataResponse();
            // panelData is a captured variable shared with the lambda, so the worker's assignment
            // is the value seen by the code after Join.
            Thread thread = new(() =>
            {
                panelData = _panelService.GetPanelData(request, sendData, 10000);
            });
            thread.Start();
            // Join blocks the caller until GetPanelData returns, so the method stays synchronous.
            // The 10000 value is passed through to the panel service.
            thread.Join();

            if (string.IsNullOrEmpty(panelData.ErrorMessage))
            {
                // The answer must be at least 11 characters long; otherwise Substring throws
                // ArgumentOutOfRangeException instead of producing an error response.
                response.OperationCode = panelData.Answer.Substring(10, 1);

                // Only a reply whose code equals the text of OperationCodes.O counts as success.
                // Any other character gives the fixed failure text with Status false.
                if (response.OperationCode == OperationCodes.O.ToString())
                {
                    // The serial and panel number are taken from the reply, not copied from the
                    // request.
                    response.PanelSerialNo = panelData.Answer.Substring(3, 4);
                    // Convert.ToByte parses the three digits, so "005" gives 5. A value above 255
                    // throws OverflowException and non-digit text throws FormatException.
                    response.PanelNo = Convert.ToByte(panelData.Answer.Substring(7, 3));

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
                // Errors reported by the panel service are passed through unchanged, and the
                // answer is not inspected.
                response.ErrorMessage = panelData.ErrorMessage;
                response.Status = false;
                return response;
            }
        }
        else
        {
            // In this branch no frame is sent, so the address error is the only thing reported.
            response.ErrorMessage = ipAddressEdit.ErrorMessage;
            response.Status = false;
            return response;
        }
    }

    /// <summary>
    /// Uses the same flow and reply handling as TriggerPanelRelays; the only difference is the
    /// command letters "FO" at the start of the frame.
    /// </summary>
    public BaseResponse OpenPanelRelays(PanelRelaysRequest request)
    {
        BaseResponse response = new BaseResponse();
        var ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);

        string sendData = "%FO";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += request.PanelRelay1.ToString();
        sendData += request.PanelRelay2.ToString();
        sendData += request.PanelRelay3.ToString();
        sendData += request.PanelRelay4.ToString();
        sendData += "0000";
        sendData += request.PanelRelay1.ToString();
        sendData += request.PanelRelay2.ToString();
        sendData += request.PanelRelay3.ToString();
        sendData += request.PanelRelay4.ToString();
        sendData += "0000";
        sendData += "**\r";

        if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
        {
            GetPanelDataResponse panelData = new GetPanelDataResponse();
            Thread thread = new(() =>
            {
                panelData = _panelService.GetPanelData(request, sendData, 10000);
            });
            thread.Start();
            thread.Join();

            if (string.IsNullOrEmpty(panelData.ErrorMessage))
            {
                response.OperationCode = panelData.Answer.Substring(10, 1);

                if (response.OperationCode == OperationCodes.O.ToString())
                {
                    response.PanelSerialNo = panelData.Answer.Substring(3, 4);
                    response.PanelNo = Convert.ToByte(panelData.Answer.Substring(7, 3));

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
                response.ErrorMessage = panelData.ErrorMessage;
                response.Status = false;
                return response;
            }
        }
        else
        {
            response.ErrorMessage = ipAddressEdit.ErrorMessage;
            response.Status = false;
            return response;
        }
    }

    /// <summary>
    /// Uses the same flow as TriggerPanelRelays with the command letters "FC"; the relay values
    /// still travel in both relay blocks.
    /// </summary>
    public BaseResponse ClosePanelRelays(PanelRelaysRequest request)
    {
        BaseResponse response = new BaseResponse();
        var ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);

        string sendData = "%FC";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += request.PanelRelay1.ToString();
        sendData += request.PanelRelay2.ToString();
        sendData += request.PanelRelay3.ToString();
        sendData += request.PanelRelay4.ToString();
        sendData += "0000";
        sendData += request.PanelRelay1.ToString();
        sendData += request.PanelRelay2.ToString();
        sendData += request.PanelRelay3.ToString();
        sendData += request.PanelRelay4.ToString();
        sendData += "0000";
        sendData += "**\r";

        if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
        {
            GetPanelDataResponse panelData = new GetPanelDataResponse();
            Thread thread = new(() =>
            {
                panelData = _panelService.GetPanelData(request, sendData, 10000);
            });
            thread.Start();
            thread.Join();

            if (string.IsNullOrEmpty(panelData.ErrorMessage))
            {
                response.OperationCode = panelData.Answer.Substring(10, 1);

                if (response.OperationCode == OperationCodes.O.ToString())
                {
                    response.PanelSerialNo = panelData.Answer.Substring(3, 4);
                    response.PanelNo = Convert.ToByte(panelData.Answer.Substring(7, 3));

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
                response.ErrorMessage = panelData.ErrorMessage;
                response.Status = false;
                return response;
            }
        }
        else
        {
            response.ErrorMessage = ipAddressEdit.ErrorMessage;
            response.Status = false;
            return response;
        }
    }

    /// <summary>
    /// Writes one time period of the weekly relay calendar. The frame carries the day, the period
    /// number, whether the period is active, its start and end times and eight relay states,
    /// followed by eight zero characters.
    /// </summary>
    public BaseResponse Mw305SettingTheRelayCalendarOfPanelRelays(Mw305RelayCalendarRequest request)
    {
        BaseResponse response = new BaseResponse();
        var ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);

        string sendData = "%ZW";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += request.DayOfWeek.ToString();
        // TimePeriod is a string padded to two characters, so "1" is sent as "01".
        sendData += request.TimePeriod.PadLeft(2, '0');
        // The active flag is encoded as a single "1" or "0" character.
        sendData += request.TimePeriodActive ? "1" : "0";
        // Times go out as four two-digit fields, so 8:30 to 17:00 entered as "8", "30", "17", "0"
        // becomes "08301700".
        sendData += request.StartHour.PadLeft(2, '0');
        sendData += request.StartMinute.PadLeft(2, '0');
        sendData += request.EndHour.PadLeft(2, '0');
        sendData += request.EndMinute.PadLeft(2, '0');
        sendData += request.RelayStatus1.ToString();
        sendData += request.RelayStatus2.ToString();
        sendData += request.RelayStatus3.ToString();
        sendData += request.RelayStatus4.ToString();
        sendData += request.RelayStatus5.ToString();
        sendData += request.RelayStatus6.ToString();
        sendData += request.RelayStatus7.ToString();
        sendData += request.RelayStatus8.ToString();
        // Eight zero characters follow the eight relay states before the terminator.
        sendData += "00000000";
        sendData += "**\r";

        if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
        {
            GetPanelDataResponse panelData = new GetPanelDataResponse();
            Thread thread = new(() =>
            {
                panelData = _panelService.GetPanelData(request, sendData, 10000);
            });
            thread.Start();
            thread.Join();

            if (string.IsNullOrEmpty(panelData.ErrorMessage))
            {
                response.OperationCode = panelData.Answer.Substring(10, 1);
                // On success only the serial and panel number are read back; the reply is not
                // compared with the calendar values that were sent.
                if (response.OperationCode == OperationCodes.O.ToString())
                {
                    response.PanelSerialNo = panelData.Answer.Substring(3, 4);
                    response.PanelNo = Convert.ToByte(panelData.Answer.Substring(7, 3));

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
                response.ErrorMessage = panelData.ErrorMessage;
                response.Status = false;
                return response;
            }
        }
        else
        {
            response.ErrorMessage = ipAddressEdit.ErrorMessage;
            response.Status = false;
            return response;
        }
    }

    /// <summary>
    /// Asks the panel for one time period of one day and unpacks the calendar fields from the reply
    /// by offset.
    /// </summary>
    public RelayCalendarResponse ReadRelayCalendarOfPanelRelays(RelayCalendarRequest request)
    {
        RelayCalendarResponse response = new RelayCalendarResponse();
        var ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);

        // The read frame carries only the address, the day and the two-digit period, with no
        // payload block.
        string sendData = "%ZR";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += request.DayOfWeek.ToString();
        sendData += request.TimePeriod.PadLeft(2, '0');
        sendData += "**\r";

        if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
        {
            GetPanelDataResponse panelData = new GetPanelDataResponse();
            Thread thread = new(() =>
            {
                panelData = _panelService.GetPanelData(request, sendData, 10000);
            });
            thread.Start();
            thread.Join();

            if (string.IsNullOrEmpty(panelData.ErrorMessage))
            {
                response.OperationCode = panelData.Answer.Substring(10, 1);

                if (response.OperationCode == OperationCodes.O.ToString())
                {
                    response.PanelSerialNo = panelData.Answer.Substring(3, 4);
                    response.PanelNo = Convert.ToByte(panelData.Answer.Substring(7, 3));
                    // The reply has no day field (index 10 is the operation code), so the day is
                    // the one asked for.
                    response.DayOfWeek = request.DayOfWeek.ToString();
                    // After the operation code at 10, the reply holds the period at 11-12, the
                    // active flag at 13, the start time at 14-17, the end time at 18-21 and the
                    // eight relay digits at 22-29. A successful answer must therefore be at least
                    // 30 characters long.
                    response.TimePeriod = panelData.Answer.Substring(11, 2);
                    // Only the character "1" means active; any other character is read as
                    // inactive.
                    response.TimePeriodActive = panelData.Answer.Substring(13, 1) == "1";
                    // Hours and minutes stay strings exactly as the panel sent them, including
                    // leading zeros.
                    response.StartHour = panelData.Answer.Substring(14, 2);
                    response.StartMinute = panelData.Answer.Substring(16, 2);
                    response.EndHour = panelData.Answer.Substring(18, 2);
                    response.EndMinute = panelData.Answer.Substring(20, 2);
                    // Each relay digit is parsed on its own, so a non-digit character at 22-29
                    // throws FormatException rather than giving a failure response.
                    response.PanelRelay1 = Convert.ToByte(panelData.Answer.Substring(22, 1));
                    response.PanelRelay2 = Convert.ToByte(panelData.Answer.Substring(23, 1));
                    response.PanelRelay3 = Convert.ToByte(panelData.Answer.Substring(24, 1));
                    response.PanelRelay4 = Convert.ToByte(panelData.Answer.Substring(25, 1));
                    response.PanelRelay5 = Convert.ToByte(panelData.Answer.Substring(26, 1));
                    response.PanelRelay6 = Convert.ToByte(panelData.Answer.Substring(27, 1));
                    response.PanelRelay7 = Convert.ToByte(panelData.Answer.Substring(28, 1));
                    response.PanelRelay8 = Convert.ToByte(panelData.Answer.Substring(29, 1));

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
                response.ErrorMessage = panelData.ErrorMessage;
                response.Status = false;
                return response;
            }
        }
        else
        {
            // As in the other methods, an invalid local IP address returns before any thread is
            // started.
            response.ErrorMessage = ipAddressEdit.ErrorMessage;
            response.Status = false;
            return response;
        }
    }
}
