// Stand-in, not the real service: starts the loopback HTTP stand-in by hand.
//   dotnet run --project stubs/HttpServer -- <dataFolder> <port> [socketPort]
// socketPort (optional): where the market-data stand-in listens, given to every socket role of the
// list. Then point the client's settings RealmNameUrl, ReleaseServerUrl and UpdateServerHost (the
// program's and the launcher's) at the printed addresses.
using System;
using System.Threading;

namespace HttpServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: HttpServer <dataFolder> [port] [socketPort]");
                return 2;
            }
            using (var server = new StandInServer(args[0], args.Length > 1 ? int.Parse(args[1]) : 0))
            {
                if (args.Length > 2) server.SocketPort = int.Parse(args[2]);
                server.Start();
                Console.WriteLine("HTTP stand-in on " + server.BaseUrl + " serving " + server.DataFolder);
                Console.WriteLine("RealmNameUrl=" + server.RealmNameUrl);
                Console.WriteLine("ReleaseServerUrl=" + server.ReleaseUrl);
                Console.WriteLine("UpdateServerHost=" + server.UpdateServerHost);
                Console.WriteLine("Ctrl+C stops it.");
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.Wait();
            }
            return 0;
        }
    }
}
