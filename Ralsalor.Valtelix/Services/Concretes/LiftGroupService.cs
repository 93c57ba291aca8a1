/*
 * Builds fixed-width text command frames for a panel's lift groups, sends them through the
 * injected IPanelService and turns the panel's text reply into a response object. SendLiftGroups
 * writes a group's 64 floor flags, GetLiftGroups reads them back, and DeleteLiftGroups sends a
 * command that carries only the panel serial and number. All three methods follow the same path:
 * build the frame, check the local address with IPAddressParse.Edit, call GetPanelData on a
 * separate thread and wait for it, then read fields from fixed character offsets of the answer.
 * The injected panel service is the only state, and nothing is kept between calls.
 */
using Ralsalor.Valtelix.Entities.Abstract.Enums;
using Ralsalor.Valtelix.Infrastructure;
using Ralsalor.Valtelix.Infrastructure.Parsing;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;

namespace Ralsalor.Valtelix.Services.Concretes
{
    /// <summary>
    /// Holds no per-call state: frames, replies and results live in locals or in the returned
    /// response.
    /// </summary>
    public class LiftGroupService : ILiftGroupService
    {
        /// <summary>
        /// Every method sends its frame through this service. It is set once in the constructor and
        /// never replaced.
        /// </summary>
        private readonly IPanelService _panelService;
        public LiftGroupService(IPanelService panelService)
        {
            this._panelService = panelService;
        }

        /// <summary>
        /// Kaydet / Güncelle
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public BaseResponse SendLiftGroups(SendLiftGroupsRequest request)
        {
            #region Local Variable

            // Starts with default fields. Each return path sets Status and either an error message
            // or, on success, the panel serial and number echoed by the reply.
            BaseResponse response = new();
            // The address is parsed here but only checked at the branch further down. An address
            // error means the frame is built but never sent.
            var ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);
            // The frame grows in this order: this tag, a 4-character serial, a 3-digit panel
            // number, a 4-digit group number, eight hex-encoded floor blocks, sixteen '0'
            // characters, then "**" and a carriage return.
            string sendData = "%LG";

            // Eight binary strings, one per block of eight floors. They start empty and get one
            // character per floor below.
            string floors1To8 = string.Empty;
            string floors9To16 = string.Empty;
            string floors17To24 = string.Empty;
            string floors25To32 = string.Empty;
            string floors33To40 = string.Empty;
            string floors41To48 = string.Empty;
            string floors49To56 = string.Empty;
            string floors57To64 = string.Empty;
            #endregion

            #region Payload

            // PadLeft only widens, so serial "23" becomes "0023". A serial longer than four
            // characters is sent whole and shifts every later field in the frame.
            sendData += request.PanelSerialNo.PadLeft(4, '0');

            // The panel number becomes three digits, so 5 becomes "005". With serial "23" and
            // group 1 the header reads "%LG00230050001".
            sendData += request.PanelNo.ToString().PadLeft(3, '0');

            // The group number is converted with ToString before padding. GetLiftGroups pads a
            // group number that is already a string.
            sendData += request.LiftGroupNo.ToString().PadLeft(4, '0');

            // Each of floors1To8 to floors57To64 gets exactly 8 characters, with the lowest floor
            // leftmost. With floors 1 and 8 active and floors 2 to 7 off, floors1To8 is "10000001".
            // GetLiftGroups reads the same order back, two hex characters per group.
            floors1To8 += request.Floor1Active == false ? "0" : "1";
            floors1To8 += request.Floor2Active == false ? "0" : "1";
            floors1To8 += request.Floor3Active == false ? "0" : "1";
            floors1To8 += request.Floor4Active == false ? "0" : "1";
            floors1To8 += request.Floor5Active == false ? "0" : "1";
            floors1To8 += request.Floor6Active == false ? "0" : "1";
            floors1To8 += request.Floor7Active == false ? "0" : "1";
            floors1To8 += request.Floor8Active == false ? "0" : "1";
            // Floor 9 starts a new block string, so its flag lands leftmost in floors9To16 rather
            // than after floor 8.
            floors9To16 += request.Floor9Active == false ? "0" : "1";
            floors9To16 += request.Floor10Active == false ? "0" : "1";
            floors9To16 += request.Floor11Active == false ? "0" : "1";
            floors9To16 += request.Floor12Active == false ? "0" : "1";
            floors9To16 += request.Floor13Active == false ? "0" : "1";
            floors9To16 += request.Floor14Active == false ? "0" : "1";
            floors9To16 += request.Floor15Active == false ? "0" : "1";
            floors9To16 += request.Floor16Active == false ? "0" : "1";
            floors17To24 += request.Floor17Active == false ? "0" : "1";
            floors17To24 += request.Floor18Active == false ? "0" : "1";
            floors17To24 += request.Floor19Active == false ? "0" : "1";
            floors17To24 += request.Floor20Active == false ? "0" : "1";
            floors17To24 += request.Floor21Active == false ? "0" : "1";
            floors17To24 += request.Floor22Active == false ? "0" : "1";
            floors17To24 += request.Floor23Active == false ? "0" : "1";
            floors17To24 += request.Floor24Active == false ? "0" : "1";
            floors25To32 += request.Floor25Active == false ? "0" : "1";
            floors25To32 += request.Floor26Active == false ? "0" : "1";
            floors25To32 += request.Floor27Active == false ? "0" : "1";
            floors25To32 += request.Floor28Active == false ? "0" : "1";
            floors25To32 += request.Floor29Active == false ? "0" : "1";
            floors25To32 += request.Floor30Active == false ? "0" : "1";
            floors25To32 += request.Floor31Active == false ? "0" : "1";
            floors25To32 += request.Floor32Active == false ? "0" : "1";
            floors33To40 += request.Floor33Active == false ? "0" : "1";
            floors33To40 += request.Floor34Active == false ? "0" : "1";
            floors33To40 += request.Floor35Active == false ? "0" : "1";
            floors33To40 += request.Floor36Active == false ? "0" : "1";
            floors33To40 += request.Floor37Active == false ? "0" : "1";
            floors33To40 += request.Floor38Active == false ? "0" : "1";
            floors33To40 += request.Floor39Active == false ? "0" : "1";
            floors33To40 += request.Floor40Active == false ? "0" : "1";
            floors41To48 += request.Floor41Active == false ? "0" : "1";
            floors41To48 += request.Floor42Active == false ? "0" : "1";
            floors41To48 += request.Floor43Active == false ? "0" : "1";
            floors41To48 += request.Floor44Active == false ? "0" : "1";
            floors41To48 += request.Floor45Active == false ? "0" : "1";
            floors41To48 += request.Floor46Active == false ? "0" : "1";
            floors41To48 += request.Floor47Active == false ? "0" : "1";
            floors41To48 += request.Floor48Active == false ? "0" : "1";
            floors49To56 += request.Floor49Active == false ? "0" : "1";
            floors49To56 += request.Floor50Active == false ? "0" : "1";
            floors49To56 += request.Floor51Active == false ? "0" : "1";
            floors49To56 += request.Floor52Active == false ? "0" : "1";
            floors49To56 += request.Floor53Active == false ? "0" : "1";
            floors49To56 += request.Floor54Active == false ? "0" : "1";
            floors49To56 += request.Floor55Active == false ? "0" : "1";
            floors49To56 += request.Floor56Active == false ? "0" : "1";
            floors57To64 += request.Floor57Active == false ? "0" : "1";
            floors57To64 += request.Floor58Active == false ? "0" : "1";
            floors57To64 += request.Floor59Active == false ? "0" : "1";
            floors57To64 += request.Floor60Active == false ? "0" : "1";
            floors57To64 += request.Floor61Active == false ? "0" : "1";
            floors57To64 += request.Floor62Active == false ? "0" : "1";
            floors57To64 += request.Floor63Active == false ? "0" : "1";
            floors57To64 += request.Floor64Active == false ? "0" : "1";


            // Blocks are appended in floor order. With a 4-character serial, the hex for floors 1
            // to 8 starts at offset 14 of the frame, right after the group number.
            sendData += ConversionTools.BinaryStringToHexString(floors1To8);

            sendData += ConversionTools.BinaryStringToHexString(floors9To16);

            sendData += ConversionTools.BinaryStringToHexString(floors17To24);

            sendData += ConversionTools.BinaryStringToHexString(floors25To32);

            sendData += ConversionTools.BinaryStringToHexString(floors33To40);

            sendData += ConversionTools.BinaryStringToHexString(floors41To48);

            sendData += ConversionTools.BinaryStringToHexString(floors49To56);

            sendData += ConversionTools.BinaryStringToHexString(floors57To64);
            // Sixteen fixed '0' characters follow the floor data and carry no value from the
            // request.
            sendData += "0000000000000000";

            // Every frame built in this class ends with "**" and a carriage return.
            sendData += "**" + "\r";

            // Only the panel number, local address and port go to the panel service. The serial
            // travels only inside the frame.
            BaseRequest baseRequest = new BaseRequest
            {
                PanelNo = request.PanelNo,
                LocalIpAddress = request.LocalIpAddress,
                LocalTcpPort = request.LocalTcpPort,
            };
            #endregion

            // Only an empty or null ErrorMessage from the address parse lets the frame go out.
            // Otherwise that message is returned with Status false.
            if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
            {

                GetPanelDataResponse panelDataResponse = new GetPanelDataResponse();
                // Join blocks the caller until GetPanelData returns, so panelDataResponse is read
                // only after the worker thread has assigned it. An exception thrown inside GetPanelData
                // is unhandled on that thread and does not reach this method's caller.
                var thread = new Thread(() =>
                {
                    // The frame goes out exactly as built above. The third argument, 10000, is the
                    // same value the read and delete methods pass.
                    panelDataResponse = _panelService.GetPanelData(baseRequest, sendData, 10000);
                });

                thread.Start();
                // Join returns only after the worker thread has finished, so the checks below
                // never run while GetPanelData is still in progress.
                thread.Join();

                // Answer is read only when the panel service reports no error.
                if (string.IsNullOrEmpty(panelDataResponse.ErrorMessage))
                {
                    // The operation code is the single character at offset 10 of the reply. An
                    // answer shorter than 11 characters makes Substring throw.
                    response.OperationCode = panelDataResponse.Answer.Substring(10, 1);

                    // OperationCodes.O.ToString() yields the member name "O". Any other character,
                    // including a lowercase "o", takes the failure branch.
                    if (response.OperationCode == OperationCodes.O.ToString())
                    {
                        // On success, the serial (offsets 3 to 6) and the panel number (offsets 7
                        // to 9) are taken from the reply, not from the request.
                        response.PanelSerialNo = panelDataResponse.Answer.Substring(3, 4);
                        // Convert.ToByte accepts only 0 to 255. A reply field such as "300" throws
                        // OverflowException, and non-digits throw FormatException.
                        response.PanelNo = Convert.ToByte(panelDataResponse.Answer.Substring(7, 3));
                        response.SuccessMessage = "İşlem Başarılı !";
                        response.Status = true;
                        return response;
                    }
                    else
                    {
                        // A reply with any code other than "O" gets this fixed message, and its
                        // remaining fields are not read.
                        response.ErrorMessage = "İşlem Başarısız !";
                        response.Status = false;
                        return response;
                    }
                }
                else
                {
                    // Errors from the panel service are passed through unchanged, and
                    // OperationCode stays unset.
                    response.ErrorMessage = panelDataResponse.ErrorMessage;
                    response.Status = false;
                    return response;
                }
            }
            else
            {
                // No frame is sent on this path.
                response.ErrorMessage = ipAddressEdit.ErrorMessage;
                response.Status = false;
                return response;
            }
        }

        /// <summary>
        /// Asansör Gruplarını Getir
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetLiftGroupsResponse GetLiftGroups(GetLiftGroupsRequest request)
        {
            #region Local Variables
            // The 64 floor flags, the eight block strings and the echoed serial and panel number
            // are filled only on the success path.
            GetLiftGroupsResponse response = new();
            var ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);
            // The read frame is this tag, the serial, panel number and group number fields, then
            // "**" and a carriage return, with no floor data.
            string sendData = "%RG";
            #endregion
            #region Payload


            //(3-7)
            sendData += request.PanelSerialNo.PadLeft(4, '0');

            //(7-10)
            sendData += request.PanelNo.ToString().PadLeft(3, '0');

            //(10-14)
            sendData += request.LiftGroupNo.PadLeft(4, '0');

            sendData += "**" + "\r";
            #endregion

            if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
            {

                GetPanelDataResponse panelDataResponse = new GetPanelDataResponse();
                var thread = new Thread(() =>
                {
                    // Unlike SendLiftGroups, the incoming request object itself goes to the panel
                    // service, so its own address and port fields are used directly.
                    panelDataResponse = _panelService.GetPanelData(request, sendData, 10000);
                });

                thread.Start();
                thread.Join();

                // The reply must contain "$RG" and the panel service must report no error. When
                // "$RG" is missing, the failure branch copies panelDataResponse.ErrorMessage, which
                // may be empty.
                if (panelDataResponse.Answer.Contains("$RG") && string.IsNullOrEmpty(panelDataResponse.ErrorMessage))
                {
                    // Offsets count from the start of Answer, not from where "$RG" was found, so
                    // the fields only line up when the reply begins with that three-character tag.
                    response.PanelSerialNo = panelDataResponse.Answer.Substring(3, 4);
                    // byte.Parse takes the 3-digit panel field. Values above 255 or non-digit
                    // characters throw.
                    response.PanelNo = byte.Parse(panelDataResponse.Answer.Substring(7, 3));

                    #region Kat Aktifliği
                    // Each pair of hex characters from offset 10 covers eight floors. Offset 10
                    // holds floors 1 to 8, offset 12 floors 9 to 16, and so on up to offset 24 for
                    // floors 57 to 64, so the answer needs at least 26 characters.
                    response.Floor_1_8 = ConversionTools.HexaDecimalToBinaryConvert(panelDataResponse.Answer.Substring(10, 2));
                    // The block string is read left to right. If the converter turns "81" into
                    // "10000001", floors 1 and 8 come out active and floors 2 to 7 inactive. Any
                    // character other than "1" counts as inactive, and a block string shorter than
                    // eight characters makes Substring throw.
                    response.Floor1Active = response.Floor_1_8.Substring(0, 1) == "1" ? true : false;
                    response.Floor2Active = response.Floor_1_8.Substring(1, 1) == "1" ? true : false;
                    response.Floor3Active = response.Floor_1_8.Substring(2, 1) == "1" ? true : false;
                    response.Floor4Active = response.Floor_1_8.Substring(3, 1) == "1" ? true : false;
                    response.Floor5Active = response.Floor_1_8.Substring(4, 1) == "1" ? true : false;
                    response.Floor6Active = response.Floor_1_8.Substring(5, 1) == "1" ? true : false;
                    response.Floor7Active = response.Floor_1_8.Substring(6, 1) == "1" ? true : false;
                    response.Floor8Active = response.Floor_1_8.Substring(7, 1) == "1" ? true : false;


                    // The same decoding applies to floors 9 to 16, taken from offsets 12 and 13.
                    response.Floor_9_16 = ConversionTools.HexaDecimalToBinaryConvert(panelDataResponse.Answer.Substring(12, 2));
                    response.Floor9Active = response.Floor_9_16.Substring(0, 1) == "1" ? true : false;
                    response.Floor10Active = response.Floor_9_16.Substring(1, 1) == "1" ? true : false;
                    response.Floor11Active = response.Floor_9_16.Substring(2, 1) == "1" ? true : false;
                    response.Floor12Active = response.Floor_9_16.Substring(3, 1) == "1" ? true : false;
                    response.Floor13Active = response.Floor_9_16.Substring(4, 1) == "1" ? true : false;
                    response.Floor14Active = response.Floor_9_16.Substring(5, 1) == "1" ? true : false;
                    response.Floor15Active = response.Floor_9_16.Substring(6, 1) == "1" ? true : false;
                    response.Floor16Active = response.Floor_9_16.Substring(7, 1) == "1" ? true : false;


                    response.Floor_17_24 = ConversionTools.HexaDecimalToBinaryConvert(panelDataResponse.Answer.Substring(14, 2));
                    response.Floor17Active = response.Floor_17_24.Substring(0, 1) == "1" ? true : false;
                    response.Floor18Active = response.Floor_17_24.Substring(1, 1) == "1" ? true : false;
                    response.Floor19Active = response.Floor_17_24.Substring(2, 1) == "1" ? true : false;
                    response.Floor20Active = response.Floor_17_24.Substring(3, 1) == "1" ? true : false;
                    response.Floor21Active = response.Floor_17_24.Substring(4, 1) == "1" ? true : false;
                    response.Floor22Active = response.Floor_17_24.Substring(5, 1) == "1" ? true : false;
                    response.Floor23Active = response.Floor_17_24.Substring(6, 1) == "1" ? true : false;
                    response.Floor24Active = response.Floor_17_24.Substring(7, 1) == "1" ? true : false;


                    response.Floor_25_32 = ConversionTools.HexaDecimalToBinaryConvert(panelDataResponse.Answer.Substring(16, 2));
                    response.Floor25Active = response.Floor_25_32.Substring(0, 1) == "1" ? true : false;
                    response.Floor26Active = response.Floor_25_32.Substring(1, 1) == "1" ? true : false;
                    response.Floor27Active = response.Floor_25_32.Substring(2, 1) == "1" ? true : false;
                    response.Floor28Active = response.Floor_25_32.Substring(3, 1) == "1" ? true : false;
                    response.Floor29Active = response.Floor_25_32.Substring(4, 1) == "1" ? true : false;
                    response.Floor30Active = response.Floor_25_32.Substring(5, 1) == "1" ? true : false;
                    response.Floor31Active = response.Floor_25_32.Substring(6, 1) == "1" ? true : false;
                    response.Floor32Active = response.Floor_25_32.Substring(7, 1) == "1" ? true : false;


                    response.Floor_33_40 = ConversionTools.HexaDecimalToBinaryConvert(panelDataResponse.Answer.Substring(18, 2));
                    response.Floor33Active = response.Floor_33_40.Substring(0, 1) == "1" ? true : false;
                    response.Floor34Active = response.Floor_33_40.Substring(1, 1) == "1" ? true : false;
                    response.Floor35Active = response.Floor_33_40.Substring(2, 1) == "1" ? true : false;
                    response.Floor36Active = response.Floor_33_40.Substring(3, 1) == "1" ? true : false;
                    response.Floor37Active = response.Floor_33_40.Substring(4, 1) == "1" ? true : false;
                    response.Floor38Active = response.Floor_33_40.Substring(5, 1) == "1" ? true : false;
                    response.Floor39Active = response.Floor_33_40.Substring(6, 1) == "1" ? true : false;
                    response.Floor40Active = response.Floor_33_40.Substring(7, 1) == "1" ? true : false;


                    response.Floor_41_48 = ConversionTools.HexaDecimalToBinaryConvert(panelDataResponse.Answer.Substring(20, 2));
                    response.Floor41Active = response.Floor_41_48.Substring(0, 1) == "1" ? true : false;
                    response.Floor42Active = response.Floor_41_48.Substring(1, 1) == "1" ? true : false;
                    response.Floor43Active = response.Floor_41_48.Substring(2, 1) == "1" ? true : false;
                    response.Floor44Active = response.Floor_41_48.Substring(3, 1) == "1" ? true : false;
                    response.Floor45Active = response.Floor_41_48.Substring(4, 1) == "1" ? true : false;
                    response.Floor46Active = response.Floor_41_48.Substring(5, 1) == "1" ? true : false;
                    response.Floor47Active = response.Floor_41_48.Substring(6, 1) == "1" ? true : false;
                    response.Floor48Active = response.Floor_41_48.Substring(7, 1) == "1" ? true : false;


                    response.Floor_49_56 = ConversionTools.HexaDecimalToBinaryConvert(panelDataResponse.Answer.Substring(22, 2));
                    response.Floor49Active = response.Floor_49_56.Substring(0, 1) == "1" ? true : false;
                    response.Floor50Active = response.Floor_49_56.Substring(1, 1) == "1" ? true : false;
                    response.Floor51Active = response.Floor_49_56.Substring(2, 1) == "1" ? true : false;
                    response.Floor52Active = response.Floor_49_56.Substring(3, 1) == "1" ? true : false;
                    response.Floor53Active = response.Floor_49_56.Substring(4, 1) == "1" ? true : false;
                    response.Floor54Active = response.Floor_49_56.Substring(5, 1) == "1" ? true : false;
                    response.Floor55Active = response.Floor_49_56.Substring(6, 1) == "1" ? true : false;
                    response.Floor56Active = response.Floor_49_56.Substring(7, 1) == "1" ? true : false;


                    // The last block is at offsets 24 and 25. Anything after it in the answer is
                    // ignored.
                    response.Floor_57_64 = ConversionTools.HexaDecimalToBinaryConvert(panelDataResponse.Answer.Substring(24, 2));
                    response.Floor57Active = response.Floor_57_64.Substring(0, 1) == "1" ? true : false;
                    response.Floor58Active = response.Floor_57_64.Substring(1, 1) == "1" ? true : false;
                    response.Floor59Active = response.Floor_57_64.Substring(2, 1) == "1" ? true : false;
                    response.Floor60Active = response.Floor_57_64.Substring(3, 1) == "1" ? true : false;
                    response.Floor61Active = response.Floor_57_64.Substring(4, 1) == "1" ? true : false;
                    response.Floor62Active = response.Floor_57_64.Substring(5, 1) == "1" ? true : false;
                    response.Floor63Active = response.Floor_57_64.Substring(6, 1) == "1" ? true : false;
                    response.Floor64Active = response.Floor_57_64.Substring(7, 1) == "1" ? true : false;
                    #endregion

                    // The success message comes from the panel service rather than the fixed text
                    // used by the write and delete methods.
                    response.SuccessMessage = panelDataResponse.SuccessMessage;
                    response.Status = true;
                    return response;
                }
                else
                {

                    // The floor flags, block strings, serial and panel number all stay unset on
                    // this path.
                    response.ErrorMessage = panelDataResponse.ErrorMessage;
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
        /// Asansör Gruplarını Sil
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public BaseResponse DeleteLiftGroups(BaseRequest request)
        {

            #region Local Variable

            // Takes a plain BaseRequest, and the frame carries no group number, so nothing in it
            // selects a single group.
            BaseResponse response = new();
            var ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);
            // The delete frame is the tag, the padded serial and panel number, then "**" and a
            // carriage return. With serial "23" and panel 5 it is "%EL0023005**\r".
            string sendData = "%EL";

            #endregion

            #region Payload

            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');
            sendData += "**" + "\r";

            #endregion

            if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
            {

                GetPanelDataResponse panelDataResponse = new GetPanelDataResponse();
                var thread = new Thread(() =>
                {
                    // This is the same handoff and wait as in the other two methods, with the
                    // request object passed as-is.
                    panelDataResponse = _panelService.GetPanelData(request, sendData, 10000);
                });

                thread.Start();
                thread.Join();

                if (string.IsNullOrEmpty(panelDataResponse.ErrorMessage))
                {
                    // Reply handling matches SendLiftGroups: the operation code is at offset 10,
                    // and "O" means success.
                    response.OperationCode = panelDataResponse.Answer.Substring(10, 1);

                    if (response.OperationCode == OperationCodes.O.ToString())
                    {
                        response.PanelSerialNo = panelDataResponse.Answer.Substring(3, 4);
                        // The panel number is parsed with Convert.ToByte, so the reply field must
                        // hold 0 to 255.
                        response.PanelNo = Convert.ToByte(panelDataResponse.Answer.Substring(7, 3));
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
                    response.ErrorMessage = panelDataResponse.ErrorMessage;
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
    }
}
