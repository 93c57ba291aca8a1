/*
 * Drives a stand-alone access panel's user card memory, pass counters and antipassback state over
 * TCP by building fixed-width ASCII command frames and checking the panel's replies. Every frame
 * starts with "%" and a two-letter command, then a 4-character panel serial and a 3-digit panel
 * number, and ends in "**\r". Replies are read at fixed character offsets: the serial at 3–6, the
 * panel number at 7–9 and, for acknowledgements, a one-character operation code at 10 that is
 * compared with OperationCodes.O. Single-command methods hand their frame to
 * IPanelService.GetPanelData on a worker thread and block until it returns. The two bulk upload
 * overloads instead open their own connection through GetPanelConnection, clear users first,
 * stream one %NC frame per user and finish with one %MU frame. Most methods check LocalIpAddress
 * with IPAddressParse.Edit first and return its error message without contacting the panel.
 */
using System.Net.Sockets;
using Ralsalor.Valtelix.Entities.Abstract.Enums;
using Ralsalor.Valtelix.Infrastructure.Parsing;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;
#pragma warning disable CS8604, CS8629, CS0219

namespace Ralsalor.Valtelix.Services.Concretes;

/// <summary>
/// Keeps no per-call data in fields; each call builds its own frames and, in the bulk uploads,
/// works on its own TcpClient obtained for that call.
/// </summary>
public class StandAloneUserMemoryService : IStandAloneUserMemoryService
{
    
    /// <summary>
    /// The only route to the panel. Single commands go through GetPanelData, list-based deletes and
    /// reads through SendMultipleRequest or SendMultipleRequestWithAnswers, and the bulk uploads
    /// take a raw TcpClient from GetPanelConnection.
    /// </summary>
    private readonly IPanelService _panelService;

    public StandAloneUserMemoryService(
        IPanelService panelService
    )
    {
        _panelService = panelService;
    }

    /// <summary>
    /// Replaces the panel's whole user memory with the given list. %EC wipes all users, each user
    /// is then written with %NC over one connection, and %MU finally sends the highest UserNo. A
    /// failure for one user does not stop the loop; it adds a line naming that CardID to
    /// ErrorMessage, and any such line makes the result Status false with operation code F. An
    /// empty list still wipes the panel, sends no %MU and returns success.
    /// </summary>
    public BaseResponse SendUserInformationToStandAloneUserMemoryNC(
        List<CardMemoryUserInformationNCListRequest> userInformationListNcRequests, BaseRequest baseRequest)
    {
        var response = new BaseResponse();
        // The address is checked before anything is sent, so a bad local address leaves the panel
        // untouched.
        var ipAddressEdit = IPAddressParse.Edit(baseRequest.LocalIpAddress);
        if (!String.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
        {
            response.ErrorMessage = ipAddressEdit.ErrorMessage;
            response.Status = false;
            return response;
        }

        // With no network interface available, the panel is never contacted and the no-network
        // message is returned.
        if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
        {
            // The wipe runs through GetPanelData on its own exchange before the upload connection
            // is opened. If it fails, nothing is uploaded and its error message is returned as is.
            var deleteResult = DeleteAllUserFromStandAloneCardMemory(baseRequest);
            if (!deleteResult.Status)
            {
                response.ErrorMessage = deleteResult.ErrorMessage;
                response.Status = false;
                return response;
            }

            // GetPanelConnection supplies the TcpClient through the out parameter. The client is
            // used only when PanelConnectionState is true, and this method closes it after the %MU
            // step.
            var panelConnection = _panelService.GetPanelConnection(baseRequest, out TcpClient client);
            if (panelConnection.PanelConnectionState)
            {
                // Bounds each blocking Write and Read on the stream to 10 s, separately from the
                // 10 s reply deadline measured in the loop below.
                client.ReceiveTimeout = 10000;
                client.SendTimeout = 10000;
                using NetworkStream networkStream = client.GetStream();
                // Users are sent strictly one at a time: each frame waits for its reply, or for
                // the deadline, before the next is built. A user reached while client.Connected is
                // false gets no frame and no error line.
                foreach (var userInformationListNcRequest in userInformationListNcRequests)
                {
                    // A fresh per-user result whose Answer and ErrorMessage both start null. The
                    // check after the wait loop relies on this to tell a silent panel from a reply
                    // that was judged.
                    var data = new GetPanelDataResponse();
                    if (client.Connected)
                    {
                        // When every field fits its width the %NC frame is 58 characters: command
                        // 3, serial 4, panel 3, UserNo 5, CardID 10, password 4, two zeros,
                        // AccessGroupNo1 4, calendar flag 1, a zero, calendar number 4, then 14
                        // zeros and "**\r". PadLeft only widens, so a value longer than its field
                        // lengthens the frame and shifts every later field. For example, UserNo 12
                        // becomes "00012" and CardID 123456 becomes "0000123456".
                        var sendData = "%NC";
                        sendData += baseRequest.PanelSerialNo.PadLeft(4, '0');
                        sendData += baseRequest.PanelNo.ToString().PadLeft(3, '0');
                        sendData += userInformationListNcRequest.UserNo.ToString().PadLeft(5, '0');
                        sendData += userInformationListNcRequest.CardID.ToString().PadLeft(10, '0');
                        sendData += userInformationListNcRequest.UserPassword.ToString().PadLeft(4, '0');
                        sendData += "00";
                        sendData += userInformationListNcRequest.AccessGroupNo1.ToString().PadLeft(4, '0');
                        // The calendar flag is one character: "1" when AccessGroupCalendarActive
                        // is set, otherwise "0".
                        sendData += userInformationListNcRequest.AccessGroupCalendarActive ? "1" : "0";
                        sendData += "0";
                        sendData += userInformationListNcRequest.AccessGroupCalendarNo.ToString().PadLeft(4, '0');
                        sendData += "0000";
                        sendData += "0000000000";
                        sendData += "**\r";
                        try
                        {
                            // ASCII encoding turns any non-ASCII character into '?', so the
                            // frame's byte count always equals its character count.
                            Byte[] sendBytes = System.Text.Encoding.ASCII.GetBytes(sendData);
                            networkStream.Write(sendBytes, 0, sendBytes.Length);

                            // The reply deadline is wall-clock time taken just after the write
                            // returns, so a slow Write does not shorten it.
                            DateTime packageTimeOut = DateTime.Now.AddSeconds(10);

                            while (DateTime.Now < packageTimeOut)
                            {
                                // The first time any bytes are waiting, exactly that many are read
                                // in one call and judged, and the loop ends whether they count as
                                // success or failure. Bytes arriving later for the same user stay
                                // in the stream.
                                if (client.Available > 0)
                                {
                                    sendBytes = new Byte[client.Available];
                                    int read = networkStream.Read(sendBytes, 0, sendBytes.Length);
                                    string answer = System.Text.Encoding.ASCII.GetString(sendBytes, 0, read);
                                    // A reply is accepted when it contains "**" anywhere; its
                                    // content is not otherwise checked. A reply without it counts
                                    // as a failure for this CardID.
                                    if (answer.Contains("**"))
                                    {
                                        data.Answer = answer;
                                        data.SuccessMessage = "İşlem Başarılı";
                                    }
                                    else
                                    {
                                        data.ErrorMessage = "İşlem Başarısız !";
                                        // Each failed user appends its CardID, a fixed message and
                                        // a line feed, so three failed cards give three lines in
                                        // the returned ErrorMessage.
                                        response.ErrorMessage = response.ErrorMessage +
                                                                  userInformationListNcRequest.CardID +
                                                                  " kart ID'ye sahip kullanıcı gönderilemedi\n";
                                    }

                                    break;
                                }

                                // Sleeping 5 ms between polls keeps the wait from spinning; over
                                // the 10 s deadline that is at most about 2000 checks per user.
                                Thread.Sleep(5);
                            }

                            // A user with no reply within the 10 s is recorded against its CardID as
                            // well.
                            if (data.Answer == null && data.ErrorMessage == null)
                            {
                                data.ErrorMessage = "ZAMAN AŞIMI - TIME OUT !";
                                response.ErrorMessage = response.ErrorMessage +
                                                          userInformationListNcRequest.CardID +
                                                          " kart ID'ye sahip kullanıcı gönderilemedi\n";
                            }
                        }
                        catch (Exception e)
                        {
                            // Any exception from the write or read is absorbed here. The user is
                            // recorded as failed, and the loop moves on to the next user on the
                            // same stream.
                            data.ErrorMessage = "İLETİŞİM HATASI !";
                            response.ErrorMessage = response.ErrorMessage +
                                                      userInformationListNcRequest.CardID +
                                                      " kart ID'ye sahip kullanıcı gönderilemedi\n";
                        }
                    }
                }

                // The %MU step runs only while the connection is still up and the list is
                // non-empty. Its reply has no effect on the result.
                if (client.Connected)
                {
                    if (userInformationListNcRequests.Count > 0)
                    {
                        // Sends the highest UserNo in the list, not the number of users: users 3,
                        // 17 and 9 give "00017".
                        var userNo = userInformationListNcRequests.Max(x => x.UserNo);

                        var sendData = "%MU";
                        sendData += baseRequest.PanelSerialNo.PadLeft(4, '0');
                        sendData += baseRequest.PanelNo.ToString().PadLeft(3, '0');
                        sendData += userNo.ToString().PadLeft(5, '0');
                        sendData += "**\r";
                        // A serial of exactly "FFFF" gets a line feed after the carriage return;
                        // any other serial ends the frame at "\r".
                        if (baseRequest.PanelSerialNo == "FFFF")
                        {
                            sendData += "\n";
                        }

                        Byte[] sendBytes = System.Text.Encoding.ASCII.GetBytes(sendData);
                        networkStream.Write(sendBytes, 0, sendBytes.Length);

                        // Waits up to 5 s, polling every 10 ms, and reads whatever arrives first.
                        // The text is not examined.
                        DateTime packageTimeOut = DateTime.Now.AddSeconds(5);

                        while (DateTime.Now < packageTimeOut)
                        {
                            if (client.Available > 0)
                            {
                                sendBytes = new Byte[client.Available];
                                int read = networkStream.Read(sendBytes, 0, sendBytes.Length);
                                string answer = System.Text.Encoding.ASCII.GetString(sendBytes, 0, read);
                                break;
                            }

                            Thread.Sleep(10);
                        }
                    }
                }

                // The stream and client are closed here, before the result is built, rather than
                // only when the using scope ends.
                networkStream.Close();
                client.Close();

                // Success requires that no user added an error line. PanelSerialNo and PanelNo are
                // copied from the request, not from any reply.
                if (string.IsNullOrEmpty(response.ErrorMessage))
                {
                    response.OperationCode = OperationCodes.O.ToString();
                    response.PanelSerialNo = baseRequest.PanelSerialNo;
                    response.PanelNo = baseRequest.PanelNo;
                    response.SuccessMessage = "İşlem Başarılı !";
                    response.Status = true;
                    return response;
                }

                // If even one user failed, the whole upload reports F and Status false, although
                // the other users may already be stored on the panel.
                response.OperationCode = OperationCodes.F.ToString();
                response.Status = false;
                return response;
            }

            // Reached when GetPanelConnection reports no connection; its message is passed through
            // unchanged.
            response.ErrorMessage = panelConnection.ErrorMessage;
            return response;
        }

        response.ErrorMessage = "AĞ BAĞLANTISI YOK !";
        return response;
    }


    /// <summary>
    /// Performs the same upload as the other overload, except that it removes only the users in
    /// deletionUserNoList, through DeleteUsersFromStandAloneCardMemory, instead of wiping the
    /// memory, so unlisted users stay on the panel. The delete result object becomes this method's
    /// response, so its contents carry into the per-user error text and the final outcome check.
    /// </summary>
    public BaseResponse SendUserInformationToStandAloneUserMemoryNC(
        List<CardMemoryUserInformationNCListRequest> userInformationNcRequests, List<int> deletionUserNoList,
        BaseRequest baseRequest)
    {
        var response = new BaseResponse();
        var ipAddressEdit = IPAddressParse.Edit(baseRequest.LocalIpAddress);
        if (!String.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
        {
            response.ErrorMessage = ipAddressEdit.ErrorMessage;
            response.Status = false;
            return response;
        }

        if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
        {
            // If the deletion fails, its result is returned unchanged and no user is sent.
            response = DeleteUsersFromStandAloneCardMemory(deletionUserNoList, baseRequest);
            if (!response.Status)
            {
                return response;
            }

            var panelConnection = _panelService.GetPanelConnection(baseRequest, out TcpClient client);
            if (panelConnection.PanelConnectionState)
            {
                client.ReceiveTimeout = 10000;
                client.SendTimeout = 10000;
                using NetworkStream networkStream = client.GetStream();
                // From here on, the per-user %NC loop, the %MU step and the result rules match the
                // first overload line for line.
                foreach (var userInformationListNcRequest in userInformationNcRequests)
                {
                    var data = new GetPanelDataResponse();
                    if (client.Connected)
                    {
                        var sendData = "%NC";
                        sendData += baseRequest.PanelSerialNo.PadLeft(4, '0');
                        sendData += baseRequest.PanelNo.ToString().PadLeft(3, '0');
                        sendData += userInformationListNcRequest.UserNo.ToString().PadLeft(5, '0');
                        sendData += userInformationListNcRequest.CardID.ToString().PadLeft(10, '0');
                        sendData += userInformationListNcRequest.UserPassword.ToString().PadLeft(4, '0');
                        sendData += "00";
                        sendData += userInformationListNcRequest.AccessGroupNo1.ToString().PadLeft(4, '0');
                        sendData += userInformationListNcRequest.AccessGroupCalendarActive ? "1" : "0";
                        sendData += "0";
                        sendData += userInformationListNcRequest.AccessGroupCalendarNo.ToString().PadLeft(4, '0');
                        sendData += "0000";
                        sendData += "0000000000";
                        sendData += "**\r";
                        try
                        {
                            Byte[] sendBytes = System.Text.Encoding.ASCII.GetBytes(sendData);
                            networkStream.Write(sendBytes, 0, sendBytes.Length);

                            DateTime packageTimeOut = DateTime.Now.AddSeconds(10);

                            while (DateTime.Now < packageTimeOut)
                            {
                                if (client.Available > 0)
                                {
                                    sendBytes = new Byte[client.Available];
                                    int read = networkStream.Read(sendBytes, 0, sendBytes.Length);
                                    string answer = System.Text.Encoding.ASCII.GetString(sendBytes, 0, read);
                                    if (answer.Contains("**"))
                                    {
                                        data.Answer = answer;
                                        data.SuccessMessage = "İşlem Başarılı";
                                    }
                                    else
                                    {
                                        data.ErrorMessage = "İşlem Başarısız !";
                                        response.ErrorMessage = response.ErrorMessage +
                                                                  userInformationListNcRequest.CardID +
                                                                  " kart ID'ye sahip kullanıcı gönderilemedi\n";
                                    }

                                    break;
                                }

                                Thread.Sleep(5);
                            }

                            // A user with no reply within the 10 s is recorded against its CardID as
                            // well.
                            if (data.Answer == null && data.ErrorMessage == null)
                            {
                                data.ErrorMessage = "ZAMAN AŞIMI - TIME OUT !";
                                response.ErrorMessage = response.ErrorMessage +
                                                          userInformationListNcRequest.CardID +
                                                          " kart ID'ye sahip kullanıcı gönderilemedi\n";
                            }
                        }
                        catch (Exception e)
                        {
                            data.ErrorMessage = "İLETİŞİM HATASI !";
                            response.ErrorMessage = response.ErrorMessage +
                                                      userInformationListNcRequest.CardID +
                                                      " kart ID'ye sahip kullanıcı gönderilemedi\n";
                        }
                    }
                }

                if (client.Connected)
                {
                    if (userInformationNcRequests.Count > 0)
                    {
                        var userNo = userInformationNcRequests.Max(x => x.UserNo);

                        var sendData = "%MU";
                        sendData += baseRequest.PanelSerialNo.PadLeft(4, '0');
                        sendData += baseRequest.PanelNo.ToString().PadLeft(3, '0');
                        sendData += userNo.ToString().PadLeft(5, '0');
                        sendData += "**\r";
                        if (baseRequest.PanelSerialNo == "FFFF")
                        {
                            sendData += "\n";
                        }

                        Byte[] sendBytes = System.Text.Encoding.ASCII.GetBytes(sendData);
                        networkStream.Write(sendBytes, 0, sendBytes.Length);

                        DateTime packageTimeOut = DateTime.Now.AddSeconds(5);

                        while (DateTime.Now < packageTimeOut)
                        {
                            if (client.Available > 0)
                            {
                                sendBytes = new Byte[client.Available];
                                int read = networkStream.Read(sendBytes, 0, sendBytes.Length);
                                string answer = System.Text.Encoding.ASCII.GetString(sendBytes, 0, read);
                                break;
                            }

                            Thread.Sleep(10);
                        }
                    }
                }

                networkStream.Close();
                client.Close();

                if (string.IsNullOrEmpty(response.ErrorMessage))
                {
                    response.OperationCode = OperationCodes.O.ToString();
                    response.PanelSerialNo = baseRequest.PanelSerialNo;
                    response.PanelNo = baseRequest.PanelNo;
                    response.SuccessMessage = "İşlem Başarılı !";
                    response.Status = true;
                    return response;
                }

                response.OperationCode = OperationCodes.F.ToString();
                response.Status = false;
                return response;
            }

            response.ErrorMessage = panelConnection.ErrorMessage;
            response.Status = false;
            return response;
        }

        response.ErrorMessage = "AĞ BAĞLANTISI YOK !";
        return response;
    }

    /// <summary>
    /// Reads one user's record with %UC and parses the reply at fixed offsets. A reply counts only
    /// if it contains "$UC" and GetPanelData reported no error. Any parse failure yields the failed
    /// message with Status false, for example a non-digit in a numeric field or a reply shorter
    /// than the 42 characters the last field needs.
    /// </summary>
    public CardMemoryUserInformationUCResponse GetUserInformationFromStandAloneCardMemoryUC(
        CardMemoryUserInformationUCRequest request)
    {
        GetPanelDataResponse panelDataResponse;
        var response = new CardMemoryUserInformationUCResponse();
        var ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);
        // The frame is built before the address check but sent only if the check passes. Serial
        // "12", panel 1 and user 7 give "%UC001200100007**\r".
        string? sendData = "%UC";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += request.UserNo.ToString().PadLeft(5, '0');
        sendData += "**\r";
        if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
        {
            panelDataResponse = new GetPanelDataResponse();
            // GetPanelData runs on a new thread that is joined at once, so the caller still blocks
            // for the whole exchange. The lambda stores its result in panelDataResponse, which is
            // read only after Join returns.
            var processThread = new Thread(() => { panelDataResponse = _panelService.GetPanelData(request, sendData, 10000); });
            processThread.Start();
            processThread.Join();
            // An empty or null Answer skips parsing and returns the service's error message.
            if (!string.IsNullOrEmpty(panelDataResponse.Answer))
            {
                if (panelDataResponse.Answer.Contains("$UC") && string.IsNullOrEmpty(panelDataResponse.ErrorMessage))
                {
                    try
                    {
                        string? answer = panelDataResponse.Answer;
                        response.PanelSerialNo = answer.Substring(3, 4);
                        // Spaces inside numeric fields are read as zeros before parsing, so a
                        // panel field of " 12" parses as 12. The int result is then cast to byte.
                        response.PanelNo = (byte)int.Parse(answer.Substring(7, 3).Replace(" ", "0"));
                        response.UserNo = int.Parse(answer.Substring(10, 5).Replace(" ", "0"));
                        response.CardID = Convert.ToUInt64(answer.Substring(15, 10).Replace(" ", "0"));
                        response.UserPassword = int.Parse(answer.Substring(25, 4).Replace(" ", "0"));
                        // The reply fields sit at fixed offsets: UserNo 10–14, CardID 15–24,
                        // password 25–28, AccessGroupNo1 31–34, calendar flag 35 and calendar
                        // number 38–41. Characters 29–30 and 36–37 are not read.
                        response.AccessGroupNo1 = int.Parse(answer.Substring(31, 4).Replace(" ", "0"));
                        // The calendar flag is true only for the character "1"; any other
                        // character, including a space, reads as false.
                        response.AccessGroupCalendarActive = answer.Substring(35, 1) == "1";
                        response.AccessGroupCalendarNo = int.Parse(answer.Substring(38, 4).Replace(" ", "0"));
                        response.SuccessMessage = panelDataResponse.SuccessMessage;
                        response.Status = true;
                        return response;
                    }
                    catch (Exception e)
                    {
                        response.ErrorMessage = "İşlem Başarısız !";
                        response.Status = false;
                        return response;
                    }
                }

                response.ErrorMessage = panelDataResponse.ErrorMessage;
                response.Status = false;
                return response;
            }

            response.ErrorMessage = panelDataResponse.ErrorMessage;
            response.Status = false;
            return response;
        }

        response.ErrorMessage = ipAddressEdit.ErrorMessage;
        response.Status = false;
        return response;
    }

    /// <summary>
    /// Reads several users in one batch: one %UC frame per entry in userNos goes to
    /// SendMultipleRequestWithAnswers, and each answer is parsed with the same offsets as the
    /// single-user read. No address check is made here. Answers without "$UC", or that fail to
    /// parse, are dropped silently, so the list can be shorter than userNos and should be matched
    /// by UserNo, not by position.
    /// </summary>
    public List<CardMemoryUserInformationUCResponse> GetMultipleUserInformationFromStandAloneCardMemoryUC(
        BaseRequest baseRequest, List<int> userNos)
    {
        var responseList = new List<CardMemoryUserInformationUCResponse>();
        var sendDataList = new List<string>();
        // Duplicate user numbers are not removed; each produces its own frame.
        foreach (var userNo in userNos)
        {
            var sendData = "%UC";
            sendData += baseRequest.PanelSerialNo.PadLeft(4, '0');
            sendData += baseRequest.PanelNo.ToString().PadLeft(3, '0');
            sendData += userNo.ToString().PadLeft(5, '0');
            sendData += "**\r";
            sendDataList.Add(sendData);
        }

        // Frames are handed over in the order of userNos.
        var multipleResponse = _panelService.SendMultipleRequestWithAnswers(baseRequest, sendDataList);
        foreach (var answer in multipleResponse)
        {
            if (answer.Contains("$UC"))
            {
                try
                {
                    var response = new CardMemoryUserInformationUCResponse();
                    response.PanelSerialNo = answer.Substring(3, 4);
                    response.PanelNo = (byte)int.Parse(answer.Substring(7, 3).Replace(" ", "0"));
                    response.UserNo = int.Parse(answer.Substring(10, 5).Replace(" ", "0"));
                    response.CardID = Convert.ToUInt64(answer.Substring(15, 10).Replace(" ", "0"));
                    response.UserPassword = int.Parse(answer.Substring(25, 4).Replace(" ", "0"));
                    response.AccessGroupNo1 = int.Parse(answer.Substring(31, 4).Replace(" ", "0"));
                    response.AccessGroupCalendarActive = answer.Substring(35, 1) == "1";
                    response.AccessGroupCalendarNo = int.Parse(answer.Substring(38, 4).Replace(" ", "0"));
                    response.Status = true;
                    responseList.Add(response);
                }
                catch (Exception e)
                {
                }
            }
        }

        return responseList;
    }

    /// <summary>
    /// Deletes one user with %DC and checks the acknowledgement. When GetPanelData reports no
    /// error, character 10 of the answer is stored as OperationCode. Only "O", the name of
    /// OperationCodes.O, counts as success, and then the serial and panel number are taken from the
    /// reply rather than the request. Any other code stays in OperationCode, with Status false.
    /// </summary>
    public BaseResponse DeleteUserFromStandAloneCardMemory(CardMemoryUserInformationRequest request)
    {
        GetPanelDataResponse panelDataResponse;
        var response = new BaseResponse();
        var ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);
        string? sendData = "%DC";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += request.UserNo.ToString().PadLeft(5, '0');
        sendData += "**\r";
        if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
        {
            panelDataResponse = new GetPanelDataResponse();
            var processThread = new Thread(() => { panelDataResponse = _panelService.GetPanelData(request, sendData, 10000); });
            processThread.Start();
            processThread.Join();
            if (string.IsNullOrEmpty(panelDataResponse.ErrorMessage))
            {
                // The answer needs at least 11 characters here. For example, "0012", "001" and "O"
                // at offsets 3–6, 7–9 and 10 give PanelSerialNo "0012", PanelNo 1 and Status true.
                response.OperationCode = panelDataResponse.Answer.Substring(10, 1);
                if (response.OperationCode == OperationCodes.O.ToString())
                {
                    response.PanelSerialNo = panelDataResponse.Answer.Substring(3, 4);
                    // Convert.ToByte parses the 3-digit panel field, so "005" gives 5. A value
                    // above 255 or a non-digit throws, and nothing in this method catches it.
                    response.PanelNo = Convert.ToByte(panelDataResponse.Answer.Substring(7, 3));
                    response.SuccessMessage = "İşlem Başarılı !";
                    response.Status = true;
                    return response;
                }

                response.ErrorMessage = "İşlem Başarısız !";
                response.Status = false;
                return response;
            }

            response.ErrorMessage = panelDataResponse.ErrorMessage;
            response.Status = false;
            return response;
        }

        response.ErrorMessage = ipAddressEdit.ErrorMessage;
        response.Status = false;
        return response;
    }

    /// <summary>
    /// Deletes the listed users by building one %DC frame per user number and handing the batch to
    /// SendMultipleRequest, whose BaseResponse is returned directly. No network check is made here,
    /// and no per-user result is produced.
    /// </summary>
    public BaseResponse DeleteUsersFromStandAloneCardMemory(List<int> userNoList, BaseRequest baseRequest)
    {
        var response = new BaseResponse();
        var ipAddressEdit = IPAddressParse.Edit(baseRequest.LocalIpAddress);
        if (!string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
        {
            response.ErrorMessage = ipAddressEdit.ErrorMessage;
            response.Status = false;
            return response;
        }
        
        var sendDataList = new List<string>();
        // Each user number is padded to five digits, so 42 is sent as "%DC" + serial + panel +
        // "00042**\r".
        foreach (var userNo in userNoList)
        {
            string? sendData = "%DC";
            sendData += baseRequest.PanelSerialNo.PadLeft(4, '0');
            sendData += baseRequest.PanelNo.ToString().PadLeft(3, '0');
            sendData += userNo.ToString().PadLeft(5, '0');
            sendData += "**\r";
            sendDataList.Add(sendData);
        }

        return _panelService.SendMultipleRequest(baseRequest, sendDataList);
    }

    /// <summary>
    /// Erases every user in the panel's card memory with %EC; the acknowledgement rules match
    /// DeleteUserFromStandAloneCardMemory. The first upload overload sends nothing unless this
    /// returns Status true.
    /// </summary>
    public BaseResponse DeleteAllUserFromStandAloneCardMemory(BaseRequest request)
    {
        GetPanelDataResponse panelDataResponse;
        var response = new BaseResponse();
        var ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);
        string? sendData = "%EC";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += "**\r";
        if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
        {
            panelDataResponse = new GetPanelDataResponse();
            // Passes 60000 as GetPanelData's third argument, where every other single command in
            // this class passes 10000.
            var processThread = new Thread(() =>
                panelDataResponse = _panelService.GetPanelData(request, sendData, 60000));
            processThread.Start();
            processThread.Join();
            if (string.IsNullOrEmpty(panelDataResponse.ErrorMessage))
            {
                response.OperationCode = panelDataResponse.Answer.Substring(10, 1);
                if (response.OperationCode == OperationCodes.O.ToString())
                {
                    response.PanelSerialNo = panelDataResponse.Answer.Substring(3, 4);
                    response.PanelNo = Convert.ToByte(panelDataResponse.Answer.Substring(7, 3));
                    response.SuccessMessage = "İşlem Başarılı !";
                    response.Status = true;
                    return response;
                }

                response.ErrorMessage = "İşlem Başarısız !";
                response.Status = false;
                return response;
            }

            response.ErrorMessage = panelDataResponse.ErrorMessage;
            response.Status = false;
            return response;
        }

        response.ErrorMessage = ipAddressEdit.ErrorMessage;
        response.Status = false;
        return response;
    }

    /// <summary>
    /// Reads a user's three pass counters with %RP. Each counter is a 3-digit field at offsets 10,
    /// 13 and 16, so "005012000" starting at offset 10 gives 5, 12 and 0.
    /// </summary>
    public UserPassCounterMemoryResponse ReadTheStandAloneUserPassCounterMemory(
        UserPassCounterMemoryRequest request)
    {
        GetPanelDataResponse panelDataResponse;
        var response = new UserPassCounterMemoryResponse();
        var ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);
        string? sendData = "%RP";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += request.UserNo.ToString().PadLeft(5, '0');
        sendData += "**\r";
        if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
        {
            panelDataResponse = new GetPanelDataResponse();
            var processThread = new Thread(() => { panelDataResponse = _panelService.GetPanelData(request, sendData, 10000); });
            processThread.Start();
            processThread.Join();
            // The reply must contain "$RP" and carry no error message. Otherwise, the service's
            // error message is passed back with Status false.
            if (panelDataResponse.Answer.Contains("$RP") && string.IsNullOrEmpty(panelDataResponse.ErrorMessage))
            {
                string? answer = panelDataResponse.Answer;
                response.PanelSerialNo = answer.Substring(3, 4);
                response.PanelNo = byte.Parse(answer.Substring(7, 3));
                // byte.Parse accepts only 0–255, so a counter field such as "300" throws
                // OverflowException, and nothing in this method catches it.
                response.FirstPassCounterValue = byte.Parse(answer.Substring(10, 3));
                response.SecondPassCounterValue = byte.Parse(answer.Substring(13, 3));
                response.ThirdPassCounterValue = byte.Parse(answer.Substring(16, 3));
                response.SuccessMessage = panelDataResponse.SuccessMessage;
                response.Status = true;
                return response;
            }

            response.ErrorMessage = panelDataResponse.ErrorMessage;
            response.Status = false;
            return response;
        }

        response.ErrorMessage = ipAddressEdit.ErrorMessage;
        response.Status = false;
        return response;
    }

    /// <summary>
    /// Clears the pass counters of all users with %ES. As in the delete commands, success needs
    /// operation code "O" at offset 10 of the reply.
    /// </summary>
    public BaseResponse DeleteTheStandAloneUserPassCounterAllMemory(BaseRequest request)
    {
        GetPanelDataResponse panelDataResponse;
        var response = new BaseResponse();
        var ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);
        string? sendData = "%ES";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += "**\r";
        if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
        {
            panelDataResponse = new GetPanelDataResponse();
            var processThread = new Thread(() => { panelDataResponse = _panelService.GetPanelData(request, sendData, 10000); });
            processThread.Start();
            processThread.Join();
            if (string.IsNullOrEmpty(panelDataResponse.ErrorMessage))
            {
                response.OperationCode = panelDataResponse.Answer.Substring(10, 1);
                if (response.OperationCode == OperationCodes.O.ToString())
                {
                    response.PanelSerialNo = panelDataResponse.Answer.Substring(3, 4);
                    response.PanelNo = Convert.ToByte(panelDataResponse.Answer.Substring(7, 3));
                    response.SuccessMessage = "İşlem Başarılı !";
                    response.Status = true;
                    return response;
                }

                response.ErrorMessage = "İşlem Başarısız !";
                response.Status = false;
                return response;
            }

            response.ErrorMessage = panelDataResponse.ErrorMessage;
            response.Status = false;
            return response;
        }

        response.ErrorMessage = ipAddressEdit.ErrorMessage;
        response.Status = false;
        return response;
    }

    /// <summary>
    /// Clears one user's pass counters with %EP, addressed by UserNo padded to five digits.
    /// Acknowledgement handling matches the other single-command methods.
    /// </summary>
    public BaseResponse DeleteTheStandAloneUserPassCounterMemory(UserPassCounterMemoryRequest request)
    {
        GetPanelDataResponse panelDataResponse;
        var response = new BaseResponse();
        var ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);
        string? sendData = "%EP";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += request.UserNo.ToString().PadLeft(5, '0');
        sendData += "**\r";
        if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
        {
            panelDataResponse = new GetPanelDataResponse();
            var processThread = new Thread(() => { panelDataResponse = _panelService.GetPanelData(request, sendData, 10000); });
            processThread.Start();
            processThread.Join();
            if (string.IsNullOrEmpty(panelDataResponse.ErrorMessage))
            {
                response.OperationCode = panelDataResponse.Answer.Substring(10, 1);
                if (response.OperationCode == OperationCodes.O.ToString())
                {
                    response.PanelSerialNo = panelDataResponse.Answer.Substring(3, 4);
                    response.PanelNo = Convert.ToByte(panelDataResponse.Answer.Substring(7, 3));
                    response.SuccessMessage = "İşlem Başarılı !";
                    response.Status = true;
                    return response;
                }

                response.ErrorMessage = "İşlem Başarısız !";
                response.Status = false;
                return response;
            }

            response.ErrorMessage = panelDataResponse.ErrorMessage;
            response.Status = false;
            return response;
        }

        response.ErrorMessage = ipAddressEdit.ErrorMessage;
        response.Status = false;
        return response;
    }

    /// <summary>
    /// Resets antipassback for all users with %PA. Unlike its sibling commands, a reply with a code
    /// other than "O" still fills PanelSerialNo and PanelNo from the reply before Status false is
    /// returned.
    /// </summary>
    public BaseResponse StandAloneAllUserAntipassbackReset(BaseRequest request)
    {
        GetPanelDataResponse panelDataResponse;
        var response = new BaseResponse();
        var ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);
        string? sendData = "%PA";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += "**\r";
        if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
        {
            panelDataResponse = new GetPanelDataResponse();
            var processThread = new Thread(() => { panelDataResponse = _panelService.GetPanelData(request, sendData, 10000); });
            processThread.Start();
            processThread.Join();
            if (string.IsNullOrEmpty(panelDataResponse.ErrorMessage))
            {
                response.OperationCode = panelDataResponse.Answer.Substring(10, 1);
                if (response.OperationCode == OperationCodes.O.ToString())
                {
                    response.PanelSerialNo = panelDataResponse.Answer.Substring(3, 4);
                    response.PanelNo = Convert.ToByte(panelDataResponse.Answer.Substring(7, 3));
                    response.SuccessMessage = "İşlem Başarılı !";
                    response.Status = true;
                    return response;
                }

                // The failing reply must still reach offset 9, or these Substring calls throw.
                response.PanelSerialNo = panelDataResponse.Answer.Substring(3, 4);
                response.PanelNo = Convert.ToByte(panelDataResponse.Answer.Substring(7, 3));
                response.ErrorMessage = "İşlem Başarısız !";
                response.Status = false;
                return response;
            }

            response.ErrorMessage = panelDataResponse.ErrorMessage;
            response.Status = false;
            return response;
        }

        response.ErrorMessage = ipAddressEdit.ErrorMessage;
        response.Status = false;
        return response;
    }

    /// <summary>
    /// Resets antipassback for one user with %SA, identified by a 5-digit UserNo; user 42 is sent
    /// as "00042". Acknowledgement handling matches the other single commands.
    /// </summary>
    public BaseResponse StandAloneUserAntipassbackReset(UserAntipassbackRequest request)
    {
        GetPanelDataResponse panelDataResponse;
        var response = new BaseResponse();
        var ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);
        string? sendData = "%SA";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        sendData += request.UserNo.ToString().PadLeft(5, '0');
        sendData += "**\r";
        if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
        {
            panelDataResponse = new GetPanelDataResponse();
            var processThread = new Thread(() => { panelDataResponse = _panelService.GetPanelData(request, sendData, 10000); });
            processThread.Start();
            processThread.Join();
            if (string.IsNullOrEmpty(panelDataResponse.ErrorMessage))
            {
                response.OperationCode = panelDataResponse.Answer.Substring(10, 1);
                if (response.OperationCode == OperationCodes.O.ToString())
                {
                    response.PanelSerialNo = panelDataResponse.Answer.Substring(3, 4);
                    response.PanelNo = Convert.ToByte(panelDataResponse.Answer.Substring(7, 3));
                    response.SuccessMessage = "İşlem Başarılı !";
                    response.Status = true;
                    return response;
                }

                response.ErrorMessage = "İşlem Başarısız !";
                response.Status = false;
                return response;
            }

            response.ErrorMessage = panelDataResponse.ErrorMessage;
            response.Status = false;
            return response;
        }

        response.ErrorMessage = ipAddressEdit.ErrorMessage;
        response.Status = false;
        return response;
    }

    /// <summary>
    /// Sets the panel's maximum user number with %MU, the same command the bulk uploads send after
    /// their %NC loop. Here the value comes from MaxUserNo, and the acknowledgement code decides
    /// the result. This path never adds the line feed that the bulk uploads append for serial
    /// "FFFF".
    /// </summary>
    public BaseResponse SendStandAloneUserMemoryMaximumUserNumber(UserMemoryMaxUserNumberRequest request)
    {
        GetPanelDataResponse panelDataResponse;
        var response = new BaseResponse();
        var ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);
        string? sendData = "%MU";
        sendData += request.PanelSerialNo.PadLeft(4, '0');
        sendData += request.PanelNo.ToString().PadLeft(3, '0');
        // A MaxUserNo above 99999 makes this field wider than five characters and shifts "**\r" to
        // the right.
        sendData += request.MaxUserNo.ToString().PadLeft(5, '0');
        sendData += "**\r";
        if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
        {
            panelDataResponse = new GetPanelDataResponse();
            var processThread = new Thread(() => { panelDataResponse = _panelService.GetPanelData(request, sendData, 10000); });
            processThread.Start();
            processThread.Join();
            if (string.IsNullOrEmpty(panelDataResponse.ErrorMessage))
            {
                response.OperationCode = panelDataResponse.Answer.Substring(10, 1);
                if (response.OperationCode == OperationCodes.O.ToString())
                {
                    response.PanelSerialNo = panelDataResponse.Answer.Substring(3, 4);
                    response.PanelNo = Convert.ToByte(panelDataResponse.Answer.Substring(7, 3));
                    response.SuccessMessage = "İşlem Başarılı !";
                    response.Status = true;
                    return response;
                }

                response.ErrorMessage = "İşlem Başarısız !";
                response.Status = false;
                return response;
            }

            response.ErrorMessage = panelDataResponse.ErrorMessage;
            response.Status = false;
            return response;
        }

        response.ErrorMessage = ipAddressEdit.ErrorMessage;
        response.Status = false;
        return response;
    }
}
