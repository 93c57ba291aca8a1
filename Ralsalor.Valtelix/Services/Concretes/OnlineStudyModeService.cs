/*
 * Builds fixed-layout ASCII command frames for a panel's online mode, sends them through the
 * injected IPanelService and maps the positional reply into response objects. Each command has two
 * overloads. One checks request.LocalIpAddress and leaves the connection to GetPanelData, which it
 * runs on a worker thread. The other writes with SendDataToPanel over a TcpClient and
 * NetworkStream that the caller already holds. A frame is a three-character command code, the
 * serial number padded to 4 digits, the panel number padded to 3, any payload, then "**\r".
 * Replies carry the serial at offsets 3-6 and the panel number at 7-9.
 */
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;

namespace Ralsalor.Valtelix.Services.Concretes
{
    public class OnlineStudyModeService : IOnlineStudyModeService
    {
        /// <summary>
        /// The only state the class holds; every command goes out through it, and nothing here
        /// changes it after construction.
        /// </summary>
        private readonly IPanelService _panelService;

        public OnlineStudyModeService(IPanelService panelService)
        {
            _panelService = panelService;
        }

        /// <summary>
        /// Sends the "%FA" query and unpacks the reply into exit button, door sensor and four card
        /// slots; for example serial "12" and panel 5 give the frame "%FA0012005**\r".
        /// </summary>
        public QueryingCommandResponse QueryingCommand(BaseRequest request)
        {
            QueryingCommandResponse response = new();

            // The address is checked before anything is sent, but the frame is built either way; a
            // non-empty ErrorMessage skips the send and is returned as the failure message.
            var ipAddressControl = Infrastructure.Parsing.IPAddressParse.Edit(request.LocalIpAddress);

            var sendData = "%FA";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');
            sendData += "**\r";

            if (string.IsNullOrEmpty(ipAddressControl.ErrorMessage))
            {
                GetPanelDataResponse answerData = new();
                // Start followed at once by Join runs GetPanelData on a separate thread but blocks
                // this caller until it returns, so answerData is read only after the lambda has
                // assigned it.
                Thread thread = new(() => answerData = _panelService.GetPanelData(request, sendData, 10000));
                thread.Start();
                thread.Join();

                // Both checks must pass: a reply containing "$FA" still fails if GetPanelData also
                // set an ErrorMessage.
                if (answerData.Answer.Contains("$FA") && string.IsNullOrEmpty(answerData.ErrorMessage))
                {
                    var answer = answerData.Answer;

                    // Offsets count from the start of Answer, so they assume the reply begins with
                    // the three-character code followed by the echoed serial and panel number.
                    response.PanelSerialNo = answer.Substring(3, 4);
                    response.PanelNo = Byte.Parse(answer.Substring(7, 3));
                    response.OnlineModeNewPendingCardStatus = answer.Substring(10, 1);

                    // char.Parse of a one-character substring returns that character; exit buttons
                    // occupy 11-14 and door sensors 27-30, while characters 15-26 and 31-42 are
                    // not read.
                    response.ExitButton1 = char.Parse(answer.Substring(11, 1));
                    response.ExitButton2 = char.Parse(answer.Substring(12, 1));
                    response.ExitButton3 = char.Parse(answer.Substring(13, 1));
                    response.ExitButton4 = char.Parse(answer.Substring(14, 1));

                    response.MagneticDoorSensor1 = char.Parse(answer.Substring(27, 1));
                    response.MagneticDoorSensor2 = char.Parse(answer.Substring(28, 1));
                    response.MagneticDoorSensor3 = char.Parse(answer.Substring(29, 1));
                    response.MagneticDoorSensor4 = char.Parse(answer.Substring(30, 1));

                    // Each card slot is 15 characters: a one-digit pass mode, a 10-digit card ID
                    // and a 4-character password, starting at 43, 58, 73 and 88. Byte.Parse and
                    // Convert.ToInt64 throw on non-digit text, and nothing in this method catches
                    // that.
                    response.PassMode1 = Byte.Parse(answer.Substring(43, 1));
                    response.CardID1 = Convert.ToInt64(answer.Substring(44, 10));
                    response.Password1 = answer.Substring(54, 4);

                    response.PassMode2 = Byte.Parse(answer.Substring(58, 1));
                    response.CardID2 = Convert.ToInt64(answer.Substring(59, 10));
                    response.Password2 = answer.Substring(69, 4);

                    response.PassMode3 = Byte.Parse(answer.Substring(73, 1));
                    response.CardID3 = Convert.ToInt64(answer.Substring(74, 10));
                    response.Password3 = answer.Substring(84, 4);

                    response.PassMode4 = Byte.Parse(answer.Substring(88, 1));
                    response.CardID4 = Convert.ToInt64(answer.Substring(89, 10));
                    response.Password4 = answer.Substring(99, 4);

                    // The success text is taken from GetPanelData rather than the fixed message
                    // the other commands use.
                    response.SuccessMessage = answerData.SuccessMessage;
                    response.Status = true;

                    return response;
                }

                // Reached when the reply lacks "$FA" or carries an error; in the first case
                // ErrorMessage may be empty while Status is false.
                response.ErrorMessage = answerData.ErrorMessage;
                response.Status = false;
                return response;
            }

            response.ErrorMessage = ipAddressControl.ErrorMessage;
            response.Status = false;
            return response;
        }

        /// <summary>
        /// Sends "%FP" with four card IDs, each followed by its pending-card status. It builds a
        /// PassCommandResponse and returns it as BaseResponse, and success depends only on the
        /// operation code at offset 10.
        /// </summary>
        public BaseResponse PassConfirmationRejectionCommand(PassCommandRequest request)
        {
            PassCommandResponse response = new();

            var ipAddressControl = Infrastructure.Parsing.IPAddressParse.Edit(request.LocalIpAddress);

            var sendData = "%FP";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');

            // PadLeft only adds zeros and never truncates, so a card ID longer than 10 digits
            // lengthens the frame and shifts every later field.
            sendData += request.CardID1.ToString().PadLeft(10, '0');
            sendData += request.OnlineModeNewPendingCardStatus1;

            sendData += request.CardID2.ToString().PadLeft(10, '0');
            sendData += request.OnlineModeNewPendingCardStatus2;

            sendData += request.CardID3.ToString().PadLeft(10, '0');
            sendData += request.OnlineModeNewPendingCardStatus3;

            sendData += request.CardID4.ToString().PadLeft(10, '0');
            sendData += request.OnlineModeNewPendingCardStatus4;

            // A fixed tail of eight zeroed 10-digit IDs, each followed by 'Y'; the TcpClient
            // overload sends the same tail with 'N' instead.
            sendData += "0000000000Y0000000000Y0000000000Y0000000000Y0000000000Y0000000000Y0000000000Y0000000000Y";
            sendData += "**\r";

            if (string.IsNullOrEmpty(ipAddressControl.ErrorMessage))
            {
                GetPanelDataResponse answerData = new();

                Thread thread = new(() => answerData = _panelService.GetPanelData(request, sendData, 10000));
                thread.Start();
                thread.Join();

                if (string.IsNullOrEmpty(answerData.ErrorMessage))
                {
                    // The reply must be at least 11 characters long, or Substring throws here.
                    response.OperationCode = answerData.Answer.Substring(10, 1);

                    // OperationCodes.O.ToString() yields the member name "O", so success needs the
                    // single character at offset 10 to equal "O".
                    if (response.OperationCode == Entities.Abstract.Enums.OperationCodes.O.ToString())
                    {
                        response.PanelSerialNo = answerData.Answer.Substring(3, 4);
                        response.PanelNo = Convert.ToByte(answerData.Answer.Substring(7, 3));
                        response.SuccessMessage = "İşlem Başarılı !";
                        response.Status = true;

                        return response;
                    }
                    // Any operation code other than "O" is reported with the fixed failure
                    // message.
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

        /// <summary>
        /// Same query as the first overload, but with no address check and no worker thread; a null
        /// client returns Status false and no message, while the stream is not checked.
        /// </summary>
        public QueryingCommandResponse QueryingCommand(BaseRequest request, System.Net.Sockets.TcpClient client, System.Net.Sockets.NetworkStream stream)
        {
            if (client == null)
                return new QueryingCommandResponse { Status = false };

            QueryingCommandResponse response = new();

            var sendData = "%FA";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');
            sendData += "**\r";

            // Called directly on the caller's thread, unlike the other overloads in this class.
            var answer = _panelService.SendDataToPanel(client, stream, sendData);

            // A null or empty reply, or one without "$FA", is reported as failure with no error
            // message.
            if (string.IsNullOrEmpty(answer) || !answer.Contains("$FA"))
            {
                response.Status = false;
                return response;
            }

            // The same layout as the other overload: sensors at 27-30 and the card slots at 43,
            // 58, 73 and 88, so the reply must be at least 103 characters long.
            response.PanelSerialNo = answer.Substring(3, 4);
            response.PanelNo = Byte.Parse(answer.Substring(7, 3));
            response.OnlineModeNewPendingCardStatus = answer.Substring(10, 1);

            response.ExitButton1 = char.Parse(answer.Substring(11, 1));
            response.ExitButton2 = char.Parse(answer.Substring(12, 1));
            response.ExitButton3 = char.Parse(answer.Substring(13, 1));
            response.ExitButton4 = char.Parse(answer.Substring(14, 1));

            response.MagneticDoorSensor1 = char.Parse(answer.Substring(27, 1));
            response.MagneticDoorSensor2 = char.Parse(answer.Substring(28, 1));
            response.MagneticDoorSensor3 = char.Parse(answer.Substring(29, 1));
            response.MagneticDoorSensor4 = char.Parse(answer.Substring(30, 1));

            response.PassMode1 = Byte.Parse(answer.Substring(43, 1));
            response.CardID1 = Convert.ToInt64(answer.Substring(44, 10));
            response.Password1 = answer.Substring(54, 4);

            response.PassMode2 = Byte.Parse(answer.Substring(58, 1));
            response.CardID2 = Convert.ToInt64(answer.Substring(59, 10));
            response.Password2 = answer.Substring(69, 4);

            response.PassMode3 = Byte.Parse(answer.Substring(73, 1));
            response.CardID3 = Convert.ToInt64(answer.Substring(74, 10));
            response.Password3 = answer.Substring(84, 4);

            response.PassMode4 = Byte.Parse(answer.Substring(88, 1));
            response.CardID4 = Convert.ToInt64(answer.Substring(89, 10));
            response.Password4 = answer.Substring(99, 4);

            // No SuccessMessage is set on this path, so callers can rely only on Status.
            response.Status = true;

            return response;
        }

        /// <summary>
        /// Same frame as the other "%FP" overload; there is no null-client or address check, so
        /// what happens with a bad connection is left to SendDataToPanel.
        /// </summary>
        public BaseResponse PassConfirmationRejectionCommand(PassCommandRequest request, System.Net.Sockets.TcpClient client, System.Net.Sockets.NetworkStream stream)
        {
            PassCommandResponse response = new();

            var sendData = "%FP";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');

            sendData += request.CardID1.ToString().PadLeft(10, '0');
            sendData += request.OnlineModeNewPendingCardStatus1;

            sendData += request.CardID2.ToString().PadLeft(10, '0');
            sendData += request.OnlineModeNewPendingCardStatus2;

            sendData += request.CardID3.ToString().PadLeft(10, '0');
            sendData += request.OnlineModeNewPendingCardStatus3;

            sendData += request.CardID4.ToString().PadLeft(10, '0');
            sendData += request.OnlineModeNewPendingCardStatus4;

            // "".PadLeft(10, '0') gives "0000000000"; with eight groups each followed by 'N', the
            // tail is 88 characters.
            string tenZeros = "".PadLeft(10, '0');
            sendData += $"{tenZeros}N{tenZeros}N{tenZeros}N{tenZeros}N{tenZeros}N{tenZeros}N{tenZeros}N{tenZeros}N";
            sendData += "**\r";

            // The empty value is overwritten by the worker thread; if SendDataToPanel returns
            // null, the check below catches it.
            var answer = "";
            Thread thread = new(() => answer = _panelService.SendDataToPanel(client, stream, sendData));
            thread.Start();
            thread.Join();

            // A null reply, or one too short to hold the operation code, is reported as failure.
            if (answer == null || answer.Length < 11)
            {
                response.Status = false;
                return response;
            }
            // Safe to index here because the length check above guarantees at least 11 characters.
            response.OperationCode = answer.Substring(10, 1);

            if (response.OperationCode == Entities.Abstract.Enums.OperationCodes.O.ToString())
            {
                response.PanelSerialNo = answer.Substring(3, 4);
                response.PanelNo = Convert.ToByte(answer.Substring(7, 3));
                response.SuccessMessage = "İşlem Başarılı !";
                response.Status = true;

                return response;
            }
            response.ErrorMessage = "İşlem Başarısız !";
            response.Status = false;
            return response;
        }
    }
}
