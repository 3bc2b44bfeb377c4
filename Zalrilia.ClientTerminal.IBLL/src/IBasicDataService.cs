/*
 * Declares base-data loading through a given IServiceProxy: exchanges by code, the markets and
 * three goods lists for an account code, and one exchange's parameters. GetExchangesParamer
 * returns nothing, so any result can reach the caller only through the Exchange passed in.
 */
using System.Collections.Generic;
using Zalrilia.ClientTerminal.Data.Interfaces;
using Zalrilia.ClientTerminal.Data.Model;

namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 基础数据：交易所、市场、商品
    /// </summary>
    public interface IBasicDataService
    {
        List<Exchange> GetExchanges(IServiceProxy proxy, List<string> exchangeCodes);

        void GetExchangesParamer(IServiceProxy proxy, Exchange exchange);

        List<Market> GetMarkets(IServiceProxy proxy, string accountCode);

        List<GoodsParameters> GetGoods(IServiceProxy proxy, string accountCode);

        List<GoodsParameters> GetBidGoods(IServiceProxy proxy, string accountCode);

        List<GoodsParameters> GetMakeMarketGoods(IServiceProxy proxy, string accountCode);
    }
}
