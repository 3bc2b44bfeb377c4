/*
 * Declares goods and exchange lookups used by the quote views. It also has void calls that take
 * goods lists and update them from day quotes, delivery prices and name colors.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;

namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 商品信息
    /// </summary>
    public interface IGoodsService
    {
        ObservableCollection<TreeViewEntity> GetExchangeTree();

        Dictionary<int, string> GetExchanges();

        ObservableCollection<QuoteGoods> GetGoodsInfoList(MenuCommandType commandType, string additionalInfo);

        ObservableCollection<QuoteGoods> GetGoodsInfoListByExchangeId(int exchangeId);

        /// <summary>
        /// Searches goods by a key string; topCount limits how many matches are wanted.
        /// </summary>
        ObservableCollection<QuoteGoods> GetGoodsclCollectionByKey(string keyVaule, int topCount);

        QuoteGoods GetQuoteGoodsByCode(string goodsCode);

        void MarketOpenUpdateDayQuote(string[] goodsCodes);

        /// <summary>
        /// Returns one decimal and writes a second value back through the ref parameter
        /// intStepValue.
        /// </summary>
        decimal QueryMarketGoodsArgues(string sGoodCode, ref decimal intStepValue);

        List<ParameterRule> QueryParameterRule(int ContRightCode, string goodsCode, MarketType marketType, string loginCode);

        void UpdateDeliveryPrice(List<QuoteGoods> goodses, TradeAccount account);

        void UpdateFromDayQuote(List<QuoteGoods> goodsList);

        void UpdateNameColor(List<QuoteGoods> goodsList);
    }
}
