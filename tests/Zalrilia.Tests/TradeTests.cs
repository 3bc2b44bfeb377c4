using System.Linq;
using Xunit;
using static Zalrilia.Tests.MemberSession;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.Tests {
    // The order windows' jobs (026, Home's quick order) through the order service call they end in (PostOrder), logged
    // in to the member business stand-in.
    public class TradeTests {
        [Theory]
        [InlineData(OrderType.Market)]
        [InlineData(OrderType.AskQuoteMarket)] // Home's quick buy
        public void OpenedOrderShowsInTheHoldings(OrderType type) {
            var t = Client<Screens>();
            int before = t.Holdings("AG0001", Direction.Buy).Length;
            Ok(t.Open("AG0001", Direction.Buy, type, 4500m));
            Assert.Equal(before + 1, t.Holdings("AG0001", Direction.Buy).Length);
            Assert.True(t.Summarised("AG0001", Direction.Buy));
        }

        [Fact]
        public void ClosedHoldingMovesToTheCloseOrders() {
            var t = Client<Screens>();
            Ok(t.Open("CU0001", Direction.Sell, OrderType.Market, 52000m));
            long holding = t.Holdings("CU0001", Direction.Sell)[0];
            Assert.True(t.CloseOpens("CU0001"));
            Ok(t.Open("CU0001", Direction.Buy, OrderType.MakeMarket, 52000m, holding));
            Assert.DoesNotContain(holding, t.Holdings("CU0001", Direction.Sell));
            Assert.True(t.Closed("CU0001"));
        }

        [Fact]
        public void StopLossProfitIsKeptOnTheHoldingAndModified() {
            var t = Client<Screens>();
            Ok(t.Open("AU0001", Direction.Buy, OrderType.Market, 380m));
            long holding = t.Holdings("AU0001", Direction.Buy).Max(), stopOrder;
            Ok(t.Open("AU0001", Direction.Sell, OrderType.StopLossProfitClose, 0m, holding, 1, 370m, 390m));
            Assert.Equal("370.00:390.00", t.Stops(holding, out stopOrder));
            Assert.Contains(stopOrder, t.LimitOrders("AU0001"));
            Ok(t.Open("AU0001", Direction.Sell, OrderType.StopLossProfitModify, 0m, stopOrder, 1, 360m, 0m));
            Assert.Equal("360.00:-", t.Stops(holding, out stopOrder));
        }

        [Fact]
        public void SummaryCloseTakesEveryHoldingOfTheGoods() {
            var t = Client<Screens>();
            Ok(t.Open("AU0001", Direction.Sell, OrderType.Market, 380m));
            Ok(t.Open("AU0001", Direction.Sell, OrderType.Market, 380m, 0, 2));
            Ok(t.Open("AU0001", Direction.Buy, OrderType.IndependentClosing, 380m, 0, Client<AccountPanel>().SummaryLot("AU0001", Direction.Sell)));
            Assert.Empty(t.Holdings("AU0001", Direction.Sell));
            Assert.True(t.Closed("AU0001"));
        }
    }
}
