/*
 * Declares sale queries for a trade account: subscription applications within a date range, sale
 * goods filtered by goods code and market, and strategic investors.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Sale;

namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 认购与挂牌
    /// </summary>
    public interface ISaleService
    {
        List<SaleApply> QuerySaleApplyRpt(TradeAccount tradeAccount, DateTime startDate, DateTime endDate);

        ObservableCollection<SaleGoods> QueryAccountSaleGoodsRpt(TradeAccount tradeAccount, string goodCode, int MarketId);

        List<StrategicInvestor> QueryStrategicInvestor(TradeAccount tradeAccount);
    }
}
