/*
 * Holds process-wide static lists of base data loaded after login and merges later server results
 * into them by key. LoadBaseInfo starts a background task that runs the exchange and market loads
 * through Load and Run. Run turns an exception into a failed DisplayMessage with an error code,
 * and Load sends that message either way. InitGoodsInfoList does the same for each enabled module
 * through LoadModuleGoods. Every merge builds a new list under _lockObject: it keeps cached
 * entries whose key is absent from the new batch, appends the batch, and assigns the result to the
 * property. Reads such as GetQuoteGoods take no lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.News;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.EntityHelpers;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;

namespace Zalrilia.ClientTerminal.Infrastructure.Cache
{
    /// <summary>
    /// 基础数据缓存：交易所、市场、商品、参数规则、新闻类别与行情表头。
    /// 写入时整表替换，读取方拿到的列表不会在遍历中被修改。
    /// </summary>
    public class CacheManager
    {
        /// <summary>
        /// Serializes the read-filter-assign merges, so two concurrent merges cannot both start
        /// from the same old list and lose one batch.
        /// </summary>
        private static readonly object _lockObject = new object();

        /// <summary>
        /// Each list starts empty, so readers see an empty list rather than null before loading.
        /// </summary>
        public static List<Exchange> CacheExchanges { get; private set; } = new List<Exchange>();

        public static List<Market> CacheMarketDetails { get; private set; } = new List<Market>();

        public static List<QuoteGoods> CacheGoodsBaseInfos { get; private set; } = new List<QuoteGoods>();

        public static List<ParameterRule> CacheParameterRule { get; private set; } = new List<ParameterRule>();

        public static List<NewsCategory> CacheNewsCategory { get; private set; } = new List<NewsCategory>();

        public static List<QuoteHeadDetailDataModel> CacheQuoteHeadDetails { get; private set; } = new List<QuoteHeadDetailDataModel>();

        /// <summary>
        /// 登录后加载基础数据（在后台线程）：交易所，市场与账户商品，新闻类别。
        /// 交易所与市场的结果按 QueryType 在 LoadDate 上通知登录界面。
        /// </summary>
        public static void LoadBaseInfo()
        {
            Task.Factory.StartNew(() =>
            {
                // Read inside the task; GetExchangeListAndMerage reads the current account again
                // on its own.
                var account = UserManager.CurrentTradeAccount;
                Load(QueryType.Exchange, ExceptionManager.QueryExchangeError, () => GetExchangeListAndMerage(ApplicationParameter.ServerTimeNow));
                // Markets are loaded before goods in one step. If GetMarkets throws, the goods
                // merge is skipped and the Markets message reports the failure.
                Load(QueryType.Markets, ExceptionManager.QueryMarketsError, () =>
                {
                    var service = SimpleIoc.Default.GetInstance<IBasicDataService>();
                    var proxy = LinkerManager.GetBizServiceProxyByAccount(account.LoginCode, true);
                    // Markets are replaced wholesale rather than merged, and a null result becomes
                    // an empty list.
                    CacheMarketDetails = service.GetMarkets(proxy, account.TradeCode) ?? new List<Market>();
                    MergeGoods(service.GetGoods(proxy, account.TradeCode));
                });
                // A news category failure is only logged; no message is sent for it.
                try
                {
                    CacheNewsCategory = SimpleIoc.Default.GetInstance<INewsService>().GetNewsCategories() ?? new List<NewsCategory>();
                }
                catch (Exception ex)
                {
                    LogManager.WriteLog(typeof(CacheManager), "LoadBaseInfo", ex.Message);
                }
            });
        }

        /// <summary>
        /// 从服务器重新取交易所及其参数，按交易所ID并入缓存
        /// </summary>
        /// <param name="time">刷新时刻</param>
        public static void GetExchangeListAndMerage(DateTime time)
        {
            var account = UserManager.CurrentTradeAccount;
            var service = SimpleIoc.Default.GetInstance<IBasicDataService>();
            var proxy = LinkerManager.GetBizServiceProxyByAccount(account.LoginCode, true);
            // A null result leaves the cached exchanges untouched.
            var exchanges = service.GetExchanges(proxy, null);
            if (exchanges == null)
            {
                return;
            }
            // The per-exchange parameter calls run before the lock is taken, so the lock covers
            // only the in-memory merge.
            foreach (var exchange in exchanges)
            {
                service.GetExchangesParamer(proxy, exchange);
            }
            lock (_lockObject)
            {
                var ids = exchanges.Select(z => z.ExchangeId).ToList();
                // Example: the cache holds ids 1 and 2 and the server returns 2 and 3; the result
                // is old 1, then new 2 and new 3.
                CacheExchanges = CacheExchanges.Where(z => !ids.Contains(z.ExchangeId)).Concat(exchanges).ToList();
            }
        }

        /// <summary>
        /// 按启用的品种初始化模块（ApplicationParameter.OptionInitMoudle）加载做市与竞价商品，
        /// 并在 OptionModuleInit 上通知每个模块的结果
        /// </summary>
        public static void InitGoodsInfoList()
        {
            var account = UserManager.CurrentTradeAccount;
            // The setting is split on commas with no trimming, so each entry must match the
            // module's integer text exactly.
            var modules = ApplicationParameter.OptionInitMoudle.Split(',');
            var service = SimpleIoc.Default.GetInstance<IBasicDataService>();
            // The proxy is fetched inside each lambda, so no server call is made for a module that
            // is not enabled.
            LoadModuleGoods(modules, OptionsInitMoudle.MarketGoods, () => service.GetMakeMarketGoods(LinkerManager.GetBizServiceProxyByAccount(account.LoginCode, true), account.TradeCode));
            LoadModuleGoods(modules, OptionsInitMoudle.BidGoods, () => service.GetBidGoods(LinkerManager.GetBizServiceProxyByAccount(account.LoginCode, true), account.TradeCode));
        }

        /// <summary>
        /// 查询账户权限下各市场类型的参数规则（止损止盈、手数、保证金），按商品代码并入缓存
        /// </summary>
        public static void GetParameterRuleListAndMerage()
        {
            var account = UserManager.CurrentTradeAccount;
            var goodsService = SimpleIoc.Default.GetInstance<IGoodsService>();
            // One query runs per MarketType value; a failure for one type is logged and the loop
            // moves on to the next.
            foreach (MarketType marketType in Enum.GetValues(typeof(MarketType)))
            {
                try
                {
                    var rules = goodsService.QueryParameterRule(account.ContRightCode, null, marketType, account.LoginCode);
                    // A null or empty answer keeps the rules cached so far.
                    if (rules == null || !rules.Any())
                    {
                        continue;
                    }
                    lock (_lockObject)
                    {
                        var codes = rules.Select(z => z.GoodsCode).ToList();
                        // Rules are keyed by GoodsCode only, so a rule for the same code from a
                        // later market type replaces the earlier one.
                        CacheParameterRule = CacheParameterRule.Where(z => !codes.Contains(z.GoodsCode)).Concat(rules).ToList();
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteLog(typeof(CacheManager), "GetParameterRuleListAndMerage", ex.Message);
                }
            }
        }

        /// <summary>
        /// 按商品代码取缓存的商品，未找到返回 null
        /// </summary>
        public static QuoteGoods GetQuoteGoods(string goodsCode)
        {
            // Does a linear scan, without the lock, over whichever list is current. It matches on
            // code only, while merges key goods by Id, so the first goods with that code wins.
            return CacheGoodsBaseInfos.FirstOrDefault(z => z.GoodsCode == goodsCode);
        }

        private static void LoadModuleGoods(string[] modules, OptionsInitMoudle module, Func<List<GoodsParameters>> load)
        {
            if (!modules.Contains(((int)module).ToString()))
            {
                return;
            }
            // Result starts true and only Run sets it to false; the message is sent after load
            // finishes, whatever the outcome.
            var message = new DisplayMessage { OptionsInitMoudle = module, Result = true };
            Run(message, ExceptionManager.QueryGoodsError, () => MergeGoods(load()));
            Messenger.Default.Send(message, MessengerTokens.OptionModuleInit);
        }

        private static void Load(QueryType queryType, int errorCode, Action load)
        {
            var message = new DisplayMessage { QueryType = queryType, Result = true };
            Run(message, errorCode, load);
            Messenger.Default.Send(message, MessengerTokens.LoadDate);
        }

        private static void Run(DisplayMessage message, int errorCode, Action load)
        {
            try
            {
                load();
            }
            catch (Exception ex)
            {
                // A ZalriliaException supplies its own ReturnCode; any other exception reports the
                // caller's default errorCode.
                var zalriliaException = ex as ZalriliaException;
                message.Result = false;
                message.ErrorCode = zalriliaException != null ? zalriliaException.ReturnCode : errorCode;
                // Unlike the other catch blocks, this one logs the full exception text, including
                // the stack trace.
                LogManager.WriteLog(typeof(CacheManager), "Load", ex.ToString());
            }
        }

        /// <summary>
        /// 商品参数转为行情商品，按商品标识（交易所+商品代码）替换或追加
        /// </summary>
        private static void MergeGoods(List<GoodsParameters> goodsParameters)
        {
            // Null input changes nothing; an empty list still rebuilds the cache with the same
            // content.
            if (goodsParameters == null)
            {
                return;
            }
            // Parameters whose conversion yields null are dropped before the merge.
            var goodses = goodsParameters.Select(z => z.ToQuoteGoods()).Where(z => z != null).ToList();
            lock (_lockObject)
            {
                var ids = goodses.Select(z => z.Id).ToList();
                CacheGoodsBaseInfos = CacheGoodsBaseInfos.Where(z => !ids.Contains(z.Id)).Concat(goodses).ToList();
            }
        }
    }
}
