using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Xunit;
using Dranovan.BusinessManager.DataContract.Entity;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.DataAdapter;
using Zalrilia.Communication;
using Zalrilia.Messages;
using Zalrilia.Quote;

namespace Zalrilia.Tests {
    public class DataAdapterTests {
        /// <summary>A day quote record (181 bytes, as the quote server answers PackQuoteDays) read into the QuoteTik fields that
        /// GoodsService turns into QuoteGoods (021 ToQuoteGoodsList, which needs the goods in the base data cache).</summary>
        [Fact]
        public void DayQuoteDatagramIsReadIntoTheTickFields() {
            var stream = new MemoryStream();
            var w = new BinaryWriter(stream);
            w.Write((byte)0x39); w.Write((byte)1); w.Write(Encoding.ASCII.GetBytes("AG0001\0"));
            w.Write(0); w.Write(4400f); w.Write(0); w.Write(4410f); w.Write(4520f); w.Write(4390f); // close, open, high, low
            w.Write(0); w.Write(4500f); w.Write(3); w.Write(0L); w.Write(0L); w.Write(120L); w.Write(540000d); // time, last, volume, total
            for (int i = 0; i < 5; i++) w.Write(4499f - i);
            for (int i = 0; i < 5; i++) w.Write(10 + i);
            for (int i = 0; i < 5; i++) w.Write(4501f + i);
            for (int i = 0; i < 5; i++) w.Write(20 + i);
            w.Write(4380f); w.Write(4450f); w.Write(70L); w.Write(77L); // pre-settle, settle, pre-hold, hold
            var tik = new QuoteDatagramAdater().ConvertToQuoteTik(MessageDataResolver.ToDatagram(stream.ToArray(), new Datagram())).Single();
            var parts = new[] { QuoteTikPart.Last, QuoteTikPart.PreSettle, QuoteTikPart.HoldVolume, QuoteTikPart.BidVolume, QuoteTikPart.AskVolume5 };
            Assert.Equal("1 AG0001 4500 4380 77 10 24", tik.ExchangeCode + " " + tik.GoodsCode + " " + string.Join(" ", parts.Select(p => tik.Fields[p])));
        }

        /// <summary>Ticks read into the goods of the quote list (ConvertLocalGoods): each first bid and ask price is the price itself,
        /// and a tick's goods is listed once, however many fields it carries.</summary>
        [Fact]
        public void EachTickSetsTheFirstBidAndAskPrice() {
            var goods = new QuoteGoods("1", "AG0001", QuoteCategoryType.PreciousMetal) { GoodsParameters = new GoodsParameters() };
            var convert = typeof(QuoteDatagramAdater).GetMethod("ConvertLocalGoods", BindingFlags.NonPublic | BindingFlags.Instance);
            object changed = null;
            foreach (decimal ask in new[] { 4501m, 4502m }) {
                var tik = new QuoteTik { ExchangeCode = "1", GoodsCode = "AG0001", AtTime = DateTime.Today };
                tik.Fields[QuoteTikPart.Ask] = ask;
                tik.Fields[QuoteTikPart.Bid] = ask - 2;
                var datagram = new Datagram();
                datagram.SetData(QuoteConverter.ToBuffer(tik));
                changed = convert.Invoke(new QuoteDatagramAdater(), new object[] { datagram, new List<QuoteGoods> { goods } });
            }
            Assert.Equal("4500 4502", goods.BidPrice + " " + goods.AskPrice);
            Assert.Single((List<QuoteGoods>)changed);
        }

        /// <summary>A span of three minutes is asked for in one-minute bars, three for each bar wanted.</summary>
        [Fact]
        public void ShortSpanAsksForOneMinuteBarsForEachMinute() {
            short count;
            Assert.Equal(QuoteHistoryRequestType.Minute, new QuoteDatagramAdater().ConvertRequestType(TimeSpan.FromMinutes(3), 100, out count));
            Assert.Equal(300, count);
        }

        /// <summary>An open/close-times record (exchange, sort, then three sessions' open and close seconds) read into its rule.</summary>
        [Fact]
        public void OpenCloseTimesAreReadAfterTheSortByte() {
            var stream = new MemoryStream();
            var w = new BinaryWriter(stream);
            w.Write((byte)0x63); w.Write((byte)1); w.Write((byte)2); w.Write(3600); w.Write(7200); w.Write(0L); w.Write(0L);
            var rule = new QuoteDatagramAdater().CovertOpenCloseTimes(MessageDataResolver.ToDatagram(stream.ToArray(), new Datagram())).Single();
            var session = rule.OpenCloseTimes.Single();
            Assert.Equal("1 2 09:00 10:00", rule.ExchangeCode + " " + rule.Sort + " " + session.OpenDate.ToString("HH:mm") + " " + session.CloseDate.ToString("HH:mm"));
        }

        /// <summary>An order with a stop-loss/profit strategy, as the order query answers it, keeps the strategy's prices.</summary>
        [Fact]
        public void OrderKeepsItsStopLossProfitStrategy() {
            var order = new OrderDetail { EntrustQuantity = 2, Strategy = new Strategy { StrategyID = (int)StrategyType.EntrustStopPL,
                So = new StopOrder { SlTriggerPrice = 4400m, SpTriggerPrice = 4600m } } };
            var so = new OrderResponseAdapter().ToLocalObservableCollection(new List<OrderDetail> { order }).Single().Strategy.So;
            Assert.Equal("4400 4600", so.SlTriggerPrice + " " + so.SpTriggerPrice);
        }
    }
}
