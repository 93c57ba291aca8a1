/*
 * Finds devices on the local network by UDP broadcast, turns their fixed-width text replies into
 * settings objects, and sends settings or other commands back over UDP or TCP. Settings go out as
 * one fixed-width ASCII string built by BuildSendData, and the UDP or TCP send path reads the
 * reply's operation code. Every TCP exchange opens its own connection through GetPanelConnection,
 * writes ASCII, polls for a chunk containing "**" and closes the connection. Two static locks are
 * shared by all instances: one serializes the UDP work that binds ports 4113 and 4114, and one
 * semaphore per address string serializes TCP sessions to the same device.
 */
using Ralsalor.Valtelix.Entities.Concrete;
using Ralsalor.Valtelix.Infrastructure.Parsing;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Ralsalor.Valtelix.Services.Concretes
{
    /// <summary>
    /// Holds no instance fields, so separate instances still coordinate through the static locks
    /// below.
    /// </summary>
    public class PanelService : IPanelService
    {
        /// <summary>
        /// Taken by discovery and by the UDP settings send, which both bind local ports 4113 and
        /// 4114, so only one of them holds those ports at a time in this process.
        /// </summary>
        private static readonly object _udpLock = new object();
        private static readonly ConcurrentDictionary<string, SemaphoreSlim> _panelLocks = new ConcurrentDictionary<string, SemaphoreSlim>();

        /// <summary>
        /// Each semaphore allows one holder. GetOrAdd may run the factory more than once under a
        /// race, but every caller gets back the single stored instance.
        /// </summary>
        private SemaphoreSlim GetLock(string ip) => _panelLocks.GetOrAdd(ip, _ => new SemaphoreSlim(1, 1));

        /// <summary>
        /// Where the library's broadcasts go: the appSettings key BroadcastAddress, or
        /// 255.255.255.255 when the key is absent. A test machine sets 127.0.0.1.
        /// </summary>
        internal static IPAddress BroadcastAddress => IPAddress.Parse(System.Configuration.ConfigurationManager.AppSettings["BroadcastAddress"] ?? "255.255.255.255");

        #region Connection and Data Getting
        /// <summary>
        /// Connects to request.LocalIpAddress and request.LocalTcpPort. The out client is assigned
        /// on every path, and it is non-null only when PanelConnectionState is true. In that case
        /// the caller owns the client and must close it.
        /// </summary>
        public GetPanelConnectionResponse GetPanelConnection(BaseRequest request, out TcpClient tcpClient)
        {
            var newTcpClient = new TcpClient();
            var response = new GetPanelConnectionResponse();
            // The address is split into four parts here. When that split reports an error, no
            // connection is tried and its message is passed on in the else branch.
            var sendIPAddress = IPAddressParse.Parse(request.LocalIpAddress);

            if (string.IsNullOrEmpty(sendIPAddress.ErrorMessage))
            {
                try
                {
                    string ip1 = sendIPAddress.IpAddress1.TrimStart('0'); if (string.IsNullOrEmpty(ip1)) ip1 = "0";
                    string ip2 = sendIPAddress.IpAddress2.TrimStart('0'); if (string.IsNullOrEmpty(ip2)) ip2 = "0";
                    string ip3 = sendIPAddress.IpAddress3.TrimStart('0'); if (string.IsNullOrEmpty(ip3)) ip3 = "0";
                    string ip4 = sendIPAddress.IpAddress4.TrimStart('0'); if (string.IsNullOrEmpty(ip4)) ip4 = "0";
                    string normalizedIp = $"{ip1}.{ip2}.{ip3}.{ip4}";

                    var ip = IPAddress.Parse(normalizedIp);
                    // Connects asynchronously so the wait can be capped. The result of WaitOne is
                    // ignored, and the Connected check below decides the outcome. A connect still
                    // pending after 10 seconds therefore counts as a failure.
                    var asyncResult = newTcpClient.BeginConnect(ip, request.LocalTcpPort, null, null);
                    asyncResult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10), false);

                    // NoDelay turns off Nagle batching, so each short command is written to the
                    // wire at once.
                    if (newTcpClient.Connected)
                    {
                        tcpClient = newTcpClient;
                        tcpClient.NoDelay = true;
                        response.PanelConnectionState = true;
                        response.Status = true;
                        return response;
                    }
                    else
                    {
                        tcpClient = null;
                        response.PanelConnectionState = false;
                        response.ErrorMessage = "Bağlantı başarısız!";
                        response.Status = false;
                        // The unconnected client is never handed out, so it is closed here. The
                        // catch and parse-error branches do the same.
                        newTcpClient.Close();
                        return response;
                    }
                }
                catch (Exception)
                {
                    // Any exception from parsing the normalized address or from BeginConnect ends
                    // here with the same fixed failure text as a timeout.
                    tcpClient = null;
                    response.PanelConnectionState = false;
                    response.ErrorMessage = "Bağlantı başarısız!";
                    response.Status = false;
                    newTcpClient.Close();
                    return response;
                }
            }
            else
            {
                tcpClient = null;
                response.PanelConnectionState = false;
                response.ErrorMessage = sendIPAddress.ErrorMessage;
                response.Status = false;
                newTcpClient.Close();
                return response;
            }
        }

        /// <summary>
        /// Sends a fixed query from every usable IPv4 address to two remote ports. It then listens
        /// on local ports 4113 and 4114 until 10 seconds after the call started and returns one
        /// entry per distinct serial number. The call blocks for the full window even after panels
        /// have answered. Without a network it returns an empty list at once.
        /// </summary>
        public List<GetPanelSearchAndSettingsResponse> GetListPanelSearchAndSettings()
        {
            // The deadline is fixed before the sends, so time spent sending is counted inside the
            // 10-second window.
            var endTime = DateTime.Now.AddSeconds(10);
            var foundPanels = new List<GetPanelSearchAndSettingsResponse>();

            // Parses one datagram and appends it to foundPanels. A Convert or Substring exception
            // thrown here is swallowed by the receive loop, so a malformed reply only drops that
            // one datagram.
            void ProcessAnswer(byte[] buffer)
            {
                // NUL bytes become spaces, so fixed-width fields and 16-character names keep their
                // width when the string is cut at offsets.
                string answer = Encoding.UTF8.GetString(buffer).Replace("\0", " ");
                // Any bytes before the first '$' are dropped, so every offset below counts from
                // '$' at index 0. For example, the serial number is at 3 to 6 and the panel number
                // at 7 to 9.
                int startIndex = answer.IndexOf('$');
                if (startIndex != -1)
                {
                    answer = answer.Substring(startIndex);
                    // Length check (1 + 224), $, US, and **
                    if (answer.Length >= 225 && answer.Substring(1, 2) == "US" && answer.Contains("**"))
                    {
                        var result = new GetPanelSearchAndSettingsResponse();
                        result.PanelSerialNo = answer.Substring(3, 4);
                        // Example: "007" trims to "7" and gives 7, while "000" trims to "" and
                        // becomes "0". Offsets 11 to 14, between the working mode and the first
                        // relay time, are not read.
                        result.PanelNo = Convert.ToByte(answer.Substring(7, 3).TrimStart('0') == "" ? "0" : answer.Substring(7, 3).TrimStart('0'));
                        result.PanelWorkingMode = Convert.ToByte(answer.Substring(10, 1));
                        result.MasterRelayTime1 = Convert.ToByte(answer.Substring(15, 2));
                        result.MasterRelayTime2 = Convert.ToByte(answer.Substring(17, 2));
                        result.MasterRelayTime3 = Convert.ToByte(answer.Substring(19, 2));
                        result.MasterRelayTime4 = Convert.ToByte(answer.Substring(21, 2));
                        result.PortSettingRS485 = Convert.ToByte(answer.Substring(23, 1));
                        // Each address is a 12-character block: gateway at 24, local at 36, subnet
                        // at 53 and remote at 65. Each block is converted to dotted text. Offset
                        // 77, after the remote block, is not read.
                        result.GateWay = IPAddressParse.PanelIPReceiveDataPrepare(answer.Substring(24, 12)).IpAddressWithDots;
                        result.LocalIpAddress = IPAddressParse.PanelIPReceiveDataPrepare(answer.Substring(36, 12)).IpAddressWithDots;
                        // The port is five digits at 48 to 52. For example, "04001" gives 4001,
                        // and "00000" becomes "0" before conversion.
                        result.LocalTcpPort = Convert.ToInt32(answer.Substring(48, 5).TrimStart('0') == "" ? "0" : answer.Substring(48, 5).TrimStart('0'));
                        result.SubnetMask = IPAddressParse.PanelIPReceiveDataPrepare(answer.Substring(53, 12)).IpAddressWithDots;
                        result.RemoteIPAddress = IPAddressParse.PanelIPReceiveDataPrepare(answer.Substring(65, 12)).IpAddressWithDots;
                        result.GlobalCapacityControl = Convert.ToByte(answer.Substring(78, 1));
                        // The two global area numbers sit at 103 to 106, after the flags that run
                        // up to 102. Fields are placed by their offsets, not by the order in which
                        // they are assigned.
                        result.GlobalAreaNoLocalZone1 = Convert.ToByte(answer.Substring(103, 2));
                        result.LocalZoneActive1 = Convert.ToByte(answer.Substring(79, 1));
                        // Only the character "1" reads as true. Any other character, including the
                        // space that a NUL became, reads as false.
                        result.LocalCapacityClearActive1 = answer.Substring(80, 1) == "1" ? true : false;
                        result.LocalCapacityValue1 = Convert.ToInt32(answer.Substring(81, 4));
                        result.GlobalAreaNoLocalZone2 = Convert.ToByte(answer.Substring(105, 2));
                        result.LocalZoneActive2 = Convert.ToByte(answer.Substring(85, 1));
                        result.LocalCapacityClearActive2 = answer.Substring(86, 1) == "1" ? true : false;
                        result.LocalCapacityValue2 = Convert.ToInt32(answer.Substring(87, 4));
                        result.PanelModel = Convert.ToByte(answer.Substring(91, 1));
                        result.StatusDataUpdateTime = Convert.ToByte(answer.Substring(92, 1));
                        result.StatusDataUpdateActive = answer.Substring(93, 1) == "1" ? true : false;
                        result.StatusDataUpdateType = Convert.ToByte(answer.Substring(94, 1));
                        result.ButtonActive = answer.Substring(95, 1) == "1" ? true : false;
                        result.PanelEntryFunctionSelection = Convert.ToByte(answer.Substring(96, 1));
                        result.VehicleDetectorTriggerTime = Convert.ToByte(answer.Substring(97, 1));
                        result.LocalAntiPassbackLocalArea1 = answer.Substring(98, 1) == "1" ? true : false;
                        result.LocalAntiPassbackLocalArea2 = answer.Substring(99, 1) == "1" ? true : false;
                        result.GlobalAntipassback = answer.Substring(100, 1) == "1" ? true : false;
                        result.GlobalAccessCountControl = answer.Substring(101, 1) == "1" ? true : false;
                        result.GlobalMaxInControl = answer.Substring(102, 1) == "1" ? true : false;
                        result.PanelSameTagBlockTime = Convert.ToByte(answer.Substring(107, 2));
                        result.PanelSameTagBlockType = Convert.ToByte(answer.Substring(109, 1));
                        result.PanelSameTagBlockMinSecHour = Convert.ToByte(answer.Substring(110, 1));
                        result.TemporaryEntryGroupForUsersActive = answer.Substring(111, 1) == "1" ? true : false;
                        // Names are read at their full 16-character width, and padding spaces are
                        // kept because Substring does not trim.
                        result.PanelName = answer.Substring(112, 16);
                        result.ReaderActive1 = answer.Substring(128, 1) == "1" ? true : false;
                        result.ReaderName1 = answer.Substring(129, 16);
                        result.ReaderRelayTime1 = Convert.ToByte(answer.Substring(145, 2));
                        result.ReaderDoorType1 = Convert.ToByte(answer.Substring(147, 1));
                        result.ReaderControlMode1 = Convert.ToByte(answer.Substring(148, 1));
                        result.ReaderModel1 = Convert.ToByte(answer.Substring(149, 1));
                        result.RelayOptions1 = Convert.ToByte(answer.Substring(150, 1));
                        result.MasterRelayNo1 = Convert.ToByte(answer.Substring(151, 1));
                        result.ButtonDetectorSelection1 = Convert.ToByte(answer.Substring(152, 1));
                        result.ReaderLocalAreaNo1 = Convert.ToByte(answer.Substring(153, 1));
                        result.ReaderActive2 = answer.Substring(154, 1) == "1" ? true : false;
                        result.ReaderName2 = answer.Substring(155, 16);
                        result.ReaderRelayTime2 = Convert.ToByte(answer.Substring(171, 2));
                        result.ReaderDoorType2 = Convert.ToByte(answer.Substring(173, 1));
                        result.ReaderControlMode2 = Convert.ToByte(answer.Substring(174, 1));
                        result.ReaderModel2 = Convert.ToByte(answer.Substring(175, 1));
                        result.RelayOptions2 = Convert.ToByte(answer.Substring(176, 1));
                        result.MasterRelayNo2 = Convert.ToByte(answer.Substring(177, 1));
                        result.ButtonDetectorSelection2 = Convert.ToByte(answer.Substring(178, 1));
                        result.ReaderLocalAreaNo2 = Convert.ToByte(answer.Substring(179, 1));
                        result.ReaderActive3 = answer.Substring(180, 1) == "1" ? true : false;
                        result.ReaderName3 = answer.Substring(181, 16);
                        result.ReaderRelayTime3 = Convert.ToByte(answer.Substring(197, 2));
                        result.ReaderDoorType3 = Convert.ToByte(answer.Substring(199, 1));
                        result.ReaderControlMode3 = Convert.ToByte(answer.Substring(200, 1));
                        result.ReaderModel3 = Convert.ToByte(answer.Substring(201, 1));
                        result.RelayOptions3 = Convert.ToByte(answer.Substring(202, 1));
                        result.MasterRelayNo3 = Convert.ToByte(answer.Substring(203, 1));
                        result.ButtonDetectorSelection3 = Convert.ToByte(answer.Substring(204, 1));
                        result.ReaderLocalAreaNo3 = Convert.ToByte(answer.Substring(205, 1));
                        result.ReaderActive4 = answer.Substring(206, 1) == "1" ? true : false;
                        result.ReaderName4 = answer.Substring(207, 16);
                        result.ReaderRelayTime4 = Convert.ToByte(answer.Substring(223, 2));
                        result.ReaderDoorType4 = Convert.ToByte(answer.Substring(225, 1));
                        // The reader-4 tail is read only from replies of at least 234 characters
                        // whose offsets 228 to 229 are not the "**" terminator. For example, a
                        // reply with "**" at 228 stops after ReaderDoorType4, and the remaining
                        // fields keep their defaults.
                        if (answer.Length >= 234 && answer.Substring(228, 2) != "**")
                        {
                            result.ReaderControlMode4 = Convert.ToByte(answer.Substring(226, 1));
                            result.ReaderModel4 = Convert.ToByte(answer.Substring(227, 1));
                            result.RelayOptions4 = Convert.ToByte(answer.Substring(228, 1));
                            result.MasterRelayNo4 = Convert.ToByte(answer.Substring(229, 1));
                            result.ButtonDetectorSelection4 = Convert.ToByte(answer.Substring(230, 1));
                            result.ReaderLocalAreaNo4 = Convert.ToByte(answer.Substring(231, 1));
                            result.FireSenseEntryActive = Convert.ToByte(answer.Substring(232, 1));
                            result.BroadcastInCaseOfFire = answer.Substring(233, 1) == "1" ? true : false;
                        }
                        result.Status = true;
                        // A device answering on both listeners or on several interfaces appears
                        // once, and the first parsed reply for a serial number is kept.
                        if (foundPanels.FirstOrDefault(fp => fp.PanelSerialNo == result.PanelSerialNo) == null)
                        {
                            foundPanels.Add(result);
                        }
                    }
                }
            }

            if (NetworkInterface.GetIsNetworkAvailable())
            {
                // The lock is held for the whole 10-second window, so a concurrent UDP settings
                // send waits until discovery finishes.
                lock (_udpLock)
                {
                    UdpClient? udp4114 = null;
                    UdpClient? udp4113 = null;

                    try
                    {
                        // Port 4114 dinleyicisi
                        udp4114 = new UdpClient();
                        // Both listeners use ReuseAddress because the per-address senders below
                        // bind the same port numbers on specific addresses while these sockets are
                        // open.
                        udp4114.ExclusiveAddressUse = false;
                        udp4114.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                        // The listener is bound to every address, so a reply sent to port 4114 is
                        // received whichever interface it arrives on.
                        udp4114.Client.Bind(new IPEndPoint(IPAddress.Any, 4114));

                        // Port 4113 dinleyicisi
                        udp4113 = new UdpClient();
                        udp4113.ExclusiveAddressUse = false;
                        udp4113.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                        udp4113.Client.Bind(new IPEndPoint(IPAddress.Any, 4113));

                        // Only interfaces that are up, multicast-capable and have IPv4 properties
                        // are used, plus the loopback one when BroadcastAddress is a loopback
                        // address (Mono reports lo as status Unknown and not multicast-capable).
                        // Each IPv4 address sends its own broadcast so panels on every attached
                        // subnet see the query.
                        foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                        {
                            // The parentheses make the IPv4-properties check apply to both the
                            // multicast branch and the loopback branch, because && binds tighter
                            // than ||.
                            if ((nic.OperationalStatus == OperationalStatus.Up && nic.SupportsMulticast || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback && IPAddress.IsLoopback(BroadcastAddress)) && nic.GetIPProperties().GetIPv4Properties() != null)
                            {
                                foreach (var addr in nic.GetIPProperties().UnicastAddresses)
                                {
                                    if (addr.Address.AddressFamily == AddressFamily.InterNetwork)
                                    {
                                        // Port 4114'ten 4113'e gönder
                                        try
                                        {
                                            // A fresh socket is made for each address and port
                                            // pair and disposed right after one send. It keeps no
                                            // state between iterations.
                                            using (var tempUdp = new UdpClient())
                                            {
                                                tempUdp.ExclusiveAddressUse = false;
                                                tempUdp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                                                // Binding to this interface address makes the
                                                // broadcast leave from that address with source port
                                                // 4114, matching the port of the listener above.
                                                tempUdp.Client.Bind(new IPEndPoint(addr.Address, 4114));
                                                // Sending to a broadcast address raises a socket
                                                // error unless the Broadcast option is set first.
                                                tempUdp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                                                var bytes = System.Text.Encoding.ASCII.GetBytes("%US1975**\r\n");
                                                tempUdp.Send(bytes, bytes.Length, new IPEndPoint(BroadcastAddress, 4113));
                                            }
                                        }
                                        catch { }

                                        // Port 4113'ten 14011'e gönder
                                        try
                                        {
                                            // Same query sent a second time, now with source port
                                            // 4113 and destination port 14011. The empty catches
                                            // mean a failure on one address or port only skips
                                            // that one send.
                                            using (var tempUdp = new UdpClient())
                                            {
                                                tempUdp.ExclusiveAddressUse = false;
                                                tempUdp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                                                tempUdp.Client.Bind(new IPEndPoint(addr.Address, 4113));
                                                tempUdp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                                                var bytes = System.Text.Encoding.ASCII.GetBytes("%US1975**\r\n");
                                                tempUdp.Send(bytes, bytes.Length, new IPEndPoint(BroadcastAddress, 14011));
                                            }
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }

                        // Each pass sleeps 30 ms and then takes at most one waiting datagram from
                        // each listener, so a burst of replies is drained over several passes.
                        while (endTime > DateTime.Now)
                        {
                            Thread.Sleep(30);
                            if (udp4114 != null && udp4114.Available > 0)
                            {
                                var endPoint = new IPEndPoint(IPAddress.Any, 0);
                                // A receive error or a parse failure in ProcessAnswer is
                                // discarded, and polling continues until the deadline.
                                try { ProcessAnswer(udp4114.Receive(ref endPoint)); } catch { }
                            }
                            if (udp4113 != null && udp4113.Available > 0)
                            {
                                var endPoint = new IPEndPoint(IPAddress.Any, 0);
                                try { ProcessAnswer(udp4113.Receive(ref endPoint)); } catch { }
                            }
                        }
                    }
                    finally
                    {
                        // Closing both listeners frees ports 4113 and 4114 before _udpLock is
                        // released, so the next holder can bind them.
                        if (udp4114 != null) udp4114.Close();
                        if (udp4113 != null) udp4113.Close();
                    }
                }
                return foundPanels;
            }
            else
            {
                // İnternet/Ağ yoksa doğrudan boş dönülür veya timeout bekletilmez
                return foundPanels;
            }
        }

        /// <summary>
        /// Builds the settings command as one ASCII string. The prefix "%DS" has the same
        /// three-character width as the "$US" reply prefix, and the fields follow much the same
        /// offsets that ProcessAnswer reads. The string ends with "**\r". The callers add a line
        /// feed for model 4.
        /// </summary>
        private string BuildSendData(PanelSettingsRequest request)
        {
            // Writes a number into exactly maxLen characters. Short values are zero-padded on the
            // left, and long values keep their rightmost digits. Examples: 7 with 3 gives "007",
            // 12345 with 3 gives "345", and -5 with 1 gives "5", because "-5" is too long and only
            // its last character is kept.
            string SafeNum(int val, int maxLen)
            {
                var s = val.ToString();
                if (s.Length > maxLen) return s.Substring(s.Length - maxLen); // Truncate if too long (keep rightmost)
                return s.PadLeft(maxLen, '0');
            }
            // Writes text into exactly len characters. Null becomes empty, NUL becomes a space,
            // long text is cut on the right and short text is padded with spaces. Example: null
            // with 16 gives sixteen spaces.
            string SafeStr(string s, int len)
            {
                s = (s ?? "").Replace("\0", " ");
                if (s.Length > len) return s.Substring(0, len);
                return s.PadRight(len, ' ');
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("%DS");
            sb.Append(SafeStr(request.PanelSerialNo, 4));
            sb.Append(SafeNum(request.PanelNo, 3));
            sb.Append(SafeNum(request.PanelWorkingMode, 1));
            // Fills offsets 11 to 14, which follow the working mode. Up to here the lengths add up
            // to 3+4+3+1+4 = 15, and the relay times and RS485 digit bring the next field to
            // offset 24, where the gateway block starts.
            sb.Append("0000");
            sb.Append(SafeNum(request.MasterRelayTime1, 2));
            sb.Append(SafeNum(request.MasterRelayTime2, 2));
            sb.Append(SafeNum(request.MasterRelayTime3, 2));
            sb.Append(SafeNum(request.MasterRelayTime4, 2));
            sb.Append(SafeNum(request.PortSettingRS485, 1));
            sb.Append(IPAddressParse.PanelIPSendDataPrepare(request.GateWay).IpAddressWithoutDots);
            sb.Append(IPAddressParse.PanelIPSendDataPrepare(request.LocalIpAddress).IpAddressWithoutDots);
            sb.Append(SafeNum(request.LocalTcpPort, 5));
            sb.Append(IPAddressParse.PanelIPSendDataPrepare(request.SubnetMask).IpAddressWithoutDots);
            sb.Append(IPAddressParse.PanelIPSendDataPrepare(request.RemoteIPAddress).IpAddressWithoutDots);
            // A single "0" placed between the remote address and GlobalCapacityControl. With
            // 12-character address blocks it lands on offset 77, the position ProcessAnswer does
            // not read.
            sb.Append("0");
            sb.Append(SafeNum(request.GlobalCapacityControl, 1));
            sb.Append(SafeNum(request.LocalZoneActive1, 1));
            sb.Append(request.LocalCapacityClearActive1 ? "1" : "0");
            sb.Append(SafeNum(request.LocalCapacityValue1, 4));
            sb.Append(SafeNum(request.LocalZoneActive2, 1));
            sb.Append(request.LocalCapacityClearActive2 ? "1" : "0");
            sb.Append(SafeNum(request.LocalCapacityValue2, 4));
            sb.Append(SafeNum(request.PanelModel, 1));
            sb.Append(SafeNum(request.StatusDataUpdateTime, 1));
            sb.Append(request.StatusDataUpdateActive ? "1" : "0");
            sb.Append(SafeNum(request.StatusDataUpdateType, 1));
            sb.Append(request.ButtonActive ? "1" : "0");
            sb.Append(request.PanelInputFunctionSelection ? "1" : "0");
            sb.Append(SafeNum(request.VehicleDetectorTriggerTime, 1));
            sb.Append(request.LocalAntiPassbackLocalArea1 ? "1" : "0");
            sb.Append(request.LocalAntiPassbackLocalArea2 ? "1" : "0");
            sb.Append(request.GlobalAntipassback ? "1" : "0");
            sb.Append(request.GlobalPassCountControl ? "1" : "0");
            sb.Append(request.GlobalMaxInControl ? "1" : "0");
            sb.Append(SafeNum(request.PanelGlobalAreaNo1, 2));
            sb.Append(SafeNum(request.PanelGlobalAreaNo2, 2));
            sb.Append(SafeNum(request.PanelSameTagBlockTime, 2));
            sb.Append(request.PanelSameTagBlockType ? "1" : "0");
            sb.Append(request.PanelSameTagBlockMinSecHour ? "1" : "0");
            sb.Append(request.TemporaryEntryGroupForUsersActive ? "1" : "0");
            sb.Append(SafeStr(request.PanelName, 16));
            // Reader 1
            sb.Append(request.ReaderActive1 ? "1" : "0");
            sb.Append(SafeStr(request.ReaderName1, 16));
            sb.Append(SafeNum(request.MasterRelayTime1, 2));
            // The door type is sent as "1" for true and "2" for false, so "0" is never written for
            // this field.
            sb.Append(request.ReaderDoorType1 ? "1" : "2");
            sb.Append(SafeNum(request.ReaderControlMode1, 1));
            sb.Append(SafeNum(request.ReaderModel1, 1));
            sb.Append(SafeNum(request.RelayOptions1, 1));
            sb.Append(SafeNum(request.MasterRelayNo1, 1));
            sb.Append(SafeNum(request.ButtonDetectorSelection1, 1));
            sb.Append(SafeNum(request.ReaderLocalAreaNo1, 1));
            // Reader 2
            sb.Append(request.ReaderActive2 ? "1" : "0");
            sb.Append(SafeStr(request.ReaderName2, 16));
            sb.Append(SafeNum(request.MasterRelayTime2, 2));
            sb.Append(request.ReaderDoorType2 ? "1" : "2");
            sb.Append(SafeNum(request.ReaderControlMode2, 1));
            sb.Append(SafeNum(request.ReaderModel2, 1));
            sb.Append(SafeNum(request.RelayOptions2, 1));
            sb.Append(SafeNum(request.MasterRelayNo2, 1));
            sb.Append(SafeNum(request.ButtonDetectorSelection2, 1));
            sb.Append(SafeNum(request.ReaderLocalAreaNo2, 1));
            // Reader 3
            sb.Append(request.ReaderActive3 ? "1" : "0");
            sb.Append(SafeStr(request.ReaderName3, 16));
            sb.Append(SafeNum(request.MasterRelayTime3, 2));
            sb.Append(request.ReaderDoorType3 ? "1" : "2");
            sb.Append(SafeNum(request.ReaderControlMode3, 1));
            sb.Append(SafeNum(request.ReaderModel3, 1));
            sb.Append(SafeNum(request.RelayOptions3, 1));
            sb.Append(SafeNum(request.MasterRelayNo3, 1));
            sb.Append(SafeNum(request.ButtonDetectorSelection3, 1));
            sb.Append(SafeNum(request.ReaderLocalAreaNo3, 1));
            // Reader 4
            sb.Append(request.ReaderActive4 ? "1" : "0");
            sb.Append(SafeStr(request.ReaderName4, 16));
            sb.Append(SafeNum(request.MasterRelayTime4, 2));
            sb.Append(request.ReaderDoorType4 ? "1" : "2");
            sb.Append(SafeNum(request.ReaderControlMode4, 1));
            sb.Append(SafeNum(request.ReaderModel4, 1));
            sb.Append(SafeNum(request.RelayOptions4, 1));
            sb.Append(SafeNum(request.MasterRelayNo4, 1));
            sb.Append(SafeNum(request.ButtonDetectorSelection4, 1));
            sb.Append(SafeNum(request.ReaderLocalAreaNo4, 1));
            sb.Append(SafeNum(request.FireSenseEntryActive, 1));
            sb.Append(SafeNum(request.BroadcastInCaseOfFire, 1));
            // Replacing "**\r" is how the callers switch this terminator to "**\r\n". The pattern
            // occurs only here unless a name or other text field itself contains "**\r".
            sb.Append("**\r");
            return sb.ToString();
        }

        /// <summary>
        /// Sends the settings by broadcast and also straight to one address, then waits for a reply
        /// carrying operation code "O". The send and a 2-second listen repeat while fewer than 5
        /// seconds have passed. Rounds start at about 0, 2 and 4 seconds, so because the last
        /// listen is not cut short, the call can last about 6 seconds.
        /// </summary>
        public BaseResponse SendPanelSettingsUDP(PanelSettingsRequest request, string? targetIp = null)
        {
            var response = new BaseResponse();
            // The command is built before the network check, so it is built even when no network
            // is available.
            string data = BuildSendData(request);

            if (NetworkInterface.GetIsNetworkAvailable())
            {
                lock (_udpLock)
                {
                    // The port pair matches the second discovery send for model 4 (4113 to 14011)
                    // and the first for other models (4114 to 4113).
                    int localPort = request.PanelModel == 4 ? 4113 : 4114;
                    int remotePort = request.PanelModel == 4 ? 14011 : 4113;

                    // 2060/1060 is NeoPro, which needs %DS CMD + Line Feed
                    if (request.PanelModel == 4)
                    {
                        data = data.Replace("**\r", "**\r\n");
                    }

                    // The listener and each sender bind the same local port with ReuseAddress. The
                    // reply goes to the port the command came from, and this listener picks it up.
                    using (UdpClient udpListener = new UdpClient())
                    {
                        udpListener.ExclusiveAddressUse = false;
                        udpListener.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                        udpListener.Client.Bind(new IPEndPoint(IPAddress.Any, localPort));
                        var sendData = Encoding.ASCII.GetBytes(data);

                        IPEndPoint broadcastEp = new IPEndPoint(BroadcastAddress, remotePort);
                        // targetIp, when given, replaces request.LocalIpAddress as the direct
                        // destination. IPAddress.Parse runs outside any try, so malformed text
                        // throws out of the method, and the lock statement still releases
                        // _udpLock.
                        IPEndPoint targetEp = new IPEndPoint(IPAddress.Parse(targetIp ?? request.LocalIpAddress), remotePort);

                        var end = DateTime.Now.AddSeconds(5);
                        while (end > DateTime.Now)
                        {
                            try 
                            {
                                using (var sTemp = new UdpClient()) 
                                {
                                    sTemp.ExclusiveAddressUse = false;
                                    sTemp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                                    // A new sender is bound for every round, so a socket failure
                                    // in one round does not stop later rounds.
                                    sTemp.Client.Bind(new IPEndPoint(IPAddress.Any, localPort));
                                    sTemp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                                    
                                    // Hem broadcast hem hedef IP'ye gönder
                                    sTemp.Send(sendData, sendData.Length, broadcastEp);
                                    // The direct send has its own catch, so its failure does not
                                    // undo the broadcast already sent in this round.
                                    try { sTemp.Send(sendData, sendData.Length, targetEp); } catch(Exception) { }
                                }
                            } catch (Exception) { }
                            
                            // Polls every 50 ms for 2 seconds. Datagrams without a "$DS" or "$US"
                            // marker, or without "**", are read and thrown away.
                            var innerEnd = DateTime.Now.AddSeconds(2);
                            while (DateTime.Now < innerEnd)
                            {
                                if (udpListener.Available > 0)
                                {
                                    var ep = new IPEndPoint(IPAddress.Any, 0);
                                    var buffer = udpListener.Receive(ref ep);
                                    string fullResponse = Encoding.UTF8.GetString(buffer).Replace("\0", " ");
                                    
                                    // NeoPro cihazlarından gelen "$US" başlangıçlı veya terminal yanıtlarını kabul et
                                    if (fullResponse.Contains("$DS") || fullResponse.Contains("$US"))
                                    {
                                        // Eğer **\r sonunda yoksa muhtemelen cihaz sadece bir ACK/NACK gönderdi, bekleyelim
                                        if (fullResponse.Contains("**"))
                                        {
                                            // "$DS" is preferred when both markers occur, and the
                                            // fields are read from offsets counted from that
                                            // marker.
                                            int index = fullResponse.IndexOf("$DS");
                                            if (index == -1) index = fullResponse.IndexOf("$US");
                                            fullResponse = fullResponse.Substring(index);

                                            response.PanelSerialNo = fullResponse.Substring(3, 4);
                                            response.PanelNo = Convert.ToByte(fullResponse.Substring(7, 3).TrimStart('0') == "" ? "0" : fullResponse.Substring(7, 3).TrimStart('0'));
                                            response.OperationCode = fullResponse.Substring(10, 1);

                                            // Only an operation code containing 'O' ends the call
                                            // with success. A matching reply with another code is
                                            // ignored, and waiting goes on.
                                            if (response.OperationCode.Contains('O'))
                                            {
                                                response.SuccessMessage = "İşlem Başarılı !";
                                                response.Status = true;
                                                return response;
                                            }
                                        }
                                    }
                                }
                                Thread.Sleep(50);
                            }
                        }
                        // Reached only when no reply with code 'O' arrived in any round.
                        response.ErrorMessage = "Cihaz yanıt vermedi (Timeout).";
                        response.Status = false;
                        return response;
                    }
                }
            }
            else
            {
                // Status is not assigned on this path, so it keeps the value BaseResponse starts
                // with.
                response.ErrorMessage = "Ağ bağlantısı yok!";
                return response;
            }
        }

        /// <summary>
        /// Sends the settings over TCP as one command through GetPanelData and reads the operation
        /// code at offset 10 of the reply. targetIp, when given, replaces request.LocalIpAddress
        /// for both the check and the connection.
        /// </summary>
        public BaseResponse SendPanelSettingsTCP(PanelSettingsRequest request, string? targetIp = null)
        {
            var response = new BaseResponse();
            // Only the ErrorMessage of this check is used. The connection later gets the original
            // address text, not any edited form.
            var defineIPAddressRequest = IPAddressParse.Edit(targetIp ?? request.LocalIpAddress);
            if (!string.IsNullOrEmpty(defineIPAddressRequest.ErrorMessage))
            {
                response.ErrorMessage = defineIPAddressRequest.ErrorMessage;
                response.Status = false;
                return response;
            }

            // The command starts with "%DS", so GetPanelData waits for the per-address lock
            // instead of skipping it.
            string data = BuildSendData(request);

            // 2060/1060 (Model 4) NeoPro ailesindendir, %DS CMD + LF ister
            string sendStr = request.PanelModel == 4 ? data.Replace("**\r", "**\r\n") : data;

            var getPanelDataResponse = new GetPanelDataResponse();
            // The call runs on a separate thread that is joined at once, so the caller still
            // blocks until the send ends. The Join also makes the reassigned getPanelDataResponse
            // visible here.
            var sendThread = new Thread(() =>
            {
                var baseRequest = new BaseRequest
                {
                    LocalIpAddress = targetIp ?? request.LocalIpAddress,
                    LocalTcpPort = request.LocalTcpPort,
                    PanelNo = request.PanelNo,
                    PanelSerialNo = request.PanelSerialNo
                };
                getPanelDataResponse = GetPanelData(baseRequest, sendStr, timeout: 10000);
            });
            sendThread.Start();
            sendThread.Join();

            if (string.IsNullOrEmpty(getPanelDataResponse.ErrorMessage))
            {
                // An empty ErrorMessage from GetPanelData means its success path ran, so Answer
                // contains "**". Every failure path there sets a message.
                int index = getPanelDataResponse.Answer.IndexOf("$DS");
                if (index == -1) index = getPanelDataResponse.Answer.IndexOf("$US");
                if (index != -1)
                {
                    string cleanAnswer = getPanelDataResponse.Answer.Substring(index);
                    // The length guard keeps Substring(10, 1) from throwing. A reply too short to
                    // reach offset 10 gets an empty code and counts as a failure.
                    response.OperationCode = cleanAnswer.Length > 10 ? cleanAnswer.Substring(10, 1) : "";
                    if (response.OperationCode == "O")
                    {
                        response.PanelSerialNo = cleanAnswer.Substring(3, 4);
                        // The three digits are converted as they stand, so "007" gives 7 without
                        // trimming.
                        response.PanelNo = Convert.ToByte(cleanAnswer.Substring(7, 3));
                        response.SuccessMessage = "İşlem Başarılı !";
                        response.Status = true;
                        return response;
                    }
                }
                // The raw reply is included in the error text, so the code that was returned can
                // be seen.
                response.ErrorMessage = "İşlem Başarısız ! Gelen Cevap: " + getPanelDataResponse.Answer;
                response.Status = false;
                return response;
            }
            else
            {
                response.ErrorMessage = getPanelDataResponse.ErrorMessage;
                response.Status = false;
                return response;
            }
        }

        /// <summary>
        /// Sends each command in order over one TCP connection while holding the per-address lock,
        /// so no other locked call to the same address can interleave. Each command waits up to 5
        /// seconds for a read chunk containing "**". Failures are gathered into one ErrorMessage
        /// and do not stop the loop.
        /// </summary>
        public BaseResponse SendMultipleRequest(BaseRequest baseRequest, List<string> sendDatas)
        {
            var panelLock = GetLock(baseRequest.LocalIpAddress);
            panelLock.Wait();
            try
            {
                var response = new BaseResponse();
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    // The connection is attempted only after the lock is held, so the 10-second
                    // connect wait also counts as lock hold time.
                    var panelConnection = GetPanelConnection(baseRequest, out TcpClient tcpClient);
                    if (panelConnection.PanelConnectionState)
                    {
                        // These timeouts cap blocking Write and Read calls at 10 seconds. The
                        // answer wait below is governed by its own 5-second deadline.
                        tcpClient.ReceiveTimeout = 10000;
                        tcpClient.SendTimeout = 10000;
                        NetworkStream stream = tcpClient.GetStream();

                        foreach (var sendData in sendDatas)
                        {
                            try
                            {
                                string dataToSend = sendData;
                                // Serial "FFFF" gets a line feed after "**\r". Commands ending in
                                // anything else are sent unchanged.
                                if (baseRequest.PanelSerialNo == "FFFF" && dataToSend.EndsWith("**\r"))
                                {
                                    dataToSend = dataToSend.Replace("**\r", "**\r\n");
                                }

                                byte[] sendByte = Encoding.ASCII.GetBytes(dataToSend);
                                stream.Write(sendByte, 0, sendByte.Length);
                                
                                // startTime is taken at the top of each pass and the loop test
                                // runs after the 20 ms sleep, so the last pass can start slightly
                                // before the 5-second mark.
                                DateTime endTime = DateTime.Now.AddSeconds(5);
                                DateTime startTime;
                                bool foundAnswer = false;
                                do
                                {
                                    startTime = DateTime.Now;
                                    if (tcpClient.Available > 0)
                                    {
                                        // Only data already buffered is read. Each chunk is
                                        // checked on its own and is not joined with earlier
                                        // chunks, and the reply text is not kept.
                                        sendByte = new Byte[tcpClient.Available];
                                        int numBytesRead = stream.Read(sendByte, 0, sendByte.Length);
                                        string currentAnswer = Encoding.ASCII.GetString(sendByte, 0, numBytesRead);
                                        if (currentAnswer.Contains("**"))
                                        {
                                            foundAnswer = true;
                                            break;
                                        }
                                    }
                                    Thread.Sleep(20);
                                } while (endTime > startTime);

                                if (!foundAnswer)
                                {
                                    // The message names the first three characters of the command.
                                    // A command shorter than three characters throws here and is
                                    // reported through the catch below instead.
                                    response.ErrorMessage += "Komut yanıt vermedi: " + sendData.Substring(0, 3) + "\n";
                                }
                            }
                            catch (Exception ex)
                            {
                                // A write or read failure is recorded and the next command is
                                // still attempted on the same stream.
                                response.ErrorMessage += "İletişim hatası: " + ex.Message + "\n";
                            }
                        }

                        // The command loop catches its own exceptions, so it always completes and
                        // the connection is closed on this path.
                        stream.Close();
                        tcpClient.Close();

                        // Success needs every command in the batch to have been answered with
                        // "**".
                        if (string.IsNullOrEmpty(response.ErrorMessage))
                        {
                            response.Status = true;
                            response.SuccessMessage = "İşlem Başarılı !";
                        }
                        else
                        {
                            response.Status = false;
                        }
                        return response;
                    }
                    else
                    {
                        response.ErrorMessage = panelConnection.ErrorMessage;
                        response.Status = false;
                        return response;
                    }
                }
                else
                {
                    response.ErrorMessage = "AĞ BAĞLANTISI YOK !";
                    response.Status = false;
                    return response;
                }
            }
            finally
            {
                panelLock.Release();
            }
        }

        /// <summary>
        /// Works like SendMultipleRequest but with a 2-second wait, and it returns the text of each
        /// answer that contains "**". Commands with no answer add nothing, so the list can be
        /// shorter than sendDatas and its positions need not match the commands. No network, a
        /// failed connection and every error all produce a shorter or empty list with no message.
        /// </summary>
        public List<string> SendMultipleRequestWithAnswers(BaseRequest baseRequest, List<string> sendDatas)
        {
            var responses = new List<string>();
            // Same per-address lock as the other TCP methods, held for the whole batch.
            var panelLock = GetLock(baseRequest.LocalIpAddress);
            panelLock.Wait();
            try
            {
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    var panelConnection = GetPanelConnection(baseRequest, out TcpClient tcpClient);
                    if (panelConnection.PanelConnectionState)
                    {
                        tcpClient.ReceiveTimeout = 5000;
                        tcpClient.SendTimeout = 5000;
                        NetworkStream stream = tcpClient.GetStream();
                        
                        foreach (var sendData in sendDatas)
                        {
                            try
                            {
                                string dataToSend = sendData;
                                if (baseRequest.PanelSerialNo == "FFFF" && dataToSend.EndsWith("**\r"))
                                {
                                    dataToSend = dataToSend.Replace("**\r", "**\r\n");
                                }

                                byte[] sendByte = Encoding.ASCII.GetBytes(dataToSend);
                                stream.Write(sendByte, 0, sendByte.Length);
                                
                                DateTime endTime = DateTime.Now.AddMilliseconds(2000);
                                DateTime startTime;
                                // Chunks are joined here, so a "**" that arrives split across two
                                // reads is still found.
                                StringBuilder fullAnswer = new StringBuilder();
                                do
                                {
                                    startTime = DateTime.Now;
                                    if (tcpClient.Available > 0)
                                    {
                                        sendByte = new Byte[tcpClient.Available];
                                        int numBytesRead = stream.Read(sendByte, 0, sendByte.Length);
                                        string currentAnswer = Encoding.ASCII.GetString(sendByte, 0, numBytesRead);
                                        fullAnswer.Append(currentAnswer);
                                        if (fullAnswer.ToString().Contains("**"))
                                        {
                                            responses.Add(fullAnswer.ToString());
                                            break;
                                        }
                                    }
                                    // Shorter sleep than the batch sender's 20 ms, to match the
                                    // shorter 2-second wait per command.
                                    Thread.Sleep(10);
                                } while (endTime > startTime);
                            }
                            catch (Exception) { }
                        }
                        // Every command's exceptions are swallowed inside the loop, so the loop
                        // always ends and the connection is closed here.
                        stream.Close();
                        tcpClient.Close();
                    }
                }
            }
            finally
            {
                panelLock.Release();
            }
            // The lock is released in the finally before this return, so callers get the list
            // without holding any lock.
            return responses;
        }

        /// <summary>
        /// Always returns a failed response with a fixed message and does no network work.
        /// </summary>
        public GetPanelSettingsResponse GetPanelSettings(BaseRequest request)
        {
            return new GetPanelSettingsResponse { Status = false, ErrorMessage = "Not Implemented directly. Use GetListPanelSearchAndSettings." };
        }

        /// <summary>
        /// Writes data to a stream the caller already opened and reports "OK" or "ERROR". It does
        /// not read a reply, does not use client, and takes no lock.
        /// </summary>
        public string SendDataToPanel(TcpClient client, NetworkStream stream, string data)
        {
            try
            {
                byte[] sendBytes = Encoding.ASCII.GetBytes(data);
                stream.Write(sendBytes, 0, sendBytes.Length);
                return "OK";
            }
            catch { return "ERROR"; }
        }

        /// <summary>
        /// Sends one command on a new connection and returns the first reply chunk containing "**".
        /// The per-address lock is held for the whole exchange, and the connection is closed before
        /// returning.
        /// </summary>
        public GetPanelDataResponse GetPanelData(BaseRequest request, string sendData, int timeout = 10000)
        {
            var panelLock = GetLock(request.LocalIpAddress);
            // AUTO/POLL komutlarını sadece makine başka bir işlemde değilse çalıştır (Drop)
            if (sendData.StartsWith("%CD") || sendData.StartsWith("%GR"))
            {
                // Commands starting with "%CD" or "%GR" skip at once when the address is busy and
                // return "LOCKED_SKIPPED" without connecting. This return sits before the try, so
                // a skipped call never releases a lock it did not take.
                if (!panelLock.Wait(0)) return new GetPanelDataResponse { ErrorMessage = "LOCKED_SKIPPED" };
            }
            else
            {
                // All other commands wait as long as needed for the lock.
                panelLock.Wait();
            }

            try
            {
                var response = new GetPanelDataResponse { Answer = "" };
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    // A failed connection returns its own message. In that case tcpClient is null
                    // and no close is needed.
                    var panelConnection = GetPanelConnection(request, out TcpClient tcpClient);
                    if (!panelConnection.PanelConnectionState)
                    {
                        response.ErrorMessage = panelConnection.ErrorMessage;
                        return response;
                    }

                    try
                    {
                        byte[] sendBytes = Encoding.ASCII.GetBytes(sendData);
                        NetworkStream stream = tcpClient.GetStream();
                        stream.Write(sendBytes, 0, sendBytes.Length);
                        sendBytes = new byte[1024];
                        // Up to twice the timeout can pass in total. The polling wait below can
                        // use the whole timeout, and if nothing arrived, the single Read then
                        // blocks for up to ReadTimeout more.
                        stream.ReadTimeout = timeout;
                        
                        DateTime readDeadline = DateTime.Now.AddMilliseconds(timeout);
                        // Checks every 5 ms so a reply is picked up soon after it arrives, without
                        // calling a blocking Read early.
                        while (tcpClient.Available == 0 && DateTime.Now < readDeadline)
                        {
                            Thread.Sleep(5); // Low latency check
                        }

                        // Only one Read of at most 1024 bytes is done. A longer reply, or one
                        // split across segments, is judged by this first chunk alone. A Read
                        // timeout throws and ends in the catch below, and a closed connection
                        // reads 0 bytes, giving an empty string.
                        int numBytesRead = stream.Read(sendBytes, 0, sendBytes.Length);
                        string currentAnswer = Encoding.ASCII.GetString(sendBytes, 0, numBytesRead);
                        // A chunk without "**" returns with Status false, an empty Answer and the
                        // error message set below.
                        if (currentAnswer.Contains("**"))
                        {
                            response.Answer = currentAnswer;
                            response.Status = true;
                            return response;
                        }
                    }
                    catch (Exception) { response.ErrorMessage = "İLETİŞİM HATASI !"; }
                    finally { if (tcpClient != null) tcpClient.Close(); }
                }
                // The ??= keeps the communication error set in the catch and fills in the
                // no-answer message only when none is set yet.
                response.ErrorMessage ??= "Cihaz yanıt vermedi !";
                return response;
            }
            finally
            {
                // Reached only after the lock was taken, including after the early returns inside
                // the try.
                panelLock.Release();
            }
        }
        #endregion
    }
}
