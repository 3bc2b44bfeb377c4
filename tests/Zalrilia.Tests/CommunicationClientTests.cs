using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Dranovan.BusinessManager.DataContract.Enum;
using Dranovan.BusinessManager.DataContract.Request;
using Xunit;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.Communication;
using Zalrilia.ClientTerminal.Data.Enums;
using static Zalrilia.Tests.MemberSession;

namespace Zalrilia.Tests {
    // 016's business proxy against the member business stand-in (MemberSession): each request goes out over net.tcp and
    // its answer comes back through the duplex callback to the waiting caller.
    public class CommunicationClientTests {
        [Fact]
        public void AnswersReachTheCallerThroughTheCallback() {
            Assert.Equal("800001 0 True 0", Client<Proxy>().Trade("127.0.0.1:" + Port));
        }

        /// <summary>The quote push proxy, connected to a datagram server, opens again (which closes it first) and closes.</summary>
        [Fact]
        public void TheQuotePushProxyReopensAndClosesWhileConnected() {
            int port = CommunicationTests.FreePort();
            var server = new TcpServer("127.0.0.1", port);
            server.Open();
            try {
                var proxy = new QuoteRealTimeProxy("127.0.0.1:" + port, 6);
                proxy.Open();
                Assert.True(proxy.IsOnline());
                proxy.Close();
                Assert.False(proxy.IsOnline());
            }
            finally {
                server.Close();
            }
        }

        /// <summary>Disposing the quote push proxy, as LinkerManager does before it makes a new link, ends its timeout loop.</summary>
        [Fact]
        public void DisposingTheQuotePushProxyEndsItsTimeoutLoop() {
            int port = CommunicationTests.FreePort();
            var server = new TcpServer("127.0.0.1", port);
            server.Open();
            try {
                var proxy = new QuoteRealTimeProxy("127.0.0.1:" + port, 6);
                var loop = (Task)typeof(QuoteRealTimeProxy).GetField("timeOutTask", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(proxy);
                proxy.Dispose();
                Assert.True(loop.Wait(3000), "the timeout loop still runs");
            }
            finally {
                server.Close();
            }
        }

        public class Proxy : MarshalByRefObject {
            // Login, a market order, the holding query that shows it, and a bid query: trade code, codes, the holding found.
            public string Trade(string address) {
                var proxy = (BizServiceProxy)ProxyFactory.CreateServiceProxy(ServiceProxyType.BizService, address, "demo");
                var login = proxy.Login(new LoginRequest { LoginCode = "demo", Password = "demo123" });
                var order = proxy.EntrustOrder(new EntrustOrderRequest { TradeCode = login.TradeCode, GoodsCode = "AG0001", OrderType = OrderTypeEnum.MarketMarketOpen, BuyOrSell = BuyOrSellType.Buy, EntrustQuantity = 1 });
                var holds = proxy.GetHolderDetails(new HolderDetailRequest { TradeCode = login.TradeCode });
                var bids = proxy.QueryBidOrderDetail(new QueryBidOrderDetailRequest { AccountCode = login.TradeCode });
                proxy.Dispose();
                return login.TradeCode + " " + order.ReturnCode + " " + holds.HolderDetails.Any(z => z.EntrustId == order.OrderId) + " " + bids.ReturnCode;
            }
        }
    }
}
