// Replacement for QuickBooks Online (stand-in): serves the OAuth 1.0a routes and the v3 company API
// on 127.0.0.1 until stopped.
//   mono QuickBooksOnlineServer.exe --port 8731 --consumer-key KEY --consumer-secret SECRET [--store company.xml]
using System;
using System.Threading;

namespace QuickBooksOnlineServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8731;
            string consumerKey = null, consumerSecret = null, store = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--consumer-key": consumerKey = args[i + 1]; break;
                    case "--consumer-secret": consumerSecret = args[i + 1]; break;
                    case "--store": store = args[i + 1]; break;
                    default: Console.Error.WriteLine("Unknown option " + args[i]); return 2;
                }
            }
            if (consumerKey == null || consumerSecret == null)
            {
                Console.Error.WriteLine("Usage: QuickBooksOnlineServer --port N --consumer-key KEY --consumer-secret SECRET [--store FILE]");
                return 2;
            }
            using (var server = new Server(port, consumerKey, consumerSecret, store))
            {
                server.Start();
                Console.WriteLine("QuickBooks Online replacement listening on http://127.0.0.1:{0}/ (company {1})", port, Server.CompanyID);
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
