// Stand-in for the quant server (not the real service): starts it by hand.
//   dotnet run --project stubs/QuantServer [-- <address>]
// The address defaults to the one the client queries (ipc:///yy/quant.ipc). Stops on Ctrl+C.
using System;
using System.Threading;

namespace QuantServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            using (var server = new QuantResultServer())
            using (var stop = new ManualResetEventSlim(false))
            {
                if (args.Length > 0) server.Start(args[0]); else server.Start();
                Console.WriteLine("quant server stand-in on " + (args.Length > 0 ? args[0] : LANBENOR.QuantCore.CommunicationContext.QUERY_SERVER_NAME));
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.Wait();
            }
            return 0;
        }
    }
}
