/*
 * Clears alarm statuses on panels. Two methods send a single-panel command, "%AS" or "%ED",
 * through GetPanelData on a worker thread and treat operation code "O" at offset 10 as success.
 * The third method broadcasts "%AA" over UDP to every panel, then listens on a local port until
 * roughly three seconds have passed. It returns on the first datagram that starts with "$AA".
 * Every failure path returns Status false with a message.
 */
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace Ralsalor.Valtelix.Services.Concretes
{
    public class PanelAlarmService : IPanelAlarmService
    {
        private readonly IPanelService _panelService;

        public PanelAlarmService(IPanelService panelService)
        {
            _panelService = panelService;
        }

        /// <summary>
        /// Sends "%AS" for the panel in the request; the address check must pass before anything is
        /// sent.
        /// </summary>
        public BaseResponse DeletePanelThiefAlarmAndFireAlarmStatuses(BaseRequest request)
        {
            BaseResponse response = new();

            var ipAddressControl = Infrastructure.Parsing.IPAddressParse.Edit(request.LocalIpAddress);

            var sendData = "%AS";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');
            sendData += "**\r";

            if (string.IsNullOrEmpty(ipAddressControl.ErrorMessage))
            {
                GetPanelDataResponse answerData = new();

                Thread thread = new(() => answerData = _panelService.GetPanelData(request, sendData, 10000));
                thread.Start();
                thread.Join();

                // An empty ErrorMessage does not prove the reply is long enough; Answer needs at
                // least 11 characters for the Substring below.
                if (string.IsNullOrEmpty(answerData.ErrorMessage))
                {
                    response.OperationCode = answerData.Answer.Substring(10, 1);

                    if (response.OperationCode == Entities.Abstract.Enums.OperationCodes.O.ToString())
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

        /// <summary>
        /// Same flow as the method above, with the command code "%ED".
        /// </summary>
        public BaseResponse DeletePanelDoorAlarmStatuses(BaseRequest request)
        {
            BaseResponse response = new();

            var ipAddressControl = Infrastructure.Parsing.IPAddressParse.Edit(request.LocalIpAddress);

            var sendData = "%ED";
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
                    response.OperationCode = answerData.Answer.Substring(10, 1);

                    if (response.OperationCode == Entities.Abstract.Enums.OperationCodes.O.ToString())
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

        /// <summary>
        /// Takes no request: the frame uses "0000000" in place of serial and panel number and goes
        /// out by broadcast rather than to one address.
        /// </summary>
        public BaseResponse DeletePanelAllAlarmStatuses()
        {
            BaseResponse response = new();

            // The sending socket is disposed as soon as the datagram is sent; replies are read
            // from a separate UdpClient opened afterwards.
            using (Socket sendingSocket = new(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                // Port 4123 is used for sending and 4124 for receiving, so the two must not be
                // swapped.
                IPEndPoint sendingEndpoint = new(PanelService.BroadcastAddress, 4123);
                sendingSocket.EnableBroadcast = true;

                var sendData = "%AA0000000**\r";

                byte[] sendingBuffer = Encoding.ASCII.GetBytes(sendData);
                // A send that fails with SocketException returns the network error message before
                // any listening starts.
                sendingSocket.SendTimeout = 500;
                try { sendingSocket.SendTo(sendingBuffer, sendingEndpoint); }
                catch (SocketException) { response.ErrorMessage = "Ağ Bağlantınızı Kontrol Ediniz!"; response.Status = false; return response; }
            }

            DateTime now = DateTime.Now;
            // The loop condition compares against this deadline, which is three seconds after the
            // send finished.
            DateTime deadline = now.AddSeconds(3);

            // With no network interface available, the method returns the network error without
            // binding the receive port.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                // Binds local port 4124; binding fails if another process already holds that port,
                // and the using block releases it on every return path.
                using (UdpClient receivingUdpClient = new(4124))
                {
                    do
                    {
                        try
                        {
                            IPEndPoint remoteIpEndPoint = new(IPAddress.Broadcast, 4124);
                            // Each Receive waits at most 1500 ms. A timeout throws
                            // SocketException, and the catch below turns it into an immediate
                            // failure rather than another loop pass.
                            receivingUdpClient.Client.ReceiveTimeout = 1500;
                            Byte[] receiveBytes = receivingUdpClient.Receive(ref remoteIpEndPoint);

                            string message = Encoding.UTF8.GetString(receiveBytes);

                            // Datagrams that are shorter than 14 characters or do not start with
                            // "$AA" are skipped, and the loop keeps waiting until the deadline.
                            if (message.Length >= 14 && "$AA" == message.Substring(0, 3))
                            {
                                response.PanelSerialNo = message.Substring(3, 4);
                                response.PanelNo = Convert.ToByte(message.Substring(7, 3));
                                response.SuccessMessage = "İşlem Başarılı !";
                                response.Status = true;

                                return response;
                            }
                        }
                        catch (Exception) { response.ErrorMessage = "İşlem Başarısız !"; response.Status = false; return response; }
                        finally { now = DateTime.Now; }
                    } while (deadline > now);

                    // The using block would dispose the client anyway; closing it here frees the
                    // port before the failure is returned.
                    receivingUdpClient.Close();

                    // This is reached only when the deadline passes with no exception and no "$AA"
                    // reply, so no panel confirmed the reset.
                    response.ErrorMessage = "İşlem Başarısız !";
                    response.Status = false;

                    return response;
                }
            }
            else { response.ErrorMessage = "Ağ Bağlantınızı Kontrol Ediniz!"; response.Status = false; return response; }
        }
    }
}
