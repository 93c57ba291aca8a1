// Stand-in for the LED text panels (Ethernet P10 boards) that CrosswayLedPanel.Service drives,
// written from that library's own code (CrosswayLedPanelManager), listening only on 127.0.0.1:
// - UDP 12000: "broadcast arama" gets one reply per panel, sent to 127.0.0.1:41453 (the port the
//   library's search listens on) in the layout its parser reads (MAC, Local IP, Local Port, Subnet,
//   Gateway); "tcp_ayarlari@{MAC}={IP}:{Port}" for one of its MACs is stored and moves that panel's
//   TCP listener to the new port (still on 127.0.0.1, and the panel still reports 127.0.0.1).
// - TCP, one port per panel: the text block is read until the sender closes, kept and printed.
// Usage: mono LedPanelStandIn.exe --led AA:BB:CC:DD:EE:01:6001 [--led ...]; in a test:
//   using (var s = new LedPanelStandIn(new LedBoard("AA:BB:CC:DD:EE:01", 6001))) { s.Start(); ... }
// The program's App.config must set BroadcastAddress to 127.0.0.1.

using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Stubs;

/// <summary>
/// One LED panel of the stand-in: what it reports to the search and what it received.
/// </summary>
public class LedBoard
{
    public LedBoard(string macAddress, int port)
    {
        MacAddress = macAddress;
        Port = port;
    }

    public string MacAddress { get; }
    /// <summary>The TCP port it listens on; a settings command changes it.</summary>
    public int Port { get; internal set; }
    /// <summary>Each text block received over TCP, as sent (for example "s1=Hi\r\ns2=\r\n...").</summary>
    public List<string> Texts { get; } = new List<string>();
    /// <summary>Each settings command for this MAC, as "{IP}:{Port}".</summary>
    public List<string> Settings { get; } = new List<string>();

    internal TcpListener Listener;
}

/// <summary>
/// The LED panels of one stand-in. Start opens the sockets, Dispose closes them.
/// </summary>
public class LedPanelStandIn : IDisposable
{
    private readonly UdpClient _udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 12000));
    private volatile bool _stopped;

    public LedPanelStandIn(params LedBoard[] boards)
    {
        Boards = boards.ToList();
    }

    public List<LedBoard> Boards { get; }

    public void Start()
    {
        foreach (var board in Boards)
        {
            Listen(board);
            Console.WriteLine($"LED panel {board.MacAddress} on 127.0.0.1:{board.Port}");
        }

        new Thread(ReceiveUdp) { IsBackground = true }.Start();
    }

    /// <summary>Waits until the condition holds (checked whenever something arrives), at most timeoutMs.</summary>
    public bool WaitUntil(Func<bool> condition, int timeoutMs = 5000)
    {
        var end = DateTime.Now.AddMilliseconds(timeoutMs);
        lock (this)
        {
            while (!condition())
            {
                var left = end - DateTime.Now;
                if (left <= TimeSpan.Zero) return false;
                Monitor.Wait(this, left);
            }

            return true;
        }
    }

    public void Dispose()
    {
        _stopped = true;
        _udp.Close();
        foreach (var board in Boards) board.Listener?.Stop();
    }

    private void Listen(LedBoard board)
    {
        var listener = new TcpListener(IPAddress.Loopback, board.Port);
        listener.Start();
        board.Listener = listener;
        new Thread(() => AcceptTcp(board, listener)) { IsBackground = true }.Start();
    }

    private void AcceptTcp(LedBoard board, TcpListener listener)
    {
        while (true)
        {
            TcpClient client;
            try
            {
                client = listener.AcceptTcpClient();
            }
            catch
            {
                return; // The listener was stopped (Dispose or a new port).
            }

            try
            {
                using (client)
                using (var buffer = new MemoryStream())
                {
                    client.GetStream().CopyTo(buffer);
                    var text = Encoding.UTF8.GetString(buffer.ToArray());
                    Console.WriteLine($"LED panel {board.MacAddress} shows:");
                    foreach (var line in text.Split('\n').Where(l => l.Length > 2 && l[0] == 's' && l[2] == '='))
                        Console.WriteLine("  | " + line.Substring(3).TrimEnd('\r'));
                    Changed(() => board.Texts.Add(text));
                }
            }
            catch (IOException e)
            {
                Console.WriteLine("LED stand-in: " + e.Message);
            }
        }
    }

    private void ReceiveUdp()
    {
        while (!_stopped)
        {
            try
            {
                var remote = new IPEndPoint(IPAddress.Any, 0);
                var message = Encoding.ASCII.GetString(_udp.Receive(ref remote));
                if (message == "broadcast arama")
                {
                    foreach (var board in Boards)
                    {
                        var reply = Encoding.UTF8.GetBytes(
                            $"ETHERNET P10 KARTI\r\nMAC={board.MacAddress}\r\nLocal IP=127.0.0.1\r\nLocal Port={board.Port}\r\n" +
                            "Subnet=255.0.0.0\r\nGateway=127.0.0.1\r\n");
                        _udp.Send(reply, reply.Length, new IPEndPoint(IPAddress.Loopback, 41453));
                    }

                    Console.WriteLine($"Search from {remote}: answered for {Boards.Count} panel(s)");
                }
                else if (message.StartsWith("tcp_ayarlari@"))
                {
                    // tcp_ayarlari@AA:BB:CC:DD:EE:01=127.0.0.1:6002
                    var body = message.Substring("tcp_ayarlari@".Length);
                    var board = Boards.FirstOrDefault(b => b.MacAddress == body.Split('=')[0]);
                    if (board == null) continue;
                    var setting = body.Substring(body.IndexOf('=') + 1);
                    var port = int.Parse(setting.Substring(setting.LastIndexOf(':') + 1));
                    Console.WriteLine($"LED panel {board.MacAddress} takes settings {setting}");
                    if (port != board.Port)
                    {
                        board.Listener.Stop();
                        board.Port = port;
                        Listen(board);
                    }

                    Changed(() => board.Settings.Add(setting));
                }
            }
            catch (Exception e) when (!_stopped)
            {
                Console.WriteLine("LED stand-in: " + e.Message);
            }
            catch
            {
                return;
            }
        }
    }

    private void Changed(Action change)
    {
        lock (this)
        {
            change();
            Monitor.PulseAll(this);
        }
    }
}
