// Stand-in for the terminal's quote servers: starts the WCF history service (QuoteApplicationService) and the
// raw TCP datagram quote server (QuoteTcpServer) on 127.0.0.1 at the ports named in App.config (WcfPort,
// TcpPort), both serving the goods of GoodsFile with prices computed from Seed, and serves until stopped.
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace QuoteServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var settings = ConfigurationManager.AppSettings;
            var data = new QuoteData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings["GoodsFile"]), int.Parse(settings["Seed"]), int.Parse(settings["HistoryDays"]));
            int wcfPort = int.Parse(settings["WcfPort"]), tcpPort = int.Parse(settings["TcpPort"]);
            QuoteApplicationService.Open(data, wcfPort);
            new QuoteTcpServer(data, tcpPort).Start();
            Console.WriteLine("Quote history service on net.tcp://127.0.0.1:{0}/, datagram quote server on 127.0.0.1:{1}, {2} goods", wcfPort, tcpPort, data.Goods.Count);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
