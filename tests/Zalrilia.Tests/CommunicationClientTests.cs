using System;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Dranovan.BusinessManager.DataContract.Enum;
using Dranovan.BusinessManager.DataContract.Request;
using Xunit;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.Tests {
    // 016's business proxy against the member business stand-in: each request goes out over net.tcp and its answer comes
    // back through the duplex callback to the waiting caller. The stand-in runs in its own AppDomain on a free port; the
    // proxy runs in one whose config names the endpoint (BizConfigurationName).
    public class CommunicationClientTests {
        [Fact]
        public void AnswersReachTheCallerThroughTheCallback() {
            int port = CommunicationTests.FreePort();
            string dir = AppDomain.CurrentDomain.BaseDirectory, tmp = Path.GetTempPath() + "comm" + port;
            File.WriteAllText(tmp + "s.config", "<configuration><appSettings><add key='Port' value='" + port + "'/></appSettings></configuration>");
            File.WriteAllText(tmp + "c.config", "<configuration><appSettings><add key='BizConfigurationName' value='biz'/></appSettings><system.serviceModel><bindings><netTcpBinding><binding name='b'><security mode='None'/></binding></netTcpBinding></bindings>"
                + "<client><endpoint name='biz' address='net.tcp://127.0.0.1/' binding='netTcpBinding' bindingConfiguration='b' contract='IMemberBusiness'/></client></system.serviceModel></configuration>");
            var server = AppDomain.CreateDomain("biz", null, new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = tmp + "s.config" });
            var client = AppDomain.CreateDomain("bizc", null, new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = tmp + "c.config" });
            new Thread(() => { try { server.ExecuteAssembly(Path.Combine(dir, "MemberBusinessServer.exe")); } catch (Exception) { } }) { IsBackground = true }.Start();
            try {
                for (int i = 0; i < 100 && !Listening(port); i++) Thread.Sleep(100);
                var run = (Client)client.CreateInstanceAndUnwrap(typeof(Client).Assembly.FullName, typeof(Client).FullName);
                Assert.Equal("800001 0 1 0", run.Trade("127.0.0.1:" + port));
            } finally {
                AppDomain.Unload(client);
                AppDomain.Unload(server);
                File.Delete(tmp + "s.config");
                File.Delete(tmp + "c.config");
            }
        }

        private static bool Listening(int port) {
            try { using (new TcpClient("127.0.0.1", port)) return true; } catch (SocketException) { return false; }
        }

        public class Client : MarshalByRefObject {
            // Login, a market order, the holding query that shows it, and a bid query: trade code, codes and counts.
            public string Trade(string address) {
                // Mono finds the endpoint's contract by scanning each loaded assembly's types once; an assembly that
                // references WPF fails its scan (and is skipped from then on), so the first attempts may throw.
                BizServiceProxy proxy = null;
                for (int i = 0; proxy == null; i++) {
                    try { proxy = (BizServiceProxy)ProxyFactory.CreateServiceProxy(ServiceProxyType.BizService, address, "demo"); } catch (ReflectionTypeLoadException) when (i < 9) { }
                }
                var login = proxy.Login(new LoginRequest { LoginCode = "demo", Password = "demo123" });
                var order = proxy.EntrustOrder(new EntrustOrderRequest { TradeCode = login.TradeCode, GoodsCode = "AG0001", OrderType = OrderTypeEnum.MarketMarketOpen, BuyOrSell = BuyOrSellType.Buy, EntrustQuantity = 1 });
                var holds = proxy.GetHolderDetails(new HolderDetailRequest { TradeCode = login.TradeCode });
                var bids = proxy.QueryBidOrderDetail(new QueryBidOrderDetailRequest { AccountCode = login.TradeCode });
                proxy.Dispose();
                return login.TradeCode + " " + order.ReturnCode + " " + holds.HolderDetails.Length + " " + bids.ReturnCode;
            }
        }
    }
}
