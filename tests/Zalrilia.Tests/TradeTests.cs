using Xunit;
using static Zalrilia.Tests.MemberSession;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.Tests {
    // The order windows' jobs (026) through the order service call they end in (PostOrder), logged in to the member
    // business stand-in.
    public class TradeTests {
        [Fact]
        public void OpenedOrderShowsInTheHoldings() {
            var t = Client<Screens>();
            int before = t.Holdings("AG0001", Direction.Buy).Length;
            Ok(t.Open("AG0001", Direction.Buy, OrderType.Market, 4500m));
            Assert.Equal(before + 1, t.Holdings("AG0001", Direction.Buy).Length);
            Assert.True(t.Summarised("AG0001", Direction.Buy));
        }

        [Fact]
        public void ClosedHoldingMovesToTheCloseOrders() {
            var t = Client<Screens>();
            Ok(t.Open("CU0001", Direction.Sell, OrderType.Market, 52000m));
            long holding = t.Holdings("CU0001", Direction.Sell)[0];
            Ok(t.Open("CU0001", Direction.Buy, OrderType.IndependentClosing, 52000m, holding));
            Assert.DoesNotContain(holding, t.Holdings("CU0001", Direction.Sell));
            Assert.True(t.Closed("CU0001"));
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
