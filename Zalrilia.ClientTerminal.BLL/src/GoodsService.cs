/*
 * Serves exchange and trading-goods data to the client by reading the shared exchange and goods
 * caches in CacheManager, and refreshes quote figures on the cached QuoteGoods objects in place.
 * Lookups filter or match those caches and wrap the results in an ObservableCollection, a
 * dictionary or a tree; most of them return null when the cache is null or empty. Day quotes come
 * through whichever quote proxy ApplicationParameter.QuotationProxy selects. Value 0 calls
 * QuoteComponentProxy synchronously and adds the trader's pip offsets to ask and bid. Value 1
 * sends a datagram through QuoteRealTimeProxy and waits for the reply. Last settlement, delivery
 * price, parameter rules and price-change arguments come from the business service proxy for a
 * login code, and the updates and ShowIndex numbering made here land on the very objects the cache
 * holds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.DataAdapter;
using Zalrilia.ClientTerminal.Infrastructure;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.EntityHelpers;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.Communication;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.Quote;
using Dranovan.BusinessManager.DataContract.Entity;
using Dranovan.BusinessManager.DataContract.Request;
using Dranovan.BusinessManager.DataContract.Response;

namespace Zalrilia.ClientTerminal.BLL
{
    /// <summary>
    /// Holds no fields of its own; each call reads CacheManager afresh, so results reflect whatever
    /// the caches contain at that moment.
    /// </summary>
    public class GoodsService : IGoodsService
    {
        #region 交易商品相关

        /// <summary>
        /// 获取交易所列表
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> GetExchanges()
        {
            var exchanges = CacheManager.CacheExchanges;
            // A null or empty exchange cache yields null rather than an empty dictionary, so
            // callers must check for null.
            if (exchanges == null || !exchanges.Any())
            {
                return null;
            }

            var returnValue = new Dictionary<int, string>();
            var exchangeDic= new Dictionary<int, string>();
            // The cache may list one exchange id more than once; only the first name seen for each
            // id is kept. For entries (2,"B"), (1,"A"), (2,"C") this gives 2→"B" and 1→"A".
            exchanges.ForEach(by =>
                {
                    var exchangeId = by.ExchangeId;
                    var exchangeName = by.ExchangeName;
                    if (!exchangeDic.ContainsKey(exchangeId))
                    {
                        exchangeDic.Add(exchangeId, exchangeName);
                    }
                });
            // Pairs are then added in order of exchange name, so the example above is added as
            // 1→"A" before 2→"B".
            foreach (var pair in exchangeDic.OrderBy(z => z.Value))
            {
                returnValue.Add(pair.Key,pair.Value);
            }
            return returnValue;
        }

        /// <summary>
        /// 获取交易所树列表
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<TreeViewEntity> GetExchangeTree()
        {
            // Exchanges are not deduplicated here as they are in GetExchanges, so an id listed
            // twice in the cache yields two tree nodes.
            var returnValue = new ObservableCollection<TreeViewEntity>();
            var exchanges = CacheManager.CacheExchanges;
            if (exchanges != null && exchanges.Any())
            {
                foreach (var by in exchanges)
                {
                    var entity = new TreeViewEntity {Key = by.ExchangeId.ToString(), Value = by.ExchangeName};
                    // The goods cache is read again for each exchange; the node's children are the
                    // goods whose GoodsParameters.ExchangeId matches, keyed by goods code and
                    // labelled by name, and null cache entries are skipped.
                    var similarGoodsBaseInfos = CacheManager.CacheGoodsBaseInfos;
                    if (similarGoodsBaseInfos != null && similarGoodsBaseInfos.Any())
                    {
                        var childEntities = new List<TreeViewEntity>();
                        foreach (var similarGood in similarGoodsBaseInfos)
                        {
                            if (similarGood == null)
                            {
                                continue;
                            }
                            if (similarGood.GoodsParameters.ExchangeId != by.ExchangeId)
                            {
                                continue;
                            }
                            childEntities.Add(new TreeViewEntity {Key = similarGood.GoodsCode, Value = similarGood.Name});
                        }

                        // An exchange with no matching goods is left out of the tree, and so is
                        // every exchange when the goods cache is null or empty; the result is then
                        // an empty collection, never null.
                        if (childEntities.Any())
                        {
                            entity.Children = childEntities;
                            returnValue.Add(entity);
                        }
                    }
                }
            }
            return returnValue;
        }

        ///<summary>
        ///                    直接用查询参数查询交易商品信息
        ///</summary>
        public QuoteGoods GetGoodsInfo(int exchangeId, string goodsCode)
        {
            var goodsInfos = CacheManager.CacheGoodsBaseInfos;
            if (goodsInfos == null || !goodsInfos.Any())
            {
                return null;
            }
            // The code is trimmed before an exact, case-sensitive comparison, so " AG01 " finds
            // "AG01" but "ag01" does not; exchange id and code must both match.
            var returnValue = goodsInfos.FirstOrDefault(z => z.GoodsParameters.ExchangeId == exchangeId && z.GoodsCode == goodsCode.Trim());
            return returnValue == null ? null : returnValue;
        }

        /// <summary>
        /// 直接用查询参数查询交易商品信息
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<QuoteGoods> GetGoodsInfoListByExchangeId(int exchangeId)
        {
            var goodsBaseInfos = CacheManager.CacheGoodsBaseInfos;
            // Only a null cache gives null; an empty cache, or an exchange with no goods, gives an
            // empty collection.
            if (goodsBaseInfos == null)
            {
                return null;
            }
            var goodsParametersEnumerable = goodsBaseInfos.Where(z => z.GoodsParameters.ExchangeId == exchangeId);
            return goodsParametersEnumerable.ToObservableCollection();
        }

        /// <summary>
        /// 交易商品日线数据回调
        /// </summary>
        /// <param name="datagram"></param>
        /// <param name="resolver"></param>
        private void QuoteDayQuoteCallBack(Datagram datagram,IDatagramResolver resolver)
        {
            // Decodes a quote datagram into tick records, turns them into QuoteGoods, and copies
            // each onto the cached goods with the same code, compared case-insensitively through
            // ToUpper; codes not found in the cache are skipped.
            var quoteAdapter = new QuoteDatagramAdater();
            var quoteTik = quoteAdapter.ConvertToQuoteTik(datagram);
            if(quoteTik!=null&&quoteTik.Any())
            {
                var quoteGoodsList  =   quoteTik.ToArray().ToQuoteGoodsList();
                foreach (var goods in quoteGoodsList)
                {
                    var quoteGoods =
                   CacheManager.CacheGoodsBaseInfos.FirstOrDefault(
                       item => item.GoodsCode.ToUpper() == goods.GoodsCode.ToUpper());
                    if(quoteGoods!=null)
                    {
                        quoteGoods.UpdateFrom(goods);
                    }
                }
            }
        }
        /// <summary>
        /// 更新日线
        /// </summary>
        public void UpdateFromDayQuote(List<QuoteGoods> goodsList)
        {
            // The checks and both proxy branches are written inside the delegate handed to
            // TryStartNew; a QuotationProxy value other than 0 or 1 leaves every goods untouched.
            Task.Factory.TryStartNew(() =>
                                         {
                                             if (goodsList == null || !goodsList.Any())
                                             {
                                                 return;
                                             }
                                             // Day quotes are requested by Symbol, not by goods
                                             // code, and are matched back to the goods by symbol
                                             // below.
                                             var symbols = goodsList.Select(by => by.Symbol).ToList();
                                             if (!symbols.Any())
                                             {
                                                 return;
                                             }
                                             if (ApplicationParameter.QuotationProxy == 0)
                                             {
                                                 var quoteProxy =
                                                     LinkerHelper.GetQuoteComponentProxy() as QuoteComponentProxy;
                                                 if (quoteProxy == null)
                                                 {
                                                     return;
                                                 }
                                                 // Synchronous path: a single call fetches day quotes
                                                 // for all symbols, and null entries are dropped
                                                 // before matching.
                                                 var result = quoteProxy.GetDayQuote(symbols);
                                                 if (result == null || !result.Any())
                                                 {
                                                     return;
                                                 }
                                                 var newResult = result.Where(item => item != null).ToList();
                                                 foreach (var goods in goodsList)
                                                 {
                                                     // The name colour is refreshed from IsSelected
                                                     // before the quote lookup, so it is updated even for
                                                     // goods that get no matching quote.
                                                     goods.UpdateNameColor(goods.IsSelected);
                                                     var goodsIndex = goods;
                                                     // Symbols are compared upper-cased, so "xau" on the
                                                     // goods matches "XAU" in the reply.
                                                     var dayQuote = newResult.FirstOrDefault(quote => goodsIndex.Symbol.ToUpper() == quote.Symbol.ToUpper());
                                                     if (dayQuote == null)
                                                     {
                                                         continue;
                                                     }
                                                     goods.UpdateFromDayQuote(dayQuote);
                                                     // Pip offsets are looked up for the current trade
                                                     // code and this goods code, and are only added after
                                                     // UpdateFromDayQuote has written the prices from the
                                                     // quote.
                                                     var traderGoodsPips =
                                                         UserManager.GetTraderGoodsPips(
                                                             UserManager.CurrentTradeAccount.TradeCode,
                                                             goods.GoodsCode);
                                                     // The offset is the pips divided by 10 to the power
                                                     // HqExchFigures, rounded to that many decimals away
                                                     // from zero; with AskPips 5 and HqExchFigures 2 an
                                                     // ask of 100.00 becomes 100.05. A zero price keeps
                                                     // its zero.
                                                     if (goods.AskPrice!=0)
                                                     {
                                                         goods.AskPrice +=
                                                             Math.Round(
                                                                 traderGoodsPips.AskPips / (decimal)
                                                                                           Math.Pow(10,
                                                                                                    (double)
                                                                                                    goods.
                                                                                                        GoodsParameters
                                                                                                        .
                                                                                                        HqExchFigures),
                                                                 goods.GoodsParameters.HqExchFigures,
                                                                 MidpointRounding.AwayFromZero);
                                                     }
                                                     // The bid is adjusted the same way with BidPips, so
                                                     // BidPips 3 at 2 figures moves 100.00 to 100.03.
                                                     if (goods.BidPrice != 0)
                                                     {
                                                         goods.BidPrice +=
                                                             Math.Round(
                                                                 traderGoodsPips.BidPips / (decimal)
                                                                                           Math.Pow(10,
                                                                                                    (double)
                                                                                                    goods.
                                                                                                        GoodsParameters
                                                                                                        .
                                                                                                        HqExchFigures),
                                                                 goods.GoodsParameters.HqExchFigures,
                                                                 MidpointRounding.AwayFromZero);
                                                     }
                                                 }
                                             }
                                             else if (ApplicationParameter.QuotationProxy == 1)
                                             {
                                                 //异步请求
                                                 var result = new AsyncResult<Datagram>();
                                                 // Datagram path: the whole list is packed into one
                                                 // request, then the thread blocks on the wait
                                                 // handle, with no timeout, until the send signals
                                                 // it.
                                                 var quoteDatagramAdapter = new QuoteDatagramAdater();
                                                 var quoteProxy = LinkerHelper.GetQuoteComponentProxy() as QuoteRealTimeProxy;
                                                 if (quoteProxy == null)
                                                 {
                                                     return;
                                                 }

                                                 //请求数据
                                                 var datagram = quoteDatagramAdapter.PackQuoteDays(goodsList);
                                                 quoteProxy.AsyncSend(result, datagram);
                                                 result.AsyncWaitHandle.WaitOne();
                                                 // Replies are applied to whichever cached goods has
                                                 // the same code (case-insensitive), with no pip
                                                 // offsets or colour updates on this path; if the
                                                 // wait ends without completion, a request-timeout
                                                 // exception is raised.
                                                 if (result.IsCompleted)
                                                 {
                                                     var resultDatagram = result.Result;
                                                     var quoteTik = quoteDatagramAdapter.ConvertToQuoteTik(resultDatagram);
                                                     if (quoteTik != null && quoteTik.Any())
                                                     {
                                                         var quoteGoodses = quoteTik.ToArray().ToQuoteGoodsList();
                                                         foreach (var goods in quoteGoodses)
                                                         {
                                                             var quoteGoods =
                                                                 CacheManager.CacheGoodsBaseInfos.FirstOrDefault(
                                                                     item => item.GoodsCode.ToUpper() ==
                                                                             goods.GoodsCode.ToUpper());
                                                             if (quoteGoods != null)
                                                             {
                                                                 quoteGoods.UpdateFrom(goods);
                                                             }
                                                         }
                                                     }
                                                 }
                                                 else
                                                     throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                                             }
                                         });
        }

        /// <summary>
        /// 获取颜色
        /// </summary>
        public void UpdateNameColor(List<QuoteGoods> goodsList)
        {
            // Reapplies each goods' name colour from its own IsSelected flag; null or empty input
            // does nothing.
            if (goodsList == null || !goodsList.Any())
            {
                return;
            }
            foreach (var goods in goodsList)
            {
                goods.UpdateNameColor(goods.IsSelected);
            }

        }
        /// <summary>
        ///  获取上日结算价
        /// </summary>
        /// <param name="goodses"></param>
        /// <param name="account"></param>
        public void UpdateLastReckonPrice(List<QuoteGoods> goodses, TradeAccount account)
        {
            if (goodses == null || !goodses.Any())
            {
                return;
            }
            // goodsCodes is a deferred query, so Any and ToArray each run it again over goodses.
            var goodsCodes = goodses.Select(goods => goods.GoodsCode);
            if (!goodsCodes.Any())
            {
                return;
            }
            // The proxy is chosen by the account's login code; without a proxy nothing is updated.
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(account.LoginCode);
            if (bizServiceProxy == null)
            {
                return;
            }
            var request=new QueryLastReckonPriceRequest {GoodsCodes = goodsCodes.ToArray()};
            var response = bizServiceProxy.GetLastReckonPrice(request);
            if (response != null && response.Rsps.ToList().Any())
            {
                // Replies are keyed by goods code, so a duplicate code in Rsps makes ToDictionary
                // throw; goods absent from the reply keep their previous LastSettlement.
                var dic = response.Rsps.ToDictionary(item => item.GoodsCode, val => val.ReckonPrice);
                foreach (var goods in goodses)
                {
                    if (dic.ContainsKey(goods.GoodsCode))
                    {
                        goods.LastSettlement = dic[goods.GoodsCode];
                    }
                }
            }
        }
        /// <summary>
        /// 更新交割预估价
        /// </summary>
        /// <returns></returns>
        public void UpdateDeliveryPrice(List<QuoteGoods> goodses, TradeAccount account)
        {
            if (goodses == null || !goodses.Any())
            {
                return;
            }
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(account.LoginCode);
            if (bizServiceProxy == null)
            {
                return;
            }
            // The request carries no goods codes; whatever prices the service returns are matched
            // against the given list afterwards.
            var request = new QueryDeliveryPriceRequest {};
            var response = bizServiceProxy.QueryDeliveryPrice(request);
            // Updates happen only when the reply has rows and ReturnCode is 0; otherwise every
            // delivery price stays as it was.
            if (response != null && response.Rsps.Any() && response.ReturnCode == 0)
            {
                
                var dic = response.Rsps.ToDictionary(item => item.GoodsCode, val => val.Price);
                foreach (var goods in goodses)
                {
                    if (dic.ContainsKey(goods.GoodsCode))
                    {
                        // The price is converted with Convert.ToDecimal; as with settlement
                        // prices, a duplicate code in the reply would make ToDictionary throw.
                        goods.DeliveryPrice = Convert.ToDecimal(dic[goods.GoodsCode]);
                    }
                }
            }
        }
        /// <summary>
        /// 仅仅更新商品日线
        /// </summary>
        public void UpdateOnlyDayQuote(QuoteGoods goods)
        {
            // Only the synchronous QuoteComponentProxy is used; when the configured proxy is
            // another type, the cast gives null and the goods is left as it is.
            var quoteProxy = LinkerHelper.GetQuoteComponentProxy() as QuoteComponentProxy;
            if (quoteProxy == null)
            {
                return;
            }
            var result = quoteProxy.GetDayQuote(new List<string> { goods.Symbol });
            if (result == null || !result.Any())
            {
                return;
            }
            // The first returned quote is applied without a symbol check and without pip offsets,
            // unlike UpdateFromDayQuote.
            var dayQuote = result[0];
            goods.UpdateFromDayQuote(dayQuote);
        }

        /// <summary>
        /// 根据key值获取商品列表
        /// </summary>
        /// <param name="keyVaule"></param>
        /// <param name="topCount"></param>
        /// <returns></returns>
        public ObservableCollection<QuoteGoods> GetGoodsclCollectionByKey(string keyVaule, int topCount)
        {
            var goodsCaches = CacheManager.CacheGoodsBaseInfos;
            if (goodsCaches == null)
            {
                return null;
            }
            // A goods matches when its code contains the key, or when the pinyin of its non-empty
            // name does, both compared lower-cased; key "ag" matches code "XAG01" as well as any
            // name whose pinyin contains "ag".
            var result =
                goodsCaches.Where(
                    z =>
                    z.GoodsCode.ToLower().Contains(keyVaule.ToLower()) ||
                    (!string.IsNullOrEmpty(z.Name)
                         ? ConveterHelper.GetPinYinFromChsWord(z.Name).ToLower().Contains(keyVaule.ToLower()) 
                        : false));
            // A result that is already a list is reused, otherwise it is materialised once so the
            // filter runs a single time; no match returns null rather than an empty collection.
            var goodsBaseInfoParameters = result as IList<QuoteGoods> ?? result.ToList();
            return !goodsBaseInfoParameters.Any() ? null : goodsBaseInfoParameters.ToObservableCollection();
        }

        /// <summary>
        /// 获取全部商品信息
        /// </summary>
        public ObservableCollection<QuoteGoods> GetAllGoods()
        {
            var goodsBaseInfos = CacheManager.CacheGoodsBaseInfos;
            if (goodsBaseInfos == null)
            {
                return null;
            }
            // An empty cache returns null; otherwise every cached goods is wrapped in a new
            // observable collection.
            var goodsList = goodsBaseInfos  ?? goodsBaseInfos.ToList();
            return !goodsList.Any() ? null : goodsList.ToObservableCollection();
        }

        /// <summary>
        /// 根据菜单类型获取指定的商品列表
        /// </summary>
        /// <param name="commandType"></param>
        /// <param name="additionalInfo"></param>
        public ObservableCollection<QuoteGoods> GetGoodsInfoList(MenuCommandType commandType, string additionalInfo)
        {
            // A FavoriteService is created on each call, and only the favourite branches use it.
            var goodsService = new FavoriteService();
             int favoriteGroupId;
            // The meaning of additionalInfo depends on the menu: the favourite menus read it as a
            // favourite group id, which must parse as an int, or the result is null.
            switch (commandType)
            {
		        case MenuCommandType.MyFavoriteObject:
                case MenuCommandType.QuoteFavorite:
                    return int.TryParse(additionalInfo, out favoriteGroupId) ? goodsService.GetMyFavoriteGoodses(favoriteGroupId) : null;
                case MenuCommandType.StockQuotation:
                case MenuCommandType.MarketQuotation:
                case MenuCommandType.QuoteOption:
                case MenuCommandType.QuoteMarket:
                    // For the quotation and market menus, additionalInfo is read as a market id string.
                    return GetGoodsInfoList(additionalInfo);
                default:
                    // Any other menu command yields null.
                    return null;
            }
        }

        /// <summary>
        /// 查询指定商品行情
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<QuoteGoods> GetQuoteGoodsByCodes(List<string> goodsCodeList)
        {
            var goodsBaseInfos = CacheManager.CacheGoodsBaseInfos;
            if (goodsBaseInfos == null || !goodsBaseInfos.Any())
            {
                return null;
            }
            var quoteGoodses = new List<QuoteGoods>();
            // Codes are looked up in the order given, so the result follows the caller's order;
            // unknown codes are skipped, and matching is exact and case-sensitive.
            foreach (var goodsCode in goodsCodeList)
            {
                var goodsCode1 = goodsCode;
                var quoteGoods = goodsBaseInfos.FirstOrDefault(z => z.GoodsCode == goodsCode1);
                if (quoteGoods != null)
                {
                    quoteGoodses.Add(quoteGoods);
                }
            }
            // The found goods are renumbered from 1; a code listed twice adds the same cached
            // object twice, and that object ends up with the ShowIndex of its later position. If
            // nothing matched, null comes back.
            return ConvertToQuoteGoodses(quoteGoodses);
        }
        /// <summary>
        /// 查询指定商品行情
        /// </summary>
        /// <returns></returns>
        public QuoteGoods GetQuoteGoodsByCode(string goodsCode)
        {
            var goodsBaseInfos = CacheManager.CacheGoodsBaseInfos;
            if (goodsBaseInfos == null || !goodsBaseInfos.Any())
            {
                return null;
            }
            // Exact, case-sensitive match on the goods code, with no trimming, unlike
            // GetGoodsInfo.
            var returnValue = goodsBaseInfos.FirstOrDefault(z => z.GoodsCode == goodsCode);
            return returnValue == null ? null : returnValue;
        } 
        #endregion

        #region 私有方法处理
        /// <summary>
        /// 根据菜单类型获取商品列表
        /// </summary>
        /// <returns></returns>
        private ObservableCollection<QuoteGoods> GetGoodsInfoList(string marketIdString)
        {
            // Null, empty or blank input yields null.
            if (string.IsNullOrWhiteSpace(marketIdString))
            {
                return null;
            }
            var marketId = 0;
            // A string that fails to parse leaves marketId at 0, so the filter below then selects
            // goods whose MarketId is 0.
            int.TryParse(marketIdString, out marketId);
            var goodsBaseInfos = CacheManager.CacheGoodsBaseInfos;
            if (goodsBaseInfos == null)
            {
                return null;
            }
            // When OneMarket is "0" after trimming, every cached goods is returned and marketId is
            // ignored.
            if (ApplicationParameter.OneMarket.Trim() == "0")
            {
                return ConvertToQuoteGoodses(goodsBaseInfos);
            }
            var target = goodsBaseInfos.Where(z =>z.GoodsParameters.MarketId == marketId);
            return ConvertToQuoteGoodses(target);
        }

        /// <summary>
        /// 转换到行情模型
        /// </summary>
        /// <param name="goodsList"></param>
        /// <returns></returns>
        private ObservableCollection<QuoteGoods> ConvertToQuoteGoodses(IEnumerable<QuoteGoods> goodsList)
        {
            // A list input is used directly; other sequences are materialised once before counting
            // and numbering.
            var goodsBaseInfoParameters = goodsList as IList<QuoteGoods> ?? goodsList.ToList();
            if (!goodsBaseInfoParameters.Any())
            {
                return null;
            }
            var goodses = new ObservableCollection<QuoteGoods>();
            var i = 1;
            // ShowIndex is written on the goods objects themselves, numbering them 1, 2, 3 in
            // order. When they come from the cache, as they do for every caller in this class, a
            // later call renumbers the same objects.
            foreach (var goods in goodsBaseInfoParameters)
            {
                goods.ShowIndex = i++;
                goodses.Add(goods);
            }
            return goodses;
        }

        /// <summary>
        /// 转换到行情模型
        /// </summary>
        /// <param name="goodsList"></param>
        /// <returns></returns>
        private ObservableCollection<QuoteGoods> ConvertToQuoteGoodses(IEnumerable<GoodsParameters> goodsList)
        {
            var goodsBaseInfoParameters = goodsList as IList<GoodsParameters> ?? goodsList.ToList();
            if (!goodsBaseInfoParameters.Any())
            {
                return null;
            }
            var goodses = new ObservableCollection<QuoteGoods>();
            var i = 1;
            // Each parameter record becomes a new QuoteGoods via ToQuoteGoods; records that
            // convert to null are skipped without using up a number, so three records with the
            // second failing get indices 1 and 2.
            foreach (var goods in goodsBaseInfoParameters)
            {
                var goodsBaseInfo=goods.ToQuoteGoods();
                if (goodsBaseInfo == null)
                {
                    continue;
                }
                goodsBaseInfo.ShowIndex = i++;
                goodses.Add(goodsBaseInfo);
            }
            return goodses;
        }
        #endregion


        #region 商品参数
        /// <summary>
        /// 查询可选参数
        /// </summary>
        /// <returns></returns>
        public List<ParameterRule> QueryParameterRule(int ContRightCode, string goodsCode, MarketType marketType, string loginCode)
        {
            // Rules are fetched through the business proxy for the given login code, with
            // ContRightCode sent as the parameter id.
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(loginCode);
            var dataAdapter = new BasicEntityAdapter();


            // Bidding and MakeMarket replies are converted by BasicEntityAdapter and Sale replies
            // by SaleResponseAdapter; a null reply gives null.
            switch (marketType)
            { 
                case MarketType.Bidding:
                    {
                        var response = bizServiceProxy.QueryBidParameterRule(new QueryBidParameterRuleRequest
                        {
                            ParameterID = ContRightCode,
                        });
                        return response != null ? dataAdapter.ToParameterRuleList(response.Rsps) : null;
                    }
                case MarketType.MakeMarket:
                    {
                        var response = bizServiceProxy.QueryMarketParameterRule(new QueryMarketParameterRuleRequest
                        {
                            ParameterID = ContRightCode,
                        });
                        return response != null ? dataAdapter.ToParameterRuleList(response.Rsps) : null;
                    }
                case MarketType.MarketType_Sale:
                    {
                        var response = bizServiceProxy.QuerySaleParameterRule(new QuerySaleParameterRuleRequest
                        {
                            ParameterID = ContRightCode,
                        });
                        var saleResponseAdapter = new SaleResponseAdapter(); 
                        return response != null ? saleResponseAdapter.ToParameterRuleList(response.Rsps.ToList()) : null;
                    }
            }
            // Market types other than these three return null.
            return null;
        }
        #endregion

        #region 定盘更新
        /// <summary>
        ///定盘更新
        /// </summary>
        public void MarketOpenUpdateDayQuote(string[] goodsCodes)
        {
            // With no codes given, all cached goods are refreshed through UpdateFromDayQuote, and
            // the method returns at once without running ClearQuote on them.
            if (goodsCodes == null || !goodsCodes.Any())
            {
                UpdateFromDayQuote(CacheManager.CacheGoodsBaseInfos);
                return;
            }
            // goodsList is a deferred query over the cache, so each later Any, foreach, Select and
            // ToList filters the cache anew.
            var goodsList = CacheManager.CacheGoodsBaseInfos.Where(goods => goodsCodes.Contains(goods.GoodsCode));
            if (!goodsList.Any())
            {
                return;
            }
            foreach (var goods in goodsList)
            {
                // ClearQuote runs on each selected goods before fetching, and the high and low
                // checks below compare against the values it leaves.
                goods.ClearQuote();
            }
            var symbols = goodsList.Select(goods => goods.Symbol).ToList();
            if (symbols == null || !symbols.Any())
            {
                return;
            }
            if (ApplicationParameter.QuotationProxy == 0)
            {
                var quoteProxy = LinkerHelper.GetQuoteComponentProxy() as QuoteComponentProxy;
                if (quoteProxy == null)
                {
                    return;
                }
                var result = quoteProxy.GetDayQuote(symbols);
                if (result == null || !result.Any())
                {
                    return;
                }
                var newResult = result.Where(item => item != null).ToList();
                foreach (var goods in goodsList)
                {
                    goods.UpdateNameColor(goods.IsSelected);
                    var goodsIndex = goods;
                    var dayQuote = newResult.FirstOrDefault(quote => goodsIndex.Symbol.ToUpper() == quote.Symbol.ToUpper());
                    if (dayQuote == null)
                    {
                        continue;
                    }
                    // The day high only widens: with a cached High of 105 and a quote Highest of
                    // 103, the quote is raised to 105 before it is applied.
                    if (dayQuote.Highest<goods.High)
                    {
                        dayQuote.Highest = goods.High;
                    }
                    // Likewise the cached low is kept when it is below the quote's low, so the day
                    // range only ever widens; a low of 0, as ClearQuote leaves it, is not kept.
                    if (goods.Low != 0 && dayQuote.Lowest>goods.Low)
                    {
                        dayQuote.Lowest = goods.Low;
                    }
                    // Applied after the high and low are merged, so the goods takes on the widened
                    // range.
                    goods.UpdateFromDayQuote(dayQuote);
                    // The same pip offsets as in UpdateFromDayQuote are then added to nonzero ask
                    // and bid prices.
                    var traderGoodsPips =
                        UserManager.GetTraderGoodsPips(
                            UserManager.CurrentTradeAccount.TradeCode,
                            goods.GoodsCode);
                    if (goods.AskPrice != 0)
                    {
                        goods.AskPrice +=
                            Math.Round(
                                traderGoodsPips.AskPips / (decimal)
                                                          Math.Pow(10,
                                                                   (double)
                                                                   goods.
                                                                       GoodsParameters
                                                                       .
                                                                       HqExchFigures),
                                goods.GoodsParameters.HqExchFigures,
                                MidpointRounding.AwayFromZero);
                    }
                    if (goods.BidPrice != 0)
                    {
                        goods.BidPrice +=
                            Math.Round(
                                traderGoodsPips.BidPips / (decimal)
                                                          Math.Pow(10,
                                                                   (double)
                                                                   goods.
                                                                       GoodsParameters
                                                                       .
                                                                       HqExchFigures),
                                goods.GoodsParameters.HqExchFigures,
                                MidpointRounding.AwayFromZero);
                    }
                }
            }
            else if (ApplicationParameter.QuotationProxy == 1)
            {
                //异步请求
                var result = new AsyncResult<Datagram>();
                // Datagram path as in UpdateFromDayQuote, but packing only the selected goods and
                // with no pip offsets. This method runs on the caller's thread, so the wait blocks
                // the caller and a timeout exception reaches it directly.
                var quoteDatagramAdapter = new QuoteDatagramAdater();
                var quoteProxy =
                    LinkerHelper.GetQuoteComponentProxy() as QuoteRealTimeProxy;
                if (quoteProxy == null)
                {
                    return;
                }

                //请求数据
                var datagram = quoteDatagramAdapter.PackQuoteDays(goodsList.ToList());
                quoteProxy.AsyncSend(result, datagram);
                result.AsyncWaitHandle.WaitOne();
                if (result.IsCompleted)
                {
                    var resultDatagram = result.Result;
                    var quoteTik = quoteDatagramAdapter.ConvertToQuoteTik(resultDatagram);
                    if (quoteTik != null && quoteTik.Any())
                    {
                        var quoteGoodses = quoteTik.ToArray().ToQuoteGoodsList();
                        foreach (var goods in quoteGoodses)
                        {
                            var quoteGoods =
                                CacheManager.CacheGoodsBaseInfos.FirstOrDefault(
                                    item => item.GoodsCode.ToUpper() == goods.GoodsCode.ToUpper());
                            if (quoteGoods != null)
                            {
                                //更新商品的最高，最低价格
                                if (goods.High < quoteGoods.High)
                                {
                                    goods.High = quoteGoods.High;
                                }
                                if (quoteGoods.Low != 0 && goods.Low > quoteGoods.Low)
                                {
                                    goods.Low = quoteGoods.Low;
                                }
                                quoteGoods.UpdateFrom(goods);
                            }
                        }
                    }
                }
                else
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
        }
        #endregion

        /// <summary>
        /// 查询商品行情价格变化参数
        /// </summary>
        /// <returns></returns>
        public decimal QueryMarketGoodsArgues(string sGoodCode,ref decimal intStepValue)
        {
            // Returned unchanged as 0 when the goods is not found in the reply.
            decimal deltaArgues = 0;
            var account = UserManager.CurrentTradeAccount;
            // The current trade account supplies both the login code for the proxy and the
            // exchange id for the request; a missing proxy raises an unknown-service error.
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(account.LoginCode);
            if (bizServiceProxy == null)
            {
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
            }

            var request=new QueryMarketGoodsArguesRequest { ExchID = account.ExchangeId, GoodsCode = sGoodCode};
            var response = bizServiceProxy.QueryMarketGoodsArgues(request);
            // A null reply is reported as a request timeout, and a nonzero ReturnCode is raised
            // with the service's own code and description.
            if (response == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }

            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode,response.ReturnDesc, typeof(DeliveryManageService));
            }

            //查询当前商品信息
            var currentGoods = response.Goods.Where(p => p.GoodsCode.Equals(sGoodCode)).FirstOrDefault();
            if (currentGoods != null)
            {
                deltaArgues = (decimal)currentGoods.DealOffsetPoint;
                intStepValue = (decimal)currentGoods.StepValue;
            }

            return deltaArgues;
        }
    }
}
