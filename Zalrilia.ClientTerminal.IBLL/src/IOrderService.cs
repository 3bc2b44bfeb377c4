/*
 * Declares order calls: entrusting and cancelling orders, and queries of limit orders, holdings,
 * close orders, holding logs, amount logs and members. Display queries return
 * ObservableCollection; member lookups return plain lists found by login code and member code.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;

namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 委托、撤单与持仓查询
    /// </summary>
    public interface IOrderService
    {
        /// <summary>
        /// A cancel names the order by both orderId and entrustId and also carries the quantity and
        /// the goods code.
        /// </summary>
        int CancelOrder(string loginCode, string tradeCode, long orderId, long entrustId, decimal quantity, string goodsCode);

        int EntrustOrder(EntrustOrder order, string loginCode);

        ObservableCollection<AccountAmountLog> QueryTaAmountLog(bool curHistory, TradeAccount tradeAccount, DateTime startDateTime, DateTime endDateTime);

        /// <summary>
        /// buyOrSell is an int side selector; the call returns one decimal total for the given
        /// goods and side.
        /// </summary>
        decimal GetBidPLFloateSum(TradeAccount tradeAccount, string goodCode, int buyOrSell);

        ObservableCollection<CloseOrder> GetCloseOrdersByTradeAccount(TradeAccount tradeAccount);

        ObservableCollection<CompleteOrder> GetHistoryHolderLogs(TradeAccount tradeAccount, DateTime startTime, DateTime endTime);

        ObservableCollection<LimitOrder> GetHistoryOrderDetails(TradeAccount tradeAccount, DateTime startTime, DateTime endTime);

        ObservableCollection<CompleteOrder> GetHolderLogsByTradeAccount(TradeAccount tradeAccount);

        ObservableCollection<OpenOrder> GetHoldingDetialByTradeAccount(TradeAccount tradeAccount);

        ObservableCollection<HoldingSummary> GetHoldingSummarysByTradeAccount(TradeAccount tradeAccount);

        ObservableCollection<LimitOrder> GetLimitOrdersByTradeAccount(TradeAccount tradeAccount);

        List<Member> GetMember(string loginCode, string memberCode);

        List<SpecialMember> GetSpecMemCodes(string loginCode, string memberCode);
    }
}
