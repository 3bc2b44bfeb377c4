/*
 * Tests order placing, holdings and closing for several goods through the Screens client, and in
 * one test through the AccountPanel client. Most tests count a goods' holdings in one direction
 * before and after an order. Others open a position and then close it by its holding id, checking
 * where it ends up afterwards. Window tests compare the colon-joined string the open window
 * reports against the expected value in each InlineData row.
 */
using System.Linq;
using Xunit;
using static Zalrilia.Tests.MemberSession;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.Tests {
    // The order windows' jobs (026, Home's quick order) through their PostOrder, or the order service call it ends in where
    // the window needs WPF, logged in to the member business stand-in.
    public class TradeTests {
        [Theory]
        [InlineData("AG0001", "False:Market:1:1:100:0")]         // market-making goods: a market order
        [InlineData("PT0001", "True:MarketOpenOrder:1:1:100:0")] // bid goods: the book, a market open
        public void OpenWindowStartsAtTheRulesMinimumLotAndItsOrderShowsInTheHoldings(string goods, string window) {
            var t = Client<Screens>();
            // Holdings returns holding ids, so the count before and after shows that the open
            // added exactly one.
            int before = t.Holdings(goods, Direction.Buy).Length;
            Assert.Equal(window, t.OpenWindow(goods));
            Assert.Equal(before + 1, t.Holdings(goods, Direction.Buy).Length);
            Assert.True(t.Summarised(goods, Direction.Buy));
        }

        [Theory]
        [InlineData(OrderType.MarketOpenOrder, 0, "BidMarketOpen")] // dealt at the quote
        [InlineData(OrderType.LimitOpenOrder, 100, "BidOrderOpen")] // waits below the ask
        public void BidGoodsOpensGoOutAsTheBidOpenCodes(OrderType type, int price, string sent) {
            // The same goods and window send different order codes depending on the chosen order
            // type.
            Assert.Equal(sent, Client<Screens>().OpenWindowSends("PT0001", type, price));
        }

        [Fact]
        public void OpenFreezesTheMarginPerLotTheOpenWindowShows() {
            var margins = Client<Screens>().OpenWindowMargin("AU0001", 380m);
            // The margin per lot the window shows must equal what the open actually freezes at
            // price 380.
            Assert.Equal(margins[0], margins[1]);
        }

        [Fact]
        public void HomeQuickBuyIsDealtAtTheRulesMinimumLot() {
            var t = Client<Screens>();
            int before = t.Holdings("AG0001", Direction.Buy).Length;
            Assert.Equal("1:InValid:0", t.QuickBuy("AG0001"));
            Assert.Equal(before + 1, t.Holdings("AG0001", Direction.Buy).Length);
        }

        [Theory]
        [InlineData("CU0001", OrderType.Market, 52000, OrderType.MakeMarket)]        // 平仓: a market close
        [InlineData("PT0001", OrderType.MarketOpenOrder, 210, OrderType.ReverseClose)] // bid goods
        public void ClosedHoldingMovesToTheCloseOrders(string goods, OrderType open, int price, OrderType close) {
            var t = Client<Screens>();
            Ok(t.Open(goods, Direction.Sell, open, price));
            // This id is passed to the close below, which must remove exactly this holding.
            long holding = t.Holdings(goods, Direction.Sell)[0];
            Assert.True(t.CloseOpens(goods));
            Ok(t.Open(goods, Direction.Buy, close, price, holding));
            Assert.DoesNotContain(holding, t.Holdings(goods, Direction.Sell));
            Assert.True(t.Closed(goods));
        }

        [Fact]
        public void StopLossProfitIsKeptOnTheHoldingAndModified() {
            var t = Client<Screens>();
            Ok(t.Open("AU0001", Direction.Buy, OrderType.Market, 380m));
            // Max takes the largest id among any AU0001 buy holdings; stopOrder receives the stop
            // order id that Stops returns.
            long holding = t.Holdings("AU0001", Direction.Buy).Max(), stopOrder;
            // Sets 370 and 390 on the holding for one lot, which Stops reads back as
            // "370.00:390.00".
            Ok(t.Open("AU0001", Direction.Sell, OrderType.StopLossProfitClose, 0m, holding, 1, 370m, 390m));
            Assert.Equal("370.00:390.00", t.Stops(holding, out stopOrder));
            Assert.Contains(stopOrder, t.LimitOrders("AU0001"));
            // The modify targets the stop order, not the holding; the 0 second price clears it,
            // shown as "-".
            Ok(t.Open("AU0001", Direction.Sell, OrderType.StopLossProfitModify, 0m, stopOrder, 1, 360m, 0m));
            Assert.Equal("360.00:-", t.Stops(holding, out stopOrder));
            Assert.Equal(new[] { true, false }, t.CancelStops(holding)); // 取消止盈止损 offered, then not
            Assert.Equal("-:-", t.Stops(holding, out stopOrder));
        }

        [Fact]
        public void SummaryCloseTakesEveryHoldingOfTheGoods() {
            var t = Client<Screens>();
            Ok(t.Open("AU0001", Direction.Sell, OrderType.Market, 380m));
            // Zero for the holding id with two lots makes a second, separate sell holding.
            Ok(t.Open("AU0001", Direction.Sell, OrderType.Market, 380m, 0, 2));
            // SummaryLot totals the sell lots of both opens, so one buy of that size closes every
            // holding.
            Ok(t.Open("AU0001", Direction.Buy, OrderType.MakeMarket, 380m, 0, Client<AccountPanel>().SummaryLot("AU0001", Direction.Sell)));
            Assert.Empty(t.Holdings("AU0001", Direction.Sell));
            Assert.True(t.Closed("AU0001"));
        }
    }
}
