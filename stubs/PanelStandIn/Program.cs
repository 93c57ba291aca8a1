// Stand-in for the access-control panels (a device), written from the panel library's own request
// builders and parsers; listens on 127.0.0.1 only.
//
// Usage: mono stubs/PanelStandIn/bin/Debug/net48/PanelStandIn.exe --panel <serial>:<panelNo>:<tcpPort> [--panel ...]
//   for example --panel 1234:001:5001 --panel 5678:002:5002 (serial 4 characters, panel no. up to 3 digits).
// Lines on standard input:
//   pass <serial> <reader> <userNo> [passType] [eventCode]   adds a pass event (pass type 1 entry, 2 exit;
//                                                           event code 1 normal pass) and pushes it as live data
//   pending <serial> <reader> <cardId>                      a card waits for approval (online study mode)
//   quit
// At the end of standard input it keeps serving until killed.
namespace Stubs
{
    internal static class Program
    {
        public static int Main(string[] args)
        {
            var panels = new List<PanelStandIn.Panel>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                var parts = args[i + 1].Split(':');
                if (args[i] != "--panel" || parts.Length != 3 || parts[0].Length != 4) break;
                panels.Add(new PanelStandIn.Panel(parts[0], int.Parse(parts[1]), int.Parse(parts[2])));
            }
            if (panels.Count == 0 || panels.Count * 2 != args.Length)
            {
                Console.Error.WriteLine("usage: PanelStandIn.exe --panel <serial>:<panelNo>:<tcpPort> [--panel ...]");
                return 1;
            }

            using var standIn = new PanelStandIn(panels.ToArray()) { Log = Console.WriteLine };
            standIn.Start();
            foreach (var p in panels) Console.WriteLine($"panel {p.Serial} no. {p.No:D3} on 127.0.0.1:{p.Port}");
            Console.WriteLine("UDP on 127.0.0.1:4113, 14011, 4123, 11000");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    if (w.Length >= 4 && w[0] == "pass")
                        standIn.AddPass(w[1], int.Parse(w[2]), int.Parse(w[3]), w.Length > 4 ? int.Parse(w[4]) : 1, w.Length > 5 ? int.Parse(w[5]) : 1);
                    else if (w.Length == 4 && w[0] == "pending")
                        standIn.AddPending(w[1], int.Parse(w[2]), long.Parse(w[3]));
                    else if (w.Length == 1 && w[0] == "quit")
                        return 0;
                    else if (w.Length > 0)
                        Console.WriteLine("? pass <serial> <reader> <userNo> [passType] [eventCode] | pending <serial> <reader> <cardId> | quit");
                }
                catch (Exception e) { Console.WriteLine("? " + e.Message); }
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
