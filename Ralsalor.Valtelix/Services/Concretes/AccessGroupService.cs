/*
 * Builds fixed-width text command frames for an access panel's access-group settings and occupancy
 * counters, sends each through the injected panel service, and turns the reply into a response
 * object. Every public method follows one order: parse the local IP address; build the frame from
 * a three-character prefix, zero-padded serial and panel numbers, command fields and the "**\r"
 * terminator; and only if parsing reported no error, run the panel call on a new thread and wait
 * for it. Write-style commands then check the single character at reply offset 10, and read-style
 * commands parse numbers at fixed offsets. Failures come back as ErrorMessage with Status false,
 * unless parsing the reply throws.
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
/// Holds no state besides the panel service, so its methods are independent and can be called in
/// any order.
/// </summary>
public class AccessGroupService : IAccessGroupService
{
    private readonly IPanelService _panelService;
    public AccessGroupService(IPanelService panelService)
    {
        _panelService = panelService;
    }

    /// <summary>
    /// Writes one access group's settings to the panel. When every value fits its width the frame
    /// is 65 characters: prefix (3), serial (4), panel (3), group (4), four reader time zones (3
    /// each), twelve zeros, access count (3), its zone (2), max inside (4), its zone (2), one zero,
    /// four reader flags, four zeros, four option flags and the terminator. PadLeft never
    /// truncates, so a value wider than its field shifts every later field.
    /// </summary>
    public BaseResponse SendAccessGroup(AccessGroupRequest request)
    {
        BaseResponse response = new BaseResponse();
        // Only the error message of this result is used. The frame is built before that message is
        // checked, so a null PanelSerialNo or AccessGroupNo throws from PadLeft even when the
        // address would be rejected.
        var ipAddressHavingEdited = IPAddressParse.Edit(request.LocalIpAddress);
        string sendData = "%TN";
        // Example: serial "12" becomes "0012", and panel 5 becomes "005" on the next line.
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += request.AccessGroupNo.PadLeft(4, '0');
        sendData += request.TimeZoneForReader1.ToString().PadLeft(3, '0');
        sendData += request.TimeZoneForReader2.ToString().PadLeft(3, '0');
        sendData += request.TimeZoneForReader3.ToString().PadLeft(3, '0');
        sendData += request.TimeZoneForReader4.ToString().PadLeft(3, '0');
        // These twelve zero characters follow the four reader time zones; GetAccessGroup reads
        // time zones for readers 5 to 8 from the same offsets, 26 to 37, of its reply.
        sendData += "000000000000";
        sendData += request.AccessCount.ToString().PadLeft(3, '0');
        sendData += request.GlobalZoneNoForAccessCount.ToString().PadLeft(2, '0');
        sendData += request.MaxNumberOfPeopleInsideForTheAccessGroup.ToString().PadLeft(4, '0');
        sendData += request.GlobalZoneNoForMaxPersonVehicleCount.ToString().PadLeft(2, '0');
        sendData += "0";
        // Each boolean becomes one character, "1" for true and "0" otherwise.
        sendData += (request.AccessibilityForReader1) ? "1" : "0";
        sendData += (request.AccessibilityForReader2) ? "1" : "0";
        sendData += (request.AccessibilityForReader3) ? "1" : "0";
        sendData += (request.AccessibilityForReader4) ? "1" : "0";
        sendData += "0000";
        sendData += (request.ReadingBlock) ? "1" : "0";
        sendData += (request.LocalCapacityControl) ? "1" : "0";
        sendData += (request.MaxPersonCountDeleteNight) ? "1" : "0";
        sendData += (request.Antipassback) ? "1" : "0";
        sendData += "**\r";
        if (string.IsNullOrEmpty(ipAddressHavingEdited.ErrorMessage))
        {
            GetPanelDataResponse getPanelDataResponse = new GetPanelDataResponse();
            // GetPanelData runs on a new thread that assigns the captured local, and Join blocks
            // the caller until it finishes, so the assignment is complete before the reply is read
            // below. Every method here passes the same value 10000 to the panel service.
            Thread thread = new Thread(delegate ()
            {
                getPanelDataResponse = _panelService.GetPanelData(request, sendData, 10000);
            });
            thread.Start();
            thread.Join();
            // An error-free reply is read at offsets up to 10, so an Answer shorter than 11
            // characters makes Substring throw ArgumentOutOfRangeException.
            if (string.IsNullOrEmpty(getPanelDataResponse.ErrorMessage))
            {
                // Offset 10 holds one status character, compared with the enum name of
                // OperationCodes.O, that is "O". In the reply, offsets 3 to 6 hold the serial and
                // offsets 7 to 9 hold the panel number.
                response.OperationCode = getPanelDataResponse.Answer.Substring(10, 1);
                if (response.OperationCode == OperationCodes.O.ToString())
                {
                    response.PanelSerialNo = getPanelDataResponse.Answer.Substring(3, 4);
                    // Convert.ToByte throws on non-digit text or on values above 255, such as
                    // "300".
                    response.PanelNo = Convert.ToByte(getPanelDataResponse.Answer.Substring(7, 3));

                    response.SuccessMessage = "İşlem Başarılı !";
                    response.Status = true;
                    return response;
                }
                else
                {
                    // Any other status character gives the fixed failure text. PanelSerialNo and
                    // PanelNo stay unset, and OperationCode keeps the received character.
                    response.ErrorMessage = "İşlem Başarısız !";
                    response.Status = false;
                    return response;
                }
            }
            else
            {
                // Errors reported by the panel service are passed through unchanged.
                response.ErrorMessage = getPanelDataResponse.ErrorMessage;
                response.Status = false;
                return response;
            }
        }
        else
        {
            // An address that fails to parse stops the method before anything is sent.
            response.ErrorMessage = ipAddressHavingEdited.ErrorMessage;
            response.Status = false;
            return response;
        }
    }

    /// <summary>
    /// Reads one group's settings back. The request frame has the same header as SendAccessGroup
    /// and no payload: prefix, serial, panel, group and terminator, which is 14 characters when
    /// each value fits. The reply holds more fields than SendAccessGroup writes, including eight
    /// reader time zones and flags, five-digit counts, three-digit zone numbers and eight lift
    /// access groups, so the two do not map field for field.
    /// </summary>
    public GetAccessGroupResponse GetAccessGroup(GetAccessGroupRequest request)
    {
        GetAccessGroupResponse getAccessGroupResponse = new GetAccessGroupResponse();
        var ipAddressHavingEdited = IPAddressParse.Edit(request.LocalIpAddress);
        string sendData = "%TS";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += request.AccessGroupNo.ToString().PadLeft(4, '0');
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
            // Parsing happens only when the reply contains "$TS" and no error was reported. A
            // reply without the marker goes to the failure branch, and the copied error message is
            // then null or empty.
            if (getPanelDataResponse.Answer.Contains("$TS") && string.IsNullOrEmpty(getPanelDataResponse.ErrorMessage))
            {
                // Reply layout: serial at 3 (4), panel at 7 (3), group at 10 (4), reader 1 to 8
                // time zones from 14 in steps of 3, access count at 38 (5), its zone at 43 (3),
                // validity at 46 (1), max inside at 47 (5), its zone at 52 (3), reader flags at 55
                // to 62 and option flags at 63 to 66. The last field ends at offset 93, so a
                // shorter Answer makes Substring throw.
                getAccessGroupResponse.PanelSerialNo = getPanelDataResponse.Answer.Substring(3, 4);
                getAccessGroupResponse.PanelNo = byte.Parse(getPanelDataResponse.Answer.Substring(7, 3));
                getAccessGroupResponse.AccessGroupNo = getPanelDataResponse.Answer.Substring(10, 4);
                getAccessGroupResponse.TimeZoneForReader1 = Convert.ToInt32(getPanelDataResponse.Answer.Substring(14, 3));
                getAccessGroupResponse.TimeZoneForReader2 = Convert.ToInt32(getPanelDataResponse.Answer.Substring(17, 3));
                getAccessGroupResponse.TimeZoneForReader3 = Convert.ToInt32(getPanelDataResponse.Answer.Substring(20, 3));
                getAccessGroupResponse.TimeZoneForReader4 = Convert.ToInt32(getPanelDataResponse.Answer.Substring(23, 3));
                getAccessGroupResponse.TimeZoneForReader5 = Convert.ToInt32(getPanelDataResponse.Answer.Substring(26, 3));
                getAccessGroupResponse.TimeZoneForReader6 = Convert.ToInt32(getPanelDataResponse.Answer.Substring(29, 3));
                getAccessGroupResponse.TimeZoneForReader7 = Convert.ToInt32(getPanelDataResponse.Answer.Substring(32, 3));
                getAccessGroupResponse.TimeZoneForReader8 = Convert.ToInt32(getPanelDataResponse.Answer.Substring(35, 3));
                // Example: "00012" at offset 38 gives AccessCount 12. Convert.ToInt32 throws
                // FormatException on non-digit text.
                getAccessGroupResponse.AccessCount = Convert.ToInt32(getPanelDataResponse.Answer.Substring(38, 5));
                getAccessGroupResponse.GlobalZoneNoForAccessCount = Convert.ToInt32(getPanelDataResponse.Answer.Substring(43, 3));
                getAccessGroupResponse.AccessCountValidityTime = Convert.ToInt32(getPanelDataResponse.Answer.Substring(46, 1));
                getAccessGroupResponse.MaxNumberOfPeopleInsideForTheAccessGroup = Convert.ToInt32(getPanelDataResponse.Answer.Substring(47, 5));
                getAccessGroupResponse.GlobalZoneNoForMaxPersonVehicleCount = Convert.ToInt32(getPanelDataResponse.Answer.Substring(52, 3));
                // A flag is true only for the character "1"; any other character, including "0",
                // gives false.
                getAccessGroupResponse.AccessibilityForReader1 = (getPanelDataResponse.Answer.Substring(55, 1) == "1") ? true : false;
                getAccessGroupResponse.AccessibilityForReader2 = (getPanelDataResponse.Answer.Substring(56, 1) == "1") ? true : false;
                getAccessGroupResponse.AccessibilityForReader3 = (getPanelDataResponse.Answer.Substring(57, 1) == "1") ? true : false;
                getAccessGroupResponse.AccessibilityForReader4 = (getPanelDataResponse.Answer.Substring(58, 1) == "1") ? true : false;
                getAccessGroupResponse.AccessibilityForReader5 = (getPanelDataResponse.Answer.Substring(59, 1) == "1") ? true : false;
                getAccessGroupResponse.AccessibilityForReader6 = (getPanelDataResponse.Answer.Substring(60, 1) == "1") ? true : false;
                getAccessGroupResponse.AccessibilityForReader7 = (getPanelDataResponse.Answer.Substring(61, 1) == "1") ? true : false;
                getAccessGroupResponse.AccessibilityForReader8 = (getPanelDataResponse.Answer.Substring(62, 1) == "1") ? true : false;
                getAccessGroupResponse.RepetitiveAccessBlocking = (getPanelDataResponse.Answer.Substring(63, 1) == "1") ? true : false;
                getAccessGroupResponse.LocalCapacityControl = (getPanelDataResponse.Answer.Substring(64, 1) == "1") ? true : false;
                getAccessGroupResponse.MaxPersonCountDeleteNight = (getPanelDataResponse.Answer.Substring(65, 1) == "1") ? true : false;
                getAccessGroupResponse.Antipassback = (getPanelDataResponse.Answer.Substring(66, 1) == "1") ? true : false;
                // Offsets 67 and 68 are skipped. The lift groups for readers 1 to 8 start at 69,
                // three characters each.
                getAccessGroupResponse.Reader1LiftAccessGroup = Convert.ToInt32(getPanelDataResponse.Answer.Substring(69, 3));
                getAccessGroupResponse.Reader2LiftAccessGroup = Convert.ToInt32(getPanelDataResponse.Answer.Substring(72, 3));
                getAccessGroupResponse.Reader3LiftAccessGroup = Convert.ToInt32(getPanelDataResponse.Answer.Substring(75, 3));
                getAccessGroupResponse.Reader4LiftAccessGroup = Convert.ToInt32(getPanelDataResponse.Answer.Substring(78, 3));
                getAccessGroupResponse.Reader5LiftAccessGroup = Convert.ToInt32(getPanelDataResponse.Answer.Substring(81, 3));
                getAccessGroupResponse.Reader6LiftAccessGroup = Convert.ToInt32(getPanelDataResponse.Answer.Substring(84, 3));
                getAccessGroupResponse.Reader7LiftAccessGroup = Convert.ToInt32(getPanelDataResponse.Answer.Substring(87, 3));
                getAccessGroupResponse.Reader8LiftAccessGroup = Convert.ToInt32(getPanelDataResponse.Answer.Substring(90, 3));

                getAccessGroupResponse.SuccessMessage = "İşlem Başarılı !";
                getAccessGroupResponse.Status = true;
                return getAccessGroupResponse;
            }
            else
            {
                getAccessGroupResponse.ErrorMessage = getPanelDataResponse.ErrorMessage;
                getAccessGroupResponse.Status = false;
                return getAccessGroupResponse;
            }
        }
        else
        {
            getAccessGroupResponse.ErrorMessage = ipAddressHavingEdited.ErrorMessage;
            getAccessGroupResponse.Status = false;
            return getAccessGroupResponse;
        }
    }

    /// <summary>
    /// Reads the number of persons or vehicles inside for one group. The %MR frame is built the
    /// same way as the GetAccessGroup request. Offsets 10 to 13 are parsed as a four-digit count,
    /// so "0042" gives 42, and a reply shorter than 14 characters or with non-digits there makes
    /// the parse throw.
    /// </summary>
    public NumberOfPersonOrCarsResponse ReadTheNumberOfPersonsVehiclesInsideForTheAccessGroup(NumberOfPersonOrCarsRequest request)
    {
        NumberOfPersonOrCarsResponse numberOfPersonOrCarsResponse = new NumberOfPersonOrCarsResponse();
        var ipAddressHavingEdited = IPAddressParse.Edit(request.LocalIpAddress);

        string sendData = "%MR";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += request.AccessGroupNo.ToString().PadLeft(4, '0');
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
            // No status character is checked here; any error-free reply is parsed as a count.
            if (string.IsNullOrEmpty(getPanelDataResponse.ErrorMessage))
            {
                numberOfPersonOrCarsResponse.PanelSerialNo = getPanelDataResponse.Answer.Substring(3, 4);
                numberOfPersonOrCarsResponse.PanelNo = Convert.ToByte(getPanelDataResponse.Answer.Substring(7, 3));
                numberOfPersonOrCarsResponse.NumberOfPersonsVehiclesInside = Convert.ToInt32(getPanelDataResponse.Answer.Substring(10, 4));

                numberOfPersonOrCarsResponse.SuccessMessage = "İşlem Başarılı !";
                numberOfPersonOrCarsResponse.Status = true;
                return numberOfPersonOrCarsResponse;
            }
            else
            {
                numberOfPersonOrCarsResponse.ErrorMessage = getPanelDataResponse.ErrorMessage;
                numberOfPersonOrCarsResponse.Status = false;
                return numberOfPersonOrCarsResponse;
            }
        }
        else
        {
            numberOfPersonOrCarsResponse.ErrorMessage = ipAddressHavingEdited.ErrorMessage;
            numberOfPersonOrCarsResponse.Status = false;
            return numberOfPersonOrCarsResponse;
        }

    }

    /// <summary>
    /// Clears the inside count for one group with the %MS frame, built like the read request above.
    /// The reply gets the same status check as in SendAccessGroup, so success requires "O" at reply
    /// offset 10.
    /// </summary>
    public BaseResponse DeleteTheNumberOfPersonsVehiclesInsideForTheAccessGroup(NumberOfPersonOrCarsRequest request)
    {
        BaseResponse baseResponse = new BaseResponse();
        var ipAddressHavingEdited = IPAddressParse.Edit(request.LocalIpAddress);

        string sendData = "%MS";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += request.AccessGroupNo.ToString().PadLeft(4, '0');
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
                baseResponse.OperationCode = getPanelDataResponse.Answer.Substring(10, 1);
                if (baseResponse.OperationCode == OperationCodes.O.ToString())
                {
                    baseResponse.PanelSerialNo = getPanelDataResponse.Answer.Substring(3, 4);
                    baseResponse.PanelNo = Convert.ToByte(getPanelDataResponse.Answer.Substring(7, 3));

                    baseResponse.SuccessMessage = "İşlem Başarılı !";
                    baseResponse.Status = true;
                    return baseResponse;
                }
                else
                {
                    baseResponse.ErrorMessage = "İşlem Başarısız !";
                    baseResponse.Status = false;
                    return baseResponse;
                }
            }
            else
            {
                baseResponse.ErrorMessage = getPanelDataResponse.ErrorMessage;
                baseResponse.Status = false;
                return baseResponse;
            }
        }
        else
        {
            baseResponse.ErrorMessage = ipAddressHavingEdited.ErrorMessage;
            baseResponse.Status = false;
            return baseResponse;
        }
    }

    /// <summary>
    /// Clears the inside count for every group on the panel. The %MA frame has no group field and
    /// is 13 characters when each value fits. Its reply is checked the same way as in
    /// DeleteTheNumberOfPersonsVehiclesInsideForTheAccessGroup.
    /// </summary>
    public BaseResponse DeleteTheNumberOfPersonsVehiclesInsideForTheAllAccessGroup(BaseRequest request)
    {
        BaseResponse baseResponse = new BaseResponse();
        var ipAddressHavingEdited = IPAddressParse.Edit(request.LocalIpAddress);

        string sendData = "%MA";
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
            if (string.IsNullOrEmpty(getPanelDataResponse.ErrorMessage))
            {
                baseResponse.OperationCode = getPanelDataResponse.Answer.Substring(10, 1);
                if (baseResponse.OperationCode == OperationCodes.O.ToString())
                {
                    baseResponse.PanelSerialNo = getPanelDataResponse.Answer.Substring(3, 4);
                    baseResponse.PanelNo = Convert.ToByte(getPanelDataResponse.Answer.Substring(7, 3));

                    baseResponse.SuccessMessage = "İşlem Başarılı !";
                    baseResponse.Status = true;
                    return baseResponse;
                }
                else
                {
                    baseResponse.ErrorMessage = "İşlem Başarısız !";
                    baseResponse.Status = false;
                    return baseResponse;
                }
            }
            else
            {
                baseResponse.ErrorMessage = getPanelDataResponse.ErrorMessage;
                baseResponse.Status = false;
                return baseResponse;
            }
        }
        else
        {
            baseResponse.ErrorMessage = ipAddressHavingEdited.ErrorMessage;
            baseResponse.Status = false;
            return baseResponse;
        }
    }

}
