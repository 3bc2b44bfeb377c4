/*
 * Checks client data models: the quote key and id of Goods, a menu value's kind from its
 * attribute, a history record laid over packed bytes, a funds account's float change reaching its
 * trade account, and a quote clone's book surviving a clear of the original.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Xunit;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Quote;

namespace Zalrilia.Tests
{
    public class DataTests
    {
        [Fact]
        public void GoodsSymbolIsTheQuoteKeyAndItsId()
        {
            var goods = new Goods("1", "AG0001");
            // The exchange code is left-padded to three characters, so "1" and "  1" give the same
            // Symbol and Id.
            Assert.Equal("  1AG0001", goods.Symbol);
            Assert.Equal(new Goods("  1", "AG0001").Id, goods.Id);
        }

        [Fact]
        public void TradeMenuKindComesFromItsAttribute()
        {
            Assert.Equal(2, TradeTreeMenu.Open.GetKind());
            Assert.Equal(0, TradeTreeMenu.QuoteList.GetKind());
        }

        [Fact]
        public void HistoryRecordIsReadFromPackedBytes()
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            // Five ints then two doubles, in the order HisQuoteRep's fields must be laid out:
            // lClose is the fifth int and dCash the second double.
            foreach (int v in new[] { 60, 45215, 45300, 45100, 45230 }) writer.Write(v);
            writer.Write(12.0);
            writer.Write(5427.6);
            var rep = (HistoryDataStruct.HisQuoteRep)HistoryDataStruct.BytesToStruct(stream.ToArray(), typeof(HistoryDataStruct.HisQuoteRep));
            Assert.Equal(45230, rep.lClose);
            Assert.Equal(5427.6, rep.dCash);
        }

        [Fact]
        public void FloatPLOfAFundsAccountRefreshesItsTradeAccountsUsageRate()
        {
            var trade = new TradeAccount();
            var funds = new FundsAccount(false) { TradeAccount = trade };
            // funds sits second in the list, so the usage-rate notice must come from a change on
            // any account of the list, not only the first.
            trade.FundsAccounts = new ObservableCollection<FundsAccount> { new FundsAccount(false) { TradeAccount = trade }, funds };
            var raised = new List<string>();
            trade.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            funds.FloatPL = 50m;
            Assert.Contains("FundsUsageRate", raised);
        }

        [Fact]
        public void ClonedQuoteKeepsItsOwnBookWhenTheOriginalIsCleared()
        {
            var goods = new QuoteGoods("1", "AG0001", QuoteCategoryType.PreciousMetal);
            goods.BidList[0].Price = 4499m;
            goods.AskList[0].Price = 4501m;
            var copy = (QuoteGoods)goods.Clone();
            goods.ClearQuote();
            Assert.Equal("4499 4501", copy.BidList[0].Price + " " + copy.AskList[0].Price);
        }
    }
}
