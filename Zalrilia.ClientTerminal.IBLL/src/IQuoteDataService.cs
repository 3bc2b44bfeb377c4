/*
 * Declares reads of historical data for a goods: bars for a cycle, SubPenData over an open/close
 * time window, and trading time rules for a list of goods.
 */
using System;
using System.Collections.Generic;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data.Interfaces;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Analysis;
using Zalrilia.ClientTerminal.Data.Quote;

namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 历史行情、分笔与交易时间
    /// </summary>
    public interface IQuoteDataService
    {
        /// <summary>
        /// count is typed short, so at most 32767 items can be requested.
        /// </summary>
        List<IBarDataPoint> GetHisoryCycle(QuoteGoods goods, CycleType cycle, DateTime startTime, DateTime endtime, short count);

        List<SubPenData> GetHistoryPenData(QuoteGoods goods, DateTime openTime, DateTime closeTime, short count);

        List<SubPenData> GetHistoryTikFromServer(QuoteGoods goods, DateTime openTime, DateTime closeTime, short count);

        List<TradeDateRules> QueryTradeTime(List<QuoteGoods> quoteGoodses);
    }
}
