using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using Zalrilia.Quote;
using Zalrilia.Quote.HistoryClient;
using Zalrilia.Quote.SqliteDal;

namespace Zalrilia.Tests {
    // 034's HistoryClient, the terminal's quote client, against the quote service stand-in started here on a free port.
    // The client takes its endpoint from the app config, so it runs in an AppDomain whose config names it.
    public class QuoteServerTests {
        [Fact]
        public void HistoryClientGetsDayBarsAndAPushedTick() {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string dir = AppDomain.CurrentDomain.BaseDirectory, config = Path.Combine(Path.GetTempPath(), "quote" + port + ".config");
            File.WriteAllText(config, "<configuration><system.serviceModel><bindings><netTcpBinding><binding name='q'><security mode='None'/></binding></netTcpBinding></bindings>"
                + "<client><endpoint name='nettcp' address='net.tcp://127.0.0.1/' binding='netTcpBinding' bindingConfiguration='q' contract='Zalrilia.Quote.IQuoteApplicationServiceDuplex'/></client></system.serviceModel></configuration>");
            var domain = AppDomain.CreateDomain("quote", null, new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = config });
            try {
                var client = (Client)domain.CreateInstanceAndUnwrap(typeof(Client).Assembly.FullName, typeof(Client).FullName);
                var result = client.Run(port, "  1AG0001");
                Assert.Equal(new[] { DateTime.Today, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-2) }, result.Item1);
                Assert.Equal("  1AG0001", result.Item2);
            } finally {
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }

        public class Client : MarshalByRefObject {
            // The host runs here too, so that no WCF thread state reaches the other tests' domain.
            public Tuple<DateTime[], string> Run(int port, string symbol) {
                var host = QuoteServer.QuoteApplicationService.Open(new QuoteServer.QuoteData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Goods.csv"), 1, 10), port);
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "DB");
                DateTime[] bars = null;
                string tik = null;
                var done = new CountdownEvent(2);
                var client = new HistoryClient("nettcp");
                client.ResponseHistoryCycle += (s, e) => { bars = e.HisCycle.hisList.Select(b => b.StartTime).ToArray(); done.Signal(); };
                client.GetQuoteTiks += (s, e) => { if (Interlocked.CompareExchange(ref tik, e.Tiks[0].Symbol, null) == null) done.Signal(); };
                client.AddServerAddr(new[] { "net.tcp://127.0.0.1:" + port });
                client.Login("demo");
                client.Subscribe(new[] { symbol });
                RetMessageCode ret;
                client.GetHistoryCycle(symbol, Cycle.Day, DateTime.MinValue, DateTime.Now, 3, out ret);
                done.Wait(20000);
                host.Abort();
                return Tuple.Create(bars, tik);
            }
        }
    }
}
