/*
 * Turns goods-sort ids, given as strings naming GoodsSort members, into display names and quote
 * categories. Both methods parse the id with Enum.Parse without ignoring case, so an unknown name
 * or a null id throws instead of falling back. GetSortNameBySortId maps the parsed member to a
 * localized resource string. GetQuoteCategoryBySorts takes a comma-separated list and groups its
 * first member into stock, futures or forex. The two methods share no state and can be called in
 * any order.
 */
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Infrastructure.Enums;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.Infrastructure.EntityHelpers
{
    /// <summary>
    /// 分类帮助类
    /// </summary>
    public static class GoodsSortHelper
    {
        /// <summary>
        /// 根据分类Id得到分类名
        /// </summary>
        /// <param name="sortId"></param>
        /// <returns></returns>
        public static string GetSortNameBySortId(string sortId)
        {
            // Starts empty, so a parsed member with no case below comes back as an empty string
            // rather than a name; this covers CrossProfit and any undefined numeric value.
            string retStr = string.Empty;
            // Enum.Parse accepts either a member name or its numeric value as text, so both select
            // the same member; a name that is not in the enum throws ArgumentException.
            var sort = (GoodsSort)System.Enum.Parse(typeof(GoodsSort), sortId);
            switch (sort)
            {
                case GoodsSort.AShares:
                    retStr = Zalrilia_Resource.Infrastructure_AShares;
                    break;
                case GoodsSort.AgriculturalProducts:
                    retStr = Zalrilia_Resource.Infrastructure_AgriclutureProduct;
                    break;
                case GoodsSort.BearCard:
                    retStr = Zalrilia_Resource.Infrastructure_Bear;
                    break;
                case GoodsSort.BShares:
                    retStr = Zalrilia_Resource.Infrastructure_BShares;
                    break;
                case GoodsSort.CattleCard:
                    retStr = Zalrilia_Resource.Infrastructure_Bull;
                    break;
                case GoodsSort.ClosedFunds:
                    retStr = Zalrilia_Resource.Infrastructure_closefund;
                    break;
                case GoodsSort.ConvertibleBonds:
                    retStr = Zalrilia_Resource.Infrastructure_ConvertibleBonds;
                    break;
                case GoodsSort.CorporateBonds:
                    retStr = Zalrilia_Resource.Infrastructure_CorporateBonds;
                    break;
                case GoodsSort.CrossCurrency:
                    retStr = Zalrilia_Resource.Infrastructure_CrossCurrency;
                    break;
                case GoodsSort.DirectCurrency:
                    retStr = Zalrilia_Resource.Infrastructure_DirectCurrency;
                    break;
                case GoodsSort.DomesticWarrants:
                    retStr = Zalrilia_Resource.Infrastructure_DomesticWarrants;
                    break;
                case GoodsSort.EnergyAndChemicalIndustry:
                    retStr = Zalrilia_Resource.Infrastructure_EnergyAndChemIndustry;
                    break;
                case GoodsSort.EquityWarrants:
                    retStr = Zalrilia_Resource.Infrastructure_EquityWarrants;
                    break;
                // ETF and LOF are returned as fixed text and are not looked up in the localized
                // resources, so they read the same in every language.
                case GoodsSort.ETF:
                    retStr = "ETF";
                    break;
                case GoodsSort.ForexFutures:
                    retStr = Zalrilia_Resource.Infrastructure_ForexFutures;
                    break;
                case GoodsSort.ForexIndex:
                    retStr = Zalrilia_Resource.Infrastructure_ForexIndex;
                    break;
                case GoodsSort.FutureIndex:
                    retStr = Zalrilia_Resource.Infrastructure_FutureIndex;
                    break;
                case GoodsSort.GeneralIndex:
                    retStr = Zalrilia_Resource.Infrastructure_GeneralIndex;
                    break;
                case GoodsSort.GoldFutures:
                    retStr = Zalrilia_Resource.Infrastructure_GoldFutures;
                    break;
                case GoodsSort.GoldSpot:
                    retStr = Zalrilia_Resource.Infrastructure_GoldSpot;
                    break;
                case GoodsSort.HongKongBonds:
                    retStr = Zalrilia_Resource.Infrastructure_HongKongBonds;
                    break;
                case GoodsSort.HongKongDerivativeWarrants:
                    retStr = Zalrilia_Resource.Infrastructure_HongKongDerivativeWarrants;
                    break;
                case GoodsSort.HongKongFunds:
                    retStr = Zalrilia_Resource.Infrastructure_HongKongFunds;
                    break;
                case GoodsSort.HongKongGem:
                    retStr = Zalrilia_Resource.Infrastructure_HongKongGem;
                    break;
                case GoodsSort.HongKongMainBoard: 
                    retStr = Zalrilia_Resource.Infrastructure_HongKongMainBoard;
                    break;
                case GoodsSort.ImportantIndex: 
                    retStr = Zalrilia_Resource.Infrastructure_ImportantIndex;
                    break;
                case GoodsSort.IndexOptions:
                    retStr = Zalrilia_Resource.Infrastructure_IndexOptions;
                    break;
                case GoodsSort.IndirectCurrency: 
                    retStr = Zalrilia_Resource.Infrastructure_IndirectCurrency;
                    break;
                case GoodsSort.LocalBonds: 
                    retStr = Zalrilia_Resource.Infrastructure_LocalBonds;
                    break;
                case GoodsSort.LOF: 
                    retStr = "LOF";
                    break;
                case GoodsSort.Metals: 
                    retStr = Zalrilia_Resource.Infrastructure_Metals;
                    break;
                case GoodsSort.Repurchase: 
                    retStr = Zalrilia_Resource.Infrastructure_Repurchase;
                    break;
                case GoodsSort.RmbForex: 
                    retStr = Zalrilia_Resource.Infrastructure_RmbForex;
                    break;
                case GoodsSort.SmallPlates: 
                    retStr = Zalrilia_Resource.Infrastructure_SmallPlates;
                    break;
                case GoodsSort.StockFutures: 
                    retStr = Zalrilia_Resource.Infrastructure_StockFutures;
                    break;
                case GoodsSort.StockIndexFutures: 
                    retStr = Zalrilia_Resource.Infrastructure_StockIndexFutures;
                    break;
                case GoodsSort.StockOptions: 
                    retStr = Zalrilia_Resource.Infrastructure_StockOptions;
                    break;
                case GoodsSort.SzseGem: 
                    retStr = Zalrilia_Resource.Infrastructure_SzseGem;
                    break;
                case GoodsSort.Treasury: 
                    retStr = Zalrilia_Resource.Infrastructure_Treasury;
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// 根据分类Id列表得到行情类型
        /// </summary>
        /// <param name="sortIds"></param>
        /// <returns></returns>
        public static QuoteCategoryType GetQuoteCategoryBySorts(string sortIds)
        {
            // Only the first entry of the list is used and later ids are never parsed; for
            // "Metals,AShares" the result is Futures.
            string[] strArray=sortIds.Split(',');
            if (strArray.Length==0) return QuoteCategoryType.Undefined;
            // Follows the same parsing rules as GetSortNameBySortId, so an empty or unknown first
            // entry throws.
            var sort = (GoodsSort)System.Enum.Parse(typeof(GoodsSort), strArray[0]);

            switch (sort)
            {
                // Share boards, including the Hong Kong boards and the bull and bear cards, are
                // shown as stock quotes.
                case GoodsSort.AShares:
                case GoodsSort.BShares:
                case GoodsSort.SmallPlates:
                case GoodsSort.HongKongMainBoard:
                case GoodsSort.HongKongGem:
                case GoodsSort.CattleCard:
                case GoodsSort.BearCard:
                case GoodsSort.SzseGem:
                    return QuoteCategoryType.Stock;
                // The commodity groups, stock-index futures, the futures index and gold futures
                // all share the futures quote view.
                case GoodsSort.Metals:
                case GoodsSort.EnergyAndChemicalIndustry:
                case GoodsSort.AgriculturalProducts:
                case GoodsSort.StockIndexFutures:
                case GoodsSort.FutureIndex:
                case GoodsSort.GoldFutures:
                    return QuoteCategoryType.Futures;
                // Forex futures, the direct, indirect and cross currency groups, the forex index
                // and RMB forex are all treated as forex.
                case GoodsSort.ForexFutures:
                case GoodsSort.DirectCurrency:
                case GoodsSort.IndirectCurrency:
                case GoodsSort.CrossCurrency:
                case GoodsSort.ForexIndex:
                case GoodsSort.RmbForex:
                    return QuoteCategoryType.Forex;
                // Gold spot and CrossProfit are named here but give the same Undefined result as
                // the default branch.
                case GoodsSort.GoldSpot:
                case GoodsSort.CrossProfit:
                    return QuoteCategoryType.Undefined;
                // Every other member has no quote category; this includes bonds, funds, ETF, LOF,
                // warrants, options, the general and important indexes, repurchase and
                // StockFutures.
                default:
                    return QuoteCategoryType.Undefined;
            }
        }
    }
}
