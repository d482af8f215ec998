// Stand-in for the market-data server (not the real service): starts it by hand.
//   dotnet run --project stubs/MarketServer -- <dataFolder> <port>
// Port 0 (or none) picks a free port; the chosen one is printed. Stops on Ctrl+C.
using System;
using System.Globalization;
using System.Threading;

namespace MarketServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: MarketServer <dataFolder> [port]");
                return 2;
            }
            int port = args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : 0;
            using (var server = new MarketDataServer(args[0], port))
            using (var stop = new ManualResetEventSlim(false))
            {
                server.Start();
                Console.WriteLine("market-data stand-in on 127.0.0.1:" + server.Port + ", data " + server.Data.Folder);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.Wait();
            }
            return 0;
        }
    }
}
