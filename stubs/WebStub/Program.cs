// Stand-in for every web service the program talks to (blog XML-RPC and Atom endpoints and feeds,
// ping servers, the YouTube feed, and the Yahoo, Amazon, Rakuten, Dennou and Infotop shops).
// It listens on 127.0.0.1 as an HTTP proxy: the program, run with http_proxy=http://127.0.0.1:PORT,
// sends it every request, and it answers by host and path from the XML files in data/.
using System;
using System.Threading;

namespace WebStub
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8089;
            StubServer server = new StubServer(AppDomain.CurrentDomain.BaseDirectory + "data");
            server.Start(port);
            Console.WriteLine("WebStub listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
