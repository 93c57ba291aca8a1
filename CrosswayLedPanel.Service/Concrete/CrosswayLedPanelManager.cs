/*
 * Finds LED panels on the local IPv4 networks by UDP broadcast, changes their TCP settings the
 * same way, and pushes up to four lines of text to one panel over TCP. Each broadcast goes from
 * every IPv4 unicast address of each qualifying interface to BroadcastAddress on port 12000. The
 * discovery methods then collect replies on UDP port 41453 for about ten seconds and parse each
 * reply into a PanelSearch. SendText and SendTextV2 open a new TCP connection on every call;
 * SendText sends four bracketed frames and SendTextV2 sends one combined block of keyed lines. No
 * state is kept between calls, and the configured broadcast address is parsed again each time it
 * is read.
 */
using System.Configuration;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using CrosswayLedPanel.Service.Abstract;
using CrosswayLedPanel.Service.Enums;
using CrosswayLedPanel.Service.Models;

namespace CrosswayLedPanel.Service.Concrete;

public class CrosswayLedPanelManager : ICrosswayLedPanelService
{
    /// <summary>
    /// Where the LED broadcasts go: the appSettings key BroadcastAddress (for example 127.0.0.1
    /// for the stand-in), or 255.255.255.255 without it.
    /// </summary>
    private static IPAddress BroadcastAddress => IPAddress.Parse(ConfigurationManager.AppSettings["BroadcastAddress"] ?? "255.255.255.255");

    /// <summary>
    /// Swaps each of the twelve listed Turkish letters for a plain Latin one, so "Işık" becomes
    /// "Isik". Any other non-ASCII character passes through unchanged, and a null text returns
    /// null.
    /// </summary>
    private string ReplaceTurkishCharacters(string text)
    {
        return text == null ? null : text.Replace("ç", "c")
            .Replace("ğ", "g").Replace("ı", "i")
            .Replace("ö", "o").Replace("ş", "s")
            .Replace("ü", "u").Replace("Ç", "C")
            .Replace("Ğ", "G").Replace("İ", "I")
            .Replace("Ö", "O").Replace("Ş", "S")
            .Replace("Ü", "U");
    }


    /// <summary>
    /// Returns null when no network is available; otherwise it returns the panels heard within the
    /// window, at most one per MAC address, and an empty list means no reply could be parsed. An
    /// invalid BroadcastAddress setting or a failed send is not caught here and faults the returned
    /// task.
    /// </summary>
    public async Task<List<PanelSearch>> FindLedPanelAsync()
    {
        var dtos = new List<PanelSearch>();

        if (NetworkInterface.GetIsNetworkAvailable())
        {
            // The ten-second window starts before the broadcasts, so time spent sending counts
            // against it.
            var startTime = DateTime.Now;
            var endTime = startTime.AddSeconds(10);
            // The listener is bound before any request goes out, so replies that arrive during the
            // sends are queued. Binding port 41453 throws a SocketException if another socket
            // already holds it, so the two discovery methods can't run at the same time.
            using (var udpClient = new UdpClient(41453))
            {
                var request = Encoding.ASCII.GetBytes("broadcast arama");

                foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Loopback passes here too (Mono reports it neither Up nor multicast); the index check below
                    // keeps it alone for a loopback BroadcastAddress and drops it otherwise.
                    if ((nic.OperationalStatus == OperationalStatus.Up && nic.SupportsMulticast || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback) &&
                        nic.GetIPProperties().GetIPv4Properties() != null)
                    {
                        var index = nic.GetIPProperties().GetIPv4Properties().Index;
                        // A loopback interface passes only when BroadcastAddress is a loopback
                        // address; any other interface passes only when it is not.
                        if ((NetworkInterface.LoopbackInterfaceIndex != index) != IPAddress.IsLoopback(BroadcastAddress))
                        {
                            foreach (var address in nic.GetIPProperties().UnicastAddresses)
                            {
                                if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                                {
                                    // Binding to one local address with port 0 lets the OS pick a
                                    // free port and makes the broadcast leave from that address,
                                    // so each interface is probed separately.
                                    using var client = new UdpClient(new IPEndPoint(address.Address, 0));
                                    client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                                    client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontRoute, 1);
                                    // Sends are awaited one at a time, so a failure on one address
                                    // stops all remaining probes.
                                    await client.SendAsync(request, request.Length, new IPEndPoint(BroadcastAddress, 12000));
                                }
                            }
                        }
                    }
                }

                // Polls until the window closes. Each pass sleeps 30 ms and then reads at most one
                // datagram, so a burst of replies is drained one per pass. Being a do-while, it
                // runs at least once even if the sends used up the whole window.
                do
                {
                    Thread.Sleep(30);
                    try
                    {
                        if (udpClient.Client.Available > 0)
                        {
                            IPEndPoint remote = new IPEndPoint(IPAddress.Broadcast, 41453);
                            // Receive is called only after Available has reported data, so it
                            // normally returns at once; if it does time out, the exception lands
                            // in the catch below.
                            udpClient.Client.ReceiveTimeout = 3000;
                            var data = udpClient.Receive(ref remote); // listen on port 41453
                            // Every datagram is decoded as UTF-8 and echoed to the console before
                            // it is checked.
                            var rString = Encoding.UTF8.GetString(data);
                            Console.WriteLine(rString);
                            // Only replies containing this marker are parsed; anything else is
                            // printed and dropped.
                            if (rString.Contains("ETHERNET P10 KARTI"))
                            {
                                // Each field is found as the first line containing its key and cut
                                // out at fixed offsets. The offsets assume the key starts the line
                                // and the value ends at a '\r'.
                                var arrString = rString.Split('\n');

                                // Takes the 17 characters after "MAC=", so "MAC=AA:BB:CC:DD:EE:FF"
                                // gives "AA:BB:CC:DD:EE:FF". If there is no MAC line, mac stays
                                // null.
                                string? mac = arrString.FirstOrDefault(s => s.Contains("MAC="))?.Substring(4, 17);
                                string? ip = IPAddress.Parse((arrString.FirstOrDefault(s => s.Contains("Local IP=")))?.Substring(9, arrString
                                        .FirstOrDefault(s => s.Contains("Local IP="))!
                                        .IndexOf("\r", StringComparison.Ordinal) - 9) ??
                                    string.Empty).ToString();
                                // Uses the same cut with the 11-character "Local Port=" key. If
                                // the line is missing, Convert.ToInt32 gets an empty string and
                                // throws.
                                int port = Convert.ToInt32((arrString.FirstOrDefault(s => s.Contains("Local Port=")))?.Substring(11, arrString
                                    .FirstOrDefault(s => s.Contains("Local Port=")).IndexOf("\r", StringComparison.Ordinal) - 11) ?? string.Empty);
                                // "Subnet=" and "Gateway=" are 7 and 8 characters long. Both
                                // values go through IPAddress.Parse, so one malformed address
                                // rejects the whole reply.
                                string? subnetMask = IPAddress.Parse((arrString.FirstOrDefault(s => s.Contains("Subnet=")))?.Substring(7, arrString
                                        .FirstOrDefault(s => s.Contains("Subnet="))!
                                        .IndexOf("\r", StringComparison.Ordinal) - 7) ?? string.Empty)
                                    .ToString();
                                string? defaultGateway = IPAddress.Parse((arrString.FirstOrDefault(s => s.Contains("Gateway=")))?.Substring(8, arrString
                                        .FirstOrDefault(s => s.Contains("Gateway="))!
                                        .IndexOf("\r", StringComparison.Ordinal) - 8) ?? string.Empty)
                                    .ToString();
                                // A panel heard more than once, for example through two
                                // interfaces, is kept only the first time. A null MAC also
                                // compares equal to another null, so only one reply without a MAC
                                // is kept.
                                if (!dtos.Any(x => x.MacAddress == mac))
                                {
                                    dtos.Add(new PanelSearch
                                    {
                                        MacAddress = mac,
                                        IpAddress = ip,
                                        Port = port.ToString(),
                                        SubnetMask = subnetMask,
                                        DefaultGateway = defaultGateway
                                    });
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                        // ignored unless you want your program to crash when malformed packets arrive
                    }
                    finally
                    {
                        // Updating the clock in finally counts even a failed pass towards the
                        // timeout, so bad packets can't keep the loop running.
                        startTime = DateTime.Now;
                    }
                } while (endTime > startTime);

                udpClient.Close();

                return dtos;
            }
        }
        else
        {
            return null;
        }
    }
    
    #region v2

    /// <summary>
    /// Runs the same probe and listen cycle as FindLedPanelAsync, except that every matching reply
    /// is added with no MAC check. A panel that answers more than once therefore appears more than
    /// once.
    /// </summary>
    public async Task<List<PanelSearch>> FindLedPanelV2Async()
    {
        var dtos = new List<PanelSearch>();
        var startTime = DateTime.Now;
        var endTime = startTime.AddSeconds(10);
        if (NetworkInterface.GetIsNetworkAvailable())
        {
            using (var udpClient = new UdpClient(41453))
            {
                var request = Encoding.ASCII.GetBytes("broadcast arama");

                foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Loopback passes here too (Mono reports it neither Up nor multicast); the index check below
                    // keeps it alone for a loopback BroadcastAddress and drops it otherwise.
                    if ((nic.OperationalStatus == OperationalStatus.Up && nic.SupportsMulticast || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback) &&
                        nic.GetIPProperties().GetIPv4Properties() != null)
                    {
                        var index = nic.GetIPProperties().GetIPv4Properties().Index;
                        if ((NetworkInterface.LoopbackInterfaceIndex != index) != IPAddress.IsLoopback(BroadcastAddress))
                        {
                            foreach (var address in nic.GetIPProperties().UnicastAddresses)
                            {
                                if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                                {
                                    using var client = new UdpClient(new IPEndPoint(address.Address, 0));
                                    client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                                    client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontRoute, 1);
                                    await client.SendAsync(request, request.Length, new IPEndPoint(BroadcastAddress, 12000));
                                }
                            }
                        }
                    }
                }

                do
                {
                    Thread.Sleep(30);
                    try
                    {
                        IPEndPoint remote = new IPEndPoint(IPAddress.Broadcast, 41453);
                        
                        if (udpClient.Client.Available > 0)
                        {
                            udpClient.Client.ReceiveTimeout = 3000;
                            var data = udpClient.Receive(ref remote); // listen on port 41453
                            var rString = Encoding.UTF8.GetString(data);
                            Console.WriteLine(rString);
                            if (rString.Contains("ETHERNET P10 KARTI"))
                            {
                                var arrString = rString.Split('\n');

                                string? mac = arrString.FirstOrDefault(s => s.Contains("MAC="))?.Substring(4, 17);
                                string? ip = IPAddress.Parse(arrString.FirstOrDefault(s => s.Contains("Local IP="))?.Substring(9, arrString
                                    .FirstOrDefault(s => s.Contains("Local IP="))!
                                    .IndexOf("\r", StringComparison.Ordinal) - 9) ?? string.Empty).ToString();
                                int port = Convert.ToInt32((arrString.FirstOrDefault(s => s.Contains("Local Port=")))?.Substring(11, arrString
                                    .FirstOrDefault(s => s.Contains("Local Port=")).IndexOf("\r", StringComparison.Ordinal) - 11) ?? string.Empty);
                                string? subnetMask = IPAddress.Parse((arrString.FirstOrDefault(s => s.Contains("Subnet=")))?.Substring(7, arrString
                                        .FirstOrDefault(s => s.Contains("Subnet=")).IndexOf("\r", StringComparison.Ordinal) - 7) ?? string.Empty)
                                    .ToString();
                                string? defaultGateway = IPAddress.Parse((arrString.FirstOrDefault(s => s.Contains("Gateway=")))?.Substring(8, arrString
                                        .FirstOrDefault(s => s.Contains("Gateway=")).IndexOf("\r", StringComparison.Ordinal) - 8) ?? string.Empty)
                                    .ToString();
                                dtos.Add(new PanelSearch
                                {
                                    MacAddress = mac,
                                    IpAddress = ip,
                                    Port = port.ToString(),
                                    SubnetMask = subnetMask,
                                    DefaultGateway = defaultGateway
                                });
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                        // ignored unless you want your program to crash when malformed packets arrive
                    }
                    finally
                    {
                        startTime = DateTime.Now;
                    }
                } while (endTime > startTime);

                udpClient.Close();

                return dtos;
            }
        }
        else
        {
            return null;
        }
    }

    #endregion


    /// <summary>
    /// Sends four frames over one TCP connection, tagged 11, 12, 21 and 22 in that order, with a
    /// 300 ms pause after each, so a call takes at least 1.2 s. For "Hello\r\nWorld" the frames are
    /// "&lt;11Hello&gt;\r\n", "&lt;12World&gt;\r\n", "&lt;21&gt;\r\n" and "&lt;22&gt;\r\n"; lines
    /// that are missing go out as empty frames.
    /// </summary>
    public void SendText(string ipAddress, int port, string text)
    {
        // Built before the try, so a malformed ipAddress or an out-of-range port throws to the
        // caller instead of being logged.
        var ipep = new IPEndPoint(IPAddress.Parse(ipAddress), port);
        try
        {
            using (var server = new Socket(ipep.AddressFamily, SocketType.Stream, ProtocolType.Tcp))
            {
                server.Connect(ipep);
                // Splits on "\r\n" or '\r', so "A\r\nB" and "A\rB" give the same two lines. Lines
                // after the fourth are ignored. A null text throws here and ends in the catch.
                var texts = ReplaceTurkishCharacters(text).Split(new[] { "\r\n", "\r" }, StringSplitOptions.None).ToList();
                byte[] data;
                for (var i = 0; i < 4; i++)
                {
                    switch (i)
                    {
                        case 0:
                            data = texts.Count > 0 ? Encoding.UTF8.GetBytes("<11" + texts[i].Replace("\r", "") + ">\r\n") : Encoding.UTF8.GetBytes("<11>\r\n");
                            break;
                        case 1:
                            data = texts.Count > 1 ? Encoding.UTF8.GetBytes("<12" + texts[i].Replace("\r", "") + ">\r\n") : Encoding.UTF8.GetBytes("<12>\r\n");
                            break;
                        case 2:
                            data = texts.Count > 2 ? Encoding.UTF8.GetBytes("<21" + texts[i].Replace("\r", "") + ">\r\n") : Encoding.UTF8.GetBytes("<21>\r\n");
                            break;
                        case 3:
                            if (texts.Count > 3)
                            {
                                data = Encoding.UTF8.GetBytes("<22" + texts[i].Replace("\r", "") + ">\r\n");
                            }
                            else
                            {
                                data = Encoding.UTF8.GetBytes("<22>\r\n");
                            }

                            break;
                        default:
                            data = new byte[] { };
                            break;
                    }

                    server.Send(data, SocketFlags.None);
                    Thread.Sleep(300);
                }

                // Shuts the connection down in both directions after the last frame and before the
                // using block disposes the socket.
                server.Shutdown(SocketShutdown.Both);
            }
        }
        catch (Exception e)
        {
            // Any connect or send failure ends up here. The exception itself is not printed, and
            // frames not yet sent are lost.
            Console.WriteLine($"{DateTime.Now} Led Panel Ip Address: {ipAddress} bağlantı kurulamadı!");
        }
    }

    /// <summary>
    /// Builds one payload and sends it in a single write: an optional font line, an optional
    /// alignment line, the four lines "s1=" to "s4=", then defaults for settings left at 0. With
    /// fontSize 2, horizontalAlign 0 and text "A\rB" it sends
    /// "font1\r\ns1=A\r\ns2=B\r\ns3=\r\ns4=\r\nortala\r\n".
    /// </summary>
    public void SendTextV2(string ipAddress, int port, string text, int fontSize = 0, int horizontalAlign = 0)
    {
        // As in SendText, a malformed address or port throws here, outside the try.
        var ipep = new IPEndPoint(IPAddress.Parse(ipAddress), port);
        var data = "";
        try
        {
            using (var server = new Socket(ipep.AddressFamily, SocketType.Stream, ProtocolType.Tcp))
            {
                server.Connect(ipep);
                Thread.Sleep(50);

                // A value outside 1 to 3 adds no font line. A nonzero one such as 5 also skips the
                // default added later, so no font line is sent at all.
                switch (fontSize)
                {
                    case (int)LedPanelFontSizes.Small:
                        data += "font0\r\n";
                        break;
                    case (int)LedPanelFontSizes.Medium:
                        data += "font1\r\n";
                        break;
                    case (int)LedPanelFontSizes.Large:
                        data += "font2\r\n";
                        break;
                }

                // Alignment follows the same rule: only 1 to 3 add a line here, and only 0 gets
                // the default added later.
                switch (horizontalAlign)
                {
                    case (int)LedPanelHorizontalAlignments.Left:
                        data += "sola yasla\r\n";
                        break;
                    case (int)LedPanelHorizontalAlignments.Middle:
                        data += "ortala\r\n";
                        break;
                    case (int)LedPanelHorizontalAlignments.Right:
                        data += "saga yasla\r\n";
                        break;
                }

                // Unlike SendText, the text goes out without ReplaceTurkishCharacters, UTF-8 encoded as given.
                var texts = text.Split(new[] { "\r\n", "\r" }, StringSplitOptions.None).ToList();

                // For a null text, the Split above throws after the connection is already open;
                // the exception ends in the catch and nothing is sent.
                for (var i = 0; i < 4; i++)
                {
                    switch (i)
                    {
                        case 0:
                            data += texts.Count > 0
                                ? "s1=" + texts[i].Replace("\r", "") + "\r\n"
                                : "s1=\r\n";
                            break;
                        case 1:
                            data += texts.Count > 1
                                ? "s2=" + texts[i].Replace("\r", "") + "\r\n"
                                : "s2=\r\n";
                            break;
                        case 2:
                            data += texts.Count > 2
                                ? "s3=" + texts[i].Replace("\r", "") + "\r\n"
                                : "s3=\r\n";
                            break;
                        case 3:
                            if (texts.Count > 3)
                            {
                                data += "s4=" + texts[i].Replace("\r", "") + "\r\n";
                            }
                            else
                            {
                                data += "s4=\r\n";
                            }

                            break;
                    }
                }
                
                // Appended after the four lines only where fontSize or horizontalAlign is left at 0,
                // so a requested font or alignment is not overridden.
                if (fontSize == 0) data += "font0\r\n";
                if (horizontalAlign == 0) data += "ortala\r\n";


                server.Send(Encoding.UTF8.GetBytes(data), SocketFlags.None);
                Thread.Sleep(300);


                server.Shutdown(SocketShutdown.Both);
            }
        }
        catch (Exception e)
        {
            // Logs the same fixed line as SendText, without the exception.
            Console.WriteLine($"{DateTime.Now} Led Panel Ip Address: {ipAddress} bağlantı kurulamadı!");
        }
    }

    /// <summary>
    /// The returned task ends when every send has finished and carries their exceptions. Does
    /// nothing when no network is available.
    /// </summary>
    public async Task SendSettings(SendSettingsRequest sendSettingsRequest)
    {
        if (NetworkInterface.GetIsNetworkAvailable())
        {
            var request = Encoding.ASCII.GetBytes(
                $"tcp_ayarlari@{sendSettingsRequest.MacAddress}={sendSettingsRequest.IpAddress}:{sendSettingsRequest.Port}");
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Loopback passes here too (Mono reports it neither Up nor multicast); the index check below
                // keeps it alone for a loopback BroadcastAddress and drops it otherwise.
                if ((nic.OperationalStatus == OperationalStatus.Up && nic.SupportsMulticast || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback) &&
                    nic.GetIPProperties().GetIPv4Properties() != null)
                {
                    var index = nic.GetIPProperties().GetIPv4Properties().Index;
                    if ((NetworkInterface.LoopbackInterfaceIndex != index) != IPAddress.IsLoopback(BroadcastAddress))
                    {
                        foreach (var address in nic.GetIPProperties().UnicastAddresses)
                        {
                            if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                // Uses the same per-address broadcast to port 12000 as discovery.
                                // Nothing listens for an answer, so the task shows only whether
                                // the sends themselves succeeded.
                                using var client = new UdpClient(new IPEndPoint(address.Address, 0));
                                client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                                client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontRoute, 1);
                                // Sends are awaited in turn, so the first one that fails ends the
                                // loop and faults the task.
                                await client.SendAsync(request, request.Length,
                                    new IPEndPoint(BroadcastAddress, 12000));
                            }
                        }
                    }
                }
            }
        }
    }
}
