// Stand-in for the LED text panels that CrosswayLedPanel.Service drives: starts LedPanelStandIn
// with the panels named on the command line and runs until it is stopped (Ctrl+C or kill).
// Usage: mono LedPanelStandIn.exe --led AA:BB:CC:DD:EE:01:6001 [--led AA:BB:CC:DD:EE:02:6002 ...]
//        (each --led is a 17-character MAC, a colon and the TCP port; everything listens on 127.0.0.1)

namespace Stubs;

internal static class Program
{
    private static void Main(string[] args)
    {
        var boards = new List<LedBoard>();
        for (var i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] != "--led") continue;
            var cut = args[i + 1].LastIndexOf(':');
            boards.Add(new LedBoard(args[i + 1].Substring(0, cut), int.Parse(args[i + 1].Substring(cut + 1))));
        }

        if (boards.Count == 0)
        {
            Console.WriteLine("Usage: LedPanelStandIn.exe --led AA:BB:CC:DD:EE:01:6001 [--led ...]");
            return;
        }

        using (var standIn = new LedPanelStandIn(boards.ToArray()))
        {
            standIn.Start();
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
