/*
 * Turns UDP text messages from panels into card-pass and door-and-reader status objects, and sends
 * the broadcast that asks panels for their status. LiveTracking reads one datagram from a socket
 * the caller owns and fills at most one of the two parts of a LiveTrackingDto, depending on
 * whether the text holds "%CD" or "%CMS". InstantPassData and DoorAndReaderStatusInformation each
 * open their own listener on port 11011 and loop until a 67-character datagram with their tag
 * arrives. LiveTrackingRefresh sends "%GMS**\r" to port 11000 at the broadcast address and reads
 * nothing back. The class has no fields, so calls share no state.
 */
using Ralsalor.Valtelix.Infrastructure.Parsing;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;
using System.Globalization;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace Ralsalor.Valtelix.Services.Concretes
{
    public class OnlineMonitoringService : IOnlineMonitoringService
    {
        /// <summary>
        /// Canlı Takip
        /// </summary>
        /// <returns></returns>
        public LiveTrackingDto LiveTracking(UdpClient udpClient, int port)
        {
            #region Local Variables

            // Returned as-is when the datagram is short, carries neither tag or fails partway, so
            // in those cases neither of its two parts is set.
            LiveTrackingDto liveTrackingDto = new LiveTrackingDto();
            DoorAndReaderStatusInformationResponse doorAndReaderStatus = new DoorAndReaderStatusInformationResponse();
            InstantPassDataResponse instantData = new InstantPassDataResponse();
            // Receive overwrites this endpoint with the sender's address.
            IPEndPoint remoteEndPoint = new IPEndPoint(IPAddress.Any, port);

            #endregion

            #region UDP

            // A timeout of 0 makes Receive block until a datagram arrives. The setting stays on
            // the caller's socket after this method returns.
            udpClient.Client.ReceiveTimeout = 0;
            byte[] data = null;

            try
            {
                data = udpClient.Receive(ref remoteEndPoint);

                // Datagrams under 10 bytes are dropped without being decoded.
                if (data.Length < 10)
                {
                    return liveTrackingDto;
                }


                // Encoding.Default is the runtime's default encoding, so the byte-to-character
                // mapping depends on the platform.
                var response = Encoding.Default.GetString(data);

                #region Card Transition
                // "%CD" is tested first, so a datagram that contains both tags is decoded as a
                // card pass.
                if (response.Contains("%CD"))
                {
                    //%CD00231000011200000000000000000312345**

                    int index = response.IndexOf("%CD");
                    // Cuts off everything before the tag, so all offsets below count from the '%'
                    // of "%CD".
                    string cdRead = response.Substring(index);



                    // Eğer mesaj yeterince uzunsa
                    if (cdRead.Length < 30)
                    {
                        // Messages under 30 characters are dropped. At 30 or more, every field up
                        // to the end of the card number at offset 27 can be cut safely.
                        return liveTrackingDto;
                    }

                    instantData.PanelSerialNo = cdRead.Substring(3, 4);

                    byte panelNo;
                    // Each numeric field falls back to 0 when it fails to parse, so one bad field
                    // does not drop the message. A panel field of "25X" gives PanelNo 0, and so
                    // does "300", because it exceeds a byte.
                    instantData.PanelNo = byte.TryParse(cdRead.Substring(7, 3), out panelNo) ? panelNo : (byte)0;

                    byte readerNo;
                    instantData.ReaderNo = byte.TryParse(cdRead.Substring(10, 1), out readerNo) ? readerNo : (byte)0;


                    int transitionResult;
                    instantData.TransitionResult = int.TryParse(cdRead.Substring(11, 1), out transitionResult) ? transitionResult : 0;

                    int doorPassType;
                    instantData.DoorPassType = int.TryParse(cdRead.Substring(12, 1), out doorPassType) ? doorPassType : 0;

                    int userNo;
                    // The user number is five characters, at offsets 13 to 17.
                    instantData.UserNo = int.TryParse(cdRead.Substring(13, 5), out userNo) ? userNo : 0;

                    if (cdRead.Length >= 28)
                    {
                        // The card number is ten characters from offset 18, with non-digits
                        // removed before parsing, so "00003123AB" becomes 3123. A field with no
                        // digits gives an empty string and CardID 0.
                        string cardId = cdRead.Substring(18, Math.Min(10, cdRead.Length - 18));
                        cardId = new string(cardId.Where(char.IsDigit).ToArray());

                        long parsedCardId;
                        instantData.CardID = long.TryParse(cardId, out parsedCardId) ? parsedCardId : 0;
                    }

                    #region DateTime Parse
                    try
                    {
                        if (cdRead.Length >= 40) // Tarih ve saat: indeks 28-39
                        {
                            // If any of the twelve characters is not a digit, the local current
                            // time is used instead.
                            string dateTime = cdRead.Substring(28, 12);

                            if (dateTime.Any(c => !char.IsDigit(c)))
                            {
                                instantData.Time = DateTime.Now;
                            }
                            else
                            {
                                var cultureInfo = new CultureInfo("tr-TR");
                                string time = DateTimeParse.FullDateParse(dateTime);
                                // DateTimeParse.FullDateParse must turn the twelve digits into the
                                // "dd.MM.yyyy HH:mm:ss" form for ParseExact. Any mismatch throws,
                                // and the catch below uses the current time.
                                instantData.Time = DateTime.ParseExact(time, "dd.MM.yyyy HH:mm:ss", cultureInfo);
                            }
                        }
                        else
                        {
                            instantData.Time = DateTime.Now;
                        }
                    }
                    catch
                    {
                        // Hatalı bir tarihe sahipse, şu anki zamanı kullanabiliriz
                        instantData.Time = DateTime.Now;
                    }
                    #endregion

                    // The card data is attached only here, after every field is set. An exception
                    // before this point leaves the dto without it.
                    liveTrackingDto.InstantPassDataResponse = instantData;
                    return liveTrackingDto;

                }
                #endregion

                #region Door
                else if (response.Contains("%CMS"))
                {
                    //%CMS000231000000000000000000000000000000000

                    int index = response.IndexOf("%CMS");
                    // Offsets below count from the '%' of "%CMS".
                    string cmsRead = response.Substring(index);

                    // Eğer mesaj yeterince uzunsa
                    if (cmsRead.Length < 15)
                    {
                        // Messages under 15 characters are dropped. Fifteen is enough for the
                        // serial, the panel number and the four reader characters at offsets 11 to
                        // 14.
                        return liveTrackingDto;
                    }

                    // The serial sits at offsets 4 to 7, one position later than in card messages
                    // because this tag is four characters.
                    doorAndReaderStatus.PanelSerialNo = cmsRead.Substring(4, 4);
                    byte panelNumber;
                    doorAndReaderStatus.PanelNo = byte.TryParse(cmsRead.Substring(8, 3), out panelNumber) ? panelNumber : (byte)0;
                    // A reader is reported true when its character is "0". Any other character
                    // gives false.
                    doorAndReaderStatus.Reader1 = cmsRead.Substring(11, 1) == "0";
                    doorAndReaderStatus.Reader2 = cmsRead.Substring(12, 1) == "0";
                    doorAndReaderStatus.Reader3 = cmsRead.Substring(13, 1) == "0";
                    doorAndReaderStatus.Reader4 = cmsRead.Substring(14, 1) == "0";

                    // The four sensor digits at offsets 15 to 18 are read only when the message
                    // has at least 19 characters. Otherwise the sensors keep their defaults.
                    if (cmsRead.Length > 18)
                    {
                        byte magneticDoorSensor1;
                        doorAndReaderStatus.MagneticDoorSensor1 = byte.TryParse(cmsRead.Substring(15, 1), out magneticDoorSensor1) ? magneticDoorSensor1 : (byte)0;

                        byte magneticDoorSensor2;
                        doorAndReaderStatus.MagneticDoorSensor2 = byte.TryParse(cmsRead.Substring(16, 1), out magneticDoorSensor2) ? magneticDoorSensor2 : (byte)0;

                        byte magneticDoorSensor3;
                        doorAndReaderStatus.MagneticDoorSensor3 = byte.TryParse(cmsRead.Substring(17, 1), out magneticDoorSensor3) ? magneticDoorSensor3 : (byte)0;

                        byte magneticDoorSensor4;
                        doorAndReaderStatus.MagneticDoorSensor4 = byte.TryParse(cmsRead.Substring(18, 1), out magneticDoorSensor4) ? magneticDoorSensor4 : (byte)0;
                    }

                    // Status is set to true only in this branch.
                    doorAndReaderStatus.Status = true;

                    liveTrackingDto.DoorAndReaderStatusInformationResponse = doorAndReaderStatus;
                    return liveTrackingDto;
                }

                #endregion
            }
            catch (Exception)
            {
            }

            #endregion

            // Also reached when the text holds neither tag, or when any exception, including one
            // from Receive, was caught above.
            return liveTrackingDto;
        }

        /// <summary>
        /// Kart okuttuğunda ekrana gelen değerler
        /// </summary>
        /// <returns></returns>
        public InstantPassDataResponse InstantPassData()
        {
            #region Local Variables
            InstantPassDataResponse response = new InstantPassDataResponse();
            #endregion
            // When no network is reported, the loop is skipped and an empty response with Status
            // unset is returned.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                while (true)
                {
                    // A new client is bound to local port 11011 and disposed for every datagram,
                    // so that port must be free each time round the loop.
                    using (UdpClient client = new UdpClient(11011))
                    {
                        Thread.Sleep(100);
                        // Receive replaces this endpoint with the sender's address; the broadcast
                        // value is only a starting value.
                        IPEndPoint endPoint = new IPEndPoint(IPAddress.Broadcast, 11011);
                        // If no datagram arrives within 1500 ms, Receive throws a SocketException.
                        // It is not caught here, so it ends the method.
                        client.Client.ReceiveTimeout = 1500;

                        byte[] bytes = client.Receive(ref endPoint);
                        string producerResult = Encoding.UTF8.GetString(bytes);

                        // 3 - 7            Panel Serial No
                        // 7 - 10           Panel No
                        // 10 - 12          Reader No
                        // 12 - 14          Transition Result
                        // 14               Door Pass Type
                        // 15 - 21          User No
                        // 21 - 31          Card ID

                        if (producerResult.Length == 67 && producerResult.Substring(0, 3).Equals("%CD"))
                        {
                            // Only datagrams of exactly 67 characters that start with "%CD" reach
                            // this block. Any other datagram is discarded and the loop listens
                            // again.
                            response.PanelSerialNo = producerResult.Substring(3, 4);
                            response.PanelNo = Convert.ToByte(producerResult.Substring(7, 3));
                            // The reader field here is two digits, the result two digits and the
                            // user number six, all parsed with Convert, which throws on
                            // non-digits.
                            response.ReaderNo = Convert.ToByte(producerResult.Substring(10, 2));
                            response.TransitionResult = Convert.ToInt32(producerResult.Substring(12, 2));
                            response.DoorPassType = Convert.ToInt32(producerResult.Substring(14, 1));
                            response.UserNo = Convert.ToInt32(producerResult.Substring(15, 6));
                            response.CardID = Convert.ToInt64(producerResult.Substring(21, 10));
                            // The time is always the local receive time; no timestamp is read from
                            // the datagram.
                            response.Time = DateTime.Now;
                            response.SuccessMessage = "İşlem Başarılı !";
                            response.Status = true;

                            return response;
                        }
                    }
                }
            }
            // Reached only when no network is available, since the loop ends only by returning or
            // throwing.
            return response;
        }

        /// <summary>
        /// Kapı ve Okuyuculara ait bilgi mesajlarının çözülüp ekrana yansıması
        /// </summary>
        /// <returns></returns>
        public DoorAndReaderStatusInformationResponse DoorAndReaderStatusInformation()
        {
            #region Local Variables
            DoorAndReaderStatusInformationResponse response = new DoorAndReaderStatusInformationResponse();
            #endregion
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                while (true)
                {
                    using (UdpClient client = new UdpClient(11011))
                    {
                        Thread.Sleep(100);
                        IPEndPoint endPoint = new IPEndPoint(IPAddress.Broadcast, 11011);
                        client.Client.ReceiveTimeout = 1500;

                        byte[] bytes = client.Receive(ref endPoint);
                        string producerResult = Encoding.UTF8.GetString(bytes);

                        // 4 - 8            Panel Serial No
                        // 8 - 11           Panel No
                        // 11               Reader Status 1
                        // 12               Reader Status 2
                        // 13               Reader Status 3
                        // 14               Reader Status 4
                        // 27               Magnetic Door Status 1
                        // 28               Magnetic Door Status 2
                        // 29               Magnetic Door Status 3
                        // 30               Magnetic Door Status 4

                        if (producerResult.Length == 67 && producerResult.Substring(0, 4).Equals("%CMS"))
                        {
                            // Only 67-character datagrams starting with "%CMS" reach this block,
                            // with the serial at offsets 4 to 7 and the panel number at 8 to 10.
                            response.PanelSerialNo = producerResult.Substring(4, 4);
                            response.PanelNo = Convert.ToByte(producerResult.Substring(8, 3));
                            // A reader is true when its digit is 1. A non-digit character makes
                            // byte.Parse throw.
                            response.Reader1 = byte.Parse(producerResult.Substring(11, 1)) == 1;
                            response.Reader2 = byte.Parse(producerResult.Substring(12, 1)) == 1;
                            response.Reader3 = byte.Parse(producerResult.Substring(13, 1)) == 1;
                            response.Reader4 = byte.Parse(producerResult.Substring(14, 1)) == 1;
                            // Sensors are read from offsets 27 to 30, so characters 15 to 26 are
                            // skipped.
                            response.MagneticDoorSensor1 = byte.Parse(producerResult.Substring(27, 1));
                            response.MagneticDoorSensor2 = byte.Parse(producerResult.Substring(28, 1));
                            response.MagneticDoorSensor3 = byte.Parse(producerResult.Substring(29, 1));
                            response.MagneticDoorSensor4 = byte.Parse(producerResult.Substring(30, 1));

                            return response;
                        }
                    }
                }
            }
            // Like InstantPassData, this line is reached only when no network is reported.
            return response;
        }

        /// <summary>
        /// Canlı Takip
        /// </summary>
        public void LiveTrackingRefresh()
        {
            using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                // The request goes to UDP port 11000 at PanelService.BroadcastAddress, read at the
                // moment of sending.
                IPEndPoint endPoint = new IPEndPoint(PanelService.BroadcastAddress, 11000);

                // Broadcast has to be enabled on the socket before it can send to a broadcast
                // address.
                socket.EnableBroadcast = true;
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                // Uses the fixed local port 4113, shared through ReuseAddress as the other 4113
                // sockets share it.
                socket.Bind(new IPEndPoint(IPAddress.Any, 4113));

                // The socket is closed right after this status query is sent, so no reply is
                // received by this method.
                byte[] request = Encoding.ASCII.GetBytes("%GMS**\r");

                // The send waits at most 1000 ms.
                socket.SendTimeout = 1000;
                socket.SendTo(request, endPoint);
            }
        }
    }
}
