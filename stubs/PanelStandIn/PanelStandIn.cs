// Stand-in for the access-control panels (a device), written from the panel library's own request
// builders and parsers; listens on 127.0.0.1 only.
//
// Usage: mono stubs/PanelStandIn/bin/Debug/net48/PanelStandIn.exe --panel 1234:001:5001 [--panel 5678:002:5002 ...]
// (see Program.cs for the lines it reads on standard input). In-process:
//   using var standIn = new PanelStandIn(new PanelStandIn.Panel("1234", 1, 5001)); standIn.Start();
//
// Ports, all bound to 127.0.0.1 (UDP 4113 with SO_REUSEADDR: the library binds 0.0.0.0 there, and
// datagrams sent to 127.0.0.1 reach the more specific socket, the stand-in's):
//   TCP <port> of each panel: one command per "**\r"; each reply is one write of at most 1024 bytes.
//   UDP 4113 and 14011: search "%US" (one "$US" per panel) and settings "%DS".
//   UDP 4123: "%AA" (answered with "$AA" on 4124). UDP 11000: "%GMS" (live data to 11011).
// Replies go to 127.0.0.1 only, to the sender's port; when that port is one the stand-in holds
// (4113), its own socket steps aside for the send so the library's listener gets the datagram.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Stubs
{
    /// <summary>
    /// One or more stand-in panels. Every frame the program writes is kept as written (without
    /// "**\r") and each read is answered from it in the layout the library's parser reads.
    /// </summary>
    public class PanelStandIn : IDisposable
    {
        /// <summary>
        /// One panel and what the program wrote to it, keyed by the number the frame carries.
        /// </summary>
        public class Panel
        {
            public Panel(string serial, int no, int port)
            {
                Serial = serial;
                No = no;
                Port = port;
                Settings = DefaultSettings(serial, no, port);
            }

            public string Serial { get; }
            public int No { get; }
            public int Port { get; }
            /// <summary>The last "%DS" frame; "$US" reports it with this panel's address and port.</summary>
            public string Settings { get; set; }
            /// <summary>Set by "%DR"; the panel clock runs on from it.</summary>
            public TimeSpan ClockOffset { get; set; }
            public DateTime Clock => DateTime.Now + ClockOffset;
            /// <summary>"%NC" by user no.</summary>
            public Dictionary<int, string> Users { get; } = new();
            /// <summary>"%TN" by access group no.</summary>
            public Dictionary<int, string> AccessGroups { get; } = new();
            /// <summary>"%NG" by time zone no. ("%NR" reads it back).</summary>
            public Dictionary<int, string> TimeZones { get; } = new();
            /// <summary>"%TC" by access group calendar no.</summary>
            public Dictionary<int, string> AccessGroupCalendars { get; } = new();
            /// <summary>"%LG" by lift group no.</summary>
            public Dictionary<int, string> LiftGroups { get; } = new();
            /// <summary>"%AU" by user alarm no.</summary>
            public Dictionary<int, string> UserAlarms { get; } = new();
            /// <summary>"%ZW" by day * 100 + period.</summary>
            public Dictionary<int, string> RelayCalendar { get; } = new();
            /// <summary>Persons/vehicles inside by access group ("%MR", "%MS", "%MA").</summary>
            public Dictionary<int, int> Inside { get; } = new();
            /// <summary>Instant capacity counter by local zone ("%GW", "%GR").</summary>
            public Dictionary<int, int> Capacity { get; } = new();
            /// <summary>Pass counter by user ("%RP", "%ES", "%EP"); each pass adds one.</summary>
            public Dictionary<int, int> PassCounters { get; } = new();
            /// <summary>The last "%IW", "%LW" and relay command ("%DT", "%FO", "%FC") frames.</summary>
            public string Interlock { get; set; }
            public string EventMemorySettings { get; set; }
            public string Relays { get; set; }
            /// <summary>Set by "%MU".</summary>
            public int MaxUserNo { get; set; }
            /// <summary>Pass-event memory: the "%DD" records without "$" and "**\r".</summary>
            public List<string> Events { get; } = new();
            /// <summary>Cards waiting for "%FP" in online study mode, one slot per reader.</summary>
            public string[] PendingCards { get; } = new string[4];
            /// <summary>Every frame received, in order.</summary>
            public List<string> Received { get; } = new();
            /// <summary>Test switches, by command code ("NC"): frames of SilentTo get no reply; each
            /// reply write to SplitRepliesTo goes out in three parts (first 2 characters, middle, last 2).</summary>
            public string SilentTo { get; set; }
            public string SplitRepliesTo { get; set; }
            /// <summary>Serial and 3-digit panel number, as every reply carries them.</summary>
            public string Head => Serial + No.ToString("D3");
        }

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        // The library never binds 14011, 4123 or 11000: bound without SO_REUSEADDR, they make Start
        // fail while another stand-in runs on this machine. 4113 is shared with the library.
        private static readonly int[] UdpPorts = { 14011, 4123, 11000, 4113 };
        private readonly List<TcpListener> _listeners = new();
        private readonly List<TcpClient> _clients = new();
        private readonly List<Socket> _udp = new();
        private readonly Queue<(string Text, int Port)> _backlog = new();
        private readonly HashSet<int> _askers = new();
        private Socket _sender;
        private volatile bool _running;

        public PanelStandIn(params Panel[] panels)
        {
            Panels = panels.ToList();
        }

        public List<Panel> Panels { get; }
        /// <summary>Receives one line per frame in and reply out when set.</summary>
        public Action<string> Log { get; set; }

        public Panel this[string serial] => Panels.First(p => p.Serial == serial);

        /// <summary>Binds every port (throws if one is taken) and starts serving.</summary>
        public void Start()
        {
            _running = true;
            foreach (var panel in Panels)
            {
                var listener = new TcpListener(IPAddress.Loopback, panel.Port);
                listener.Start();
                _listeners.Add(listener);
                new Thread(() => Accept(panel, listener)) { IsBackground = true }.Start();
            }
            foreach (var port in UdpPorts) _udp.Add(BindUdp(port));
            _sender = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            _sender.Bind(new IPEndPoint(IPAddress.Loopback, 0));
            new Thread(UdpLoop) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Adds a pass event to the panel's memory (time from its clock) and pushes it as live
        /// data ("%CD") to whoever asked with "%GMS". Pass type 1 entry, 2 exit; event code 1
        /// normal pass.
        /// </summary>
        public void AddPass(string serial, int reader, int userNo, int passType = 1, int eventCode = 1)
        {
            var panel = this[serial];
            string time, card;
            lock (panel)
            {
                time = panel.Clock.ToString("ddMMyyHHmmss", Inv);
                panel.Events.Add("DD" + panel.Head + reader % 10 + passType % 10 + eventCode.ToString("D2") + userNo.ToString("D5") + time);
                panel.PassCounters[userNo] = panel.PassCounters.TryGetValue(userNo, out var count) ? count + 1 : 1;
                card = panel.Users.TryGetValue(userNo, out var user) ? user.Substring(15, 10) : "0000000000";
            }
            // InstantPassData reads a 67-character frame; LiveTracking reads its own shorter layout.
            Push(("%CD" + panel.Head + reader.ToString("D2") + eventCode.ToString("D2") + passType % 10 + userNo.ToString("D6") + card + time).PadRight(65, '0') + "**",
                "%CD" + panel.Head + reader % 10 + eventCode % 10 + passType % 10 + userNo.ToString("D5") + card + time + "**");
        }

        /// <summary>Puts a card in a reader's slot, waiting for approval ("%FA" shows it, "%FP" clears it).</summary>
        public void AddPending(string serial, int reader, long cardId)
        {
            var panel = this[serial];
            lock (panel) panel.PendingCards[(reader - 1) % 4] = cardId.ToString("D10");
        }

        public void Dispose()
        {
            _running = false;
            _listeners.ForEach(l => l.Stop());
            lock (_clients) _clients.ForEach(c => c.Close());
            lock (_udp) _udp.ForEach(s => s.Close());
            _sender?.Close();
        }

        #region TCP
        private void Accept(Panel panel, TcpListener listener)
        {
            while (_running)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                lock (_clients) _clients.Add(client);
                new Thread(() => Serve(panel, client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(Panel panel, TcpClient client)
        {
            try
            {
                var stream = client.GetStream();
                var buffer = new byte[4096];
                string pending = "";
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    pending += Encoding.ASCII.GetString(buffer, 0, read);
                    int end;
                    while ((end = pending.IndexOf("**\r", StringComparison.Ordinal)) >= 0)
                    {
                        string frame = pending.Substring(0, end);
                        pending = pending.Substring(end + 3).TrimStart('\n');
                        int start = frame.IndexOf('%');
                        if (start < 0) continue;
                        if (panel.SilentTo != null && frame.Substring(start).StartsWith("%" + panel.SilentTo)) continue;
                        // A reply of several writes ("%DD") is split on '\n'; each write is one chunk.
                        var writes = Handle(panel, frame.Substring(start)).Split('\n');
                        if (panel.SplitRepliesTo != null && frame.Substring(start).StartsWith("%" + panel.SplitRepliesTo))
                            writes = writes.SelectMany(w => new[] { w.Substring(0, 2), w.Substring(2, w.Length - 4), w.Substring(w.Length - 2) }).ToArray();
                        for (int i = 0; i < writes.Length; i++)
                        {
                            if (i > 0) Thread.Sleep(50);
                            var bytes = Encoding.ASCII.GetBytes(writes[i]);
                            stream.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                lock (_clients) _clients.Remove(client);
                client.Close();
            }
        }

        /// <summary>
        /// Answers one frame ("%XX" + serial + panel no + payload, without "**\r"). Generic
        /// acknowledgement: "$XX" + serial + panel no + 'O' at index 10; 'F' for an unknown or
        /// malformed command.
        /// </summary>
        private string Handle(Panel p, string f)
        {
            string code = f.Length >= 3 ? f.Substring(1, 2) : "??";
            string head = "$" + code + p.Head, ok = head + "O**\r", reply;
            int N(int at, int length) => int.Parse(f.Substring(at, length), Inv);
            string Stored(Dictionary<int, string> d, int key, string blank) => d.TryGetValue(key, out var s) ? s : blank;
            string Blank(int keyEnd, int length) => f.Substring(0, keyEnd).PadRight(length, '0');
            lock (p)
            {
                p.Received.Add(f);
                try
                {
                    switch (code)
                    {
                        case "US":
                            reply = "$US" + p.Head + p.Settings.Substring(10, 26) + "127000000001" + p.Port.ToString("D5") + p.Settings.Substring(53, 181) + "**\r";
                            break;
                        case "DS":
                            reply = f.Length >= 234 ? Store(() => p.Settings = f, ok) : head + "F**\r";
                            break;
                        case "DR":
                            var set = DateTime.ParseExact(f.Substring(10, 12), "ddMMyyHHmmss", Inv);
                            reply = Store(() => p.ClockOffset = set - DateTime.Now, ok);
                            break;
                        case "UR":
                            var now = p.Clock;
                            reply = head + now.ToString("ddMMyyHHmmss", Inv) + (now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)now.DayOfWeek).ToString("D2") + "**\r";
                            break;
                        case "NC": reply = Store(() => p.Users[N(10, 5)] = f, ok); break;
                        case "DC": reply = Store(() => p.Users.Remove(N(10, 5)), ok); break;
                        case "EC": reply = Store(p.Users.Clear, ok); break;
                        case "MU": reply = Store(() => p.MaxUserNo = N(10, 5), ok); break;
                        case "UC":
                            // %NC carries the calendar no. at 37-40; %UC's parser reads it at 38-41.
                            var u = Stored(p.Users, N(10, 5), Blank(15, 55));
                            reply = head + u.Substring(10, 26) + "00" + u.Substring(37, 4) + "**\r";
                            break;
                        case "TN": reply = Store(() => p.AccessGroups[N(10, 4)] = f, ok); break;
                        case "TS":
                            // Field by field from %TN's widths into the wider %TS layout.
                            var g = Stored(p.AccessGroups, N(10, 4), Blank(14, 62));
                            reply = head + g.Substring(10, 28) + g.Substring(38, 3).PadLeft(5, '0') + g.Substring(41, 2).PadLeft(3, '0') + "0"
                                + g.Substring(43, 4).PadLeft(5, '0') + g.Substring(47, 2).PadLeft(3, '0') + g.Substring(50, 8) + g.Substring(58, 4)
                                + new string('0', 26) + "**\r";
                            break;
                        case "MR": reply = head + (p.Inside.TryGetValue(N(10, 4), out var inside) ? inside : 0).ToString("D4") + "**\r"; break;
                        case "MS": reply = Store(() => p.Inside.Remove(N(10, 4)), ok); break;
                        case "MA": reply = Store(p.Inside.Clear, ok); break;
                        case "GW": reply = Store(() => p.Capacity[N(10, 2)] = N(12, 4), ok); break;
                        case "GR": reply = head + (p.Capacity.TryGetValue(N(10, 2), out var capacity) ? capacity : 0).ToString("D4") + "**\r"; break;
                        case "NG": reply = Store(() => p.TimeZones[N(10, 4)] = f, ok); break;
                        case "NR": reply = head + Stored(p.TimeZones, N(10, 4), Blank(14, 77)).Substring(10, 67) + "**\r"; break;
                        case "TC": reply = Store(() => p.AccessGroupCalendars[N(10, 4)] = f, ok); break;
                        case "LG": reply = Store(() => p.LiftGroups[N(10, 4)] = f, ok); break;
                        case "RG": reply = head + Stored(p.LiftGroups, N(10, 4), Blank(14, 46)).Substring(14, 16) + "**\r"; break;
                        case "EL": reply = Store(p.LiftGroups.Clear, ok); break;
                        case "AU": reply = Store(() => p.UserAlarms[N(10, 4)] = f, ok); break;
                        case "RU":
                            // %AU has "00000" after the door no.; %RU's reply has not.
                            var a = Stored(p.UserAlarms, N(10, 4), Blank(14, 36));
                            reply = head + a.Substring(10, 11) + a.Substring(26, 10) + "**\r";
                            break;
                        case "EU": reply = Store(p.UserAlarms.Clear, ok); break;
                        case "IW": reply = Store(() => p.Interlock = f, ok); break;
                        case "IR": reply = head + (p.Interlock ?? Blank(10, 26)).Substring(10, 16) + "**\r"; break;
                        case "LW": reply = Store(() => p.EventMemorySettings = f, ok); break;
                        case "LR": reply = head + (p.EventMemorySettings?.Substring(10, 6) ?? "111111") + "**\r"; break;
                        case "ZW": reply = Store(() => p.RelayCalendar[N(10, 1) * 100 + N(11, 2)] = f, ok); break;
                        case "ZR":
                            // The period is two digits, as in %ZW; the reply's index 10 is the operation code.
                            int period = N(11, 2);
                            var z = Stored(p.RelayCalendar, N(10, 1) * 100 + period, ("%ZW" + p.Head + f[10] + period.ToString("D2")).PadRight(38, '0'));
                            reply = head + "O" + z.Substring(11, 19) + "**\r";
                            break;
                        case "DT": case "FO": case "FC": reply = Store(() => p.Relays = f, ok); break;
                        case "RP": reply = head + Math.Min(255, p.PassCounters.TryGetValue(N(10, 5), out var passes) ? passes : 0).ToString("D3") + "000000**\r"; break;
                        case "ES": reply = Store(p.PassCounters.Clear, ok); break;
                        case "EP": reply = Store(() => p.PassCounters.Remove(N(10, 5)), ok); break;
                        case "PA": case "SA": case "AS": case "ED": reply = ok; break;
                        case "RC": reply = head + p.Events.Count.ToString("D6") + "**\r"; break;
                        case "EM": reply = Store(p.Events.Clear, ok); break;
                        case "DD":
                            // Records "$DD…**\r" in writes of at most 1024 bytes, then "$FD" alone.
                            var dump = new StringBuilder();
                            int chunk = 0;
                            foreach (var record in p.Events.Select(e => "$" + e + "**\r"))
                            {
                                if (chunk + record.Length > 1024) { dump.Append('\n'); chunk = 0; }
                                dump.Append(record);
                                chunk += record.Length;
                            }
                            reply = dump + (dump.Length > 0 ? "\n" : "") + "$FD" + p.Head + "**\r";
                            break;
                        case "FA":
                            var slots = string.Concat(p.PendingCards.Select(c => "0" + (c ?? "0000000000") + "0000"));
                            reply = head + (p.PendingCards.Any(c => c != null) ? "1" : "0") + new string('0', 32) + slots + "**\r";
                            break;
                        case "FP":
                            for (int i = 0; i < 4; i++)
                            {
                                int slot = Array.IndexOf(p.PendingCards, f.Substring(10 + 11 * i, 10));
                                if (slot >= 0) p.PendingCards[slot] = null;
                            }
                            reply = ok;
                            break;
                        default: reply = head + "F**\r"; break;
                    }
                }
                catch (Exception) { reply = head + "F**\r"; }
            }
            Log?.Invoke(p.Serial + " < " + f + "\n" + p.Serial + " > " + reply.Replace("\r", "").Replace("\n", ""));
            return reply;
        }

        private static string Store(Action write, string reply)
        {
            write();
            return reply;
        }

        /// <summary>Settings as a panel fresh from the factory might report them (model 0, 4 readers).</summary>
        private static string DefaultSettings(string serial, int no, int port)
        {
            var sb = new StringBuilder("%DS" + serial + no.ToString("D3"));
            sb.Append("0" + "0000" + "05050505" + "0" + "127000000001" + "127000000001" + port.ToString("D5") + "255255255000" + "127000000001");
            sb.Append("00" + "000000" + "000000" + "0" + "110" + "000" + "00000" + "0000" + "00" + "000");
            sb.Append(("Panel " + serial).PadRight(16));
            // Reader r: master relay r and local zone 1, as the program numbers them (1-4, 1-2).
            for (int r = 1; r <= 4; r++) sb.Append("1" + ("Reader " + r).PadRight(16) + "05" + "1" + "000" + r + "01");
            return sb.Append("00").ToString();
        }
        #endregion

        #region UDP
        private static Socket BindUdp(int port)
        {
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, port == 4113);
            socket.Bind(new IPEndPoint(IPAddress.Loopback, port));
            return socket;
        }

        private void Receive(Socket socket)
        {
            var buffer = new byte[2048];
            EndPoint from = new IPEndPoint(IPAddress.Any, 0);
            int read = socket.ReceiveFrom(buffer, ref from);
            _backlog.Enqueue((Encoding.ASCII.GetString(buffer, 0, read), ((IPEndPoint)from).Port));
        }

        private void UdpLoop()
        {
            var lastStatus = DateTime.MinValue;
            while (_running)
            {
                try
                {
                    List<Socket> ready;
                    lock (_udp) ready = new List<Socket>(_udp);
                    Socket.Select(ready, null, null, 100000);
                    lock (_udp)
                    {
                        foreach (var socket in ready) Receive(socket);
                        while (_backlog.Count > 0)
                        {
                            var (text, port) = _backlog.Dequeue();
                            OnDatagram(text, port);
                        }
                    }
                    // Status every second to whoever asked, as StatusDataUpdateTime would have it.
                    if (DateTime.Now - lastStatus > TimeSpan.FromSeconds(1))
                    {
                        lastStatus = DateTime.Now;
                        foreach (var p in Panels) PushStatus(p);
                    }
                }
                catch (Exception) when (_running) { }
                catch (Exception) { return; }
            }
        }

        private void OnDatagram(string text, int fromPort)
        {
            int end = text.IndexOf("**", StringComparison.Ordinal), start = text.IndexOf('%');
            if (end < 0 || start < 0 || start > end) return;
            string frame = text.Substring(start, end - start);
            if (!frame.StartsWith("%US") && !frame.StartsWith("%DS")) Log?.Invoke("UDP < " + frame + " from port " + fromPort);
            if (frame.StartsWith("%GMS"))
            {
                _askers.Add(fromPort);
                foreach (var p in Panels) PushStatus(p);
            }
            else if (frame.StartsWith("%AA"))
            {
                // The library binds 4124 only after sending.
                Thread.Sleep(300);
                foreach (var p in Panels) Reply(4124, "$AA" + p.Head + "O**\r");
            }
            else if (frame.StartsWith("%US"))
            {
                Thread.Sleep(100);
                foreach (var p in Panels) Reply(fromPort, Handle(p, frame));
            }
            else if (frame.StartsWith("%DS") && frame.Length > 7 && Panels.Any(p => p.Serial == frame.Substring(3, 4)))
            {
                string reply = Handle(Panels.First(p => p.Serial == frame.Substring(3, 4)), frame);
                // Lets the library's short-lived sender on the same port close first.
                Thread.Sleep(100);
                Reply(fromPort, reply);
            }
        }

        /// <summary>Sends to 127.0.0.1:port; a socket of the stand-in's own on that port steps aside.</summary>
        private void Reply(int port, string text)
        {
            var own = _udp.FirstOrDefault(s => ((IPEndPoint)s.LocalEndPoint).Port == port);
            if (own != null)
            {
                while (own.Available > 0) Receive(own);
                own.Close();
                _udp.Remove(own);
            }
            Send(port, text);
            if (own != null) _udp.Add(BindUdp(port));
        }

        private void Send(int port, string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            _sender.SendTo(bytes, new IPEndPoint(IPAddress.Loopback, port));
        }

        /// <summary>
        /// Live data: the 67-character layout to UDP 11011 (InstantPassData,
        /// DoorAndReaderStatusInformation), the LiveTracking layout to each other asking port.
        /// </summary>
        private void Push(string frame67, string liveFrame)
        {
            lock (_udp)
            {
                if (_askers.Count == 0 || !_running) return;
                Send(11011, frame67);
                foreach (var port in _askers.Where(a => a != 11011 && !UdpPorts.Contains(a))) Send(port, liveFrame);
            }
        }

        private void PushStatus(Panel p)
        {
            string active;
            lock (p) active = "" + p.Settings[128] + p.Settings[154] + p.Settings[180] + p.Settings[206];
            // DoorAndReaderStatusInformation reads '1' as true, LiveTracking reads '0' as true.
            Push(("%CMS" + p.Head + active + new string('0', 16)).PadRight(65, '0') + "**",
                "%CMS" + p.Head + active.Replace('0', 'x').Replace('1', '0').Replace('x', '1') + "0000**");
        }
        #endregion
    }
}
