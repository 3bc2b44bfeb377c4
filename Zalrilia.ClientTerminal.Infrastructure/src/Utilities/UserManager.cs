/*
 * Holds the client's process-wide session state in static members: the login account, the active
 * trade accounts and the current one, per-user folders and BSON data files, and a per-trade-code
 * cache of orders, holdings, deliveries, announcements and warnings. Order lists are fetched from
 * IOrderService, resolved through SimpleIoc, when their cache flag is false or the caller forces
 * it. UpdateOrdersFromNotice then patches those lists in place as trade-completion notices arrive.
 * A failed fetch registers its messenger token in a retry table, and a one-shot timer later
 * broadcasts that token so listeners can fetch again; a successful fetch clears it. Reading the
 * folder properties creates the folders on disk.
 */
namespace Zalrilia.ClientTerminal.Infrastructure.Utilities
{
    using Zalrilia.ClientTerminal.Data;
    using Zalrilia.ClientTerminal.Data.Model;
    using Zalrilia.ClientTerminal.Infrastructure.Cache;
    using Zalrilia.ClientTerminal.Infrastructure.Comparers;

    using Zalrilia.ClientTerminal.Data.Model.Account;
    using Zalrilia.ClientTerminal.Data.Enums;
    using Zalrilia.ClientTerminal.IBLL;
    using Zalrilia.PC.Common.Bson;
    using Zalrilia.PC.Common.Extensions;

    using GalaSoft.MvvmLight.Ioc;
    using GalaSoft.MvvmLight.Messaging;

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Timers;
    using System.Net.NetworkInformation;

    /// <summary>
    /// This class do not use singleton pattern.
    /// </summary>
    public class UserManager
    {
        /// <summary>
        /// Prefix for layout file names when nobody is logged in; SaveAsDefaultName uses it in
        /// place of the login name.
        /// </summary>
        private const string DefaultLayoutName = "Zalrilia.Layout";

        /// <summary> 指定本地数据文件的扩展名</summary>
        public const string LocalDataExtensionName = ".data";

        /// <summary>
        /// Backing store for LoginAccount; its LoginName picks the per-user folder under Users, so
        /// changing it changes where every later read and save lands.
        /// </summary>
        private static LoginAccount _loginAccount;
        /// <summary>
        /// Shared list of active trade accounts. UpdateCurrentTradeAccount adds to it and
        /// TradeAccountLogout removes from it, and TradeAccounts hands out this same instance
        /// rather than a copy.
        /// </summary>
        private static List<TradeAccount> _tradeAccounts = new List<TradeAccount>();
        private static TradeAccount _currentTradeAccount;
        /// <summary>
        /// Lazily loaded focus list: it stays null until GetFocusGoodsList finds the file, and
        /// SaveFocusGoodsList replaces it.
        /// </summary>
        private static List<QuoteGoods> _foucusGoodsList;
        /// <summary>
        /// Distinct goods of undelivered open orders; GetOpenOrders replaces it only after a fetch
        /// that finds at least one such order.
        /// </summary>
        private static List<QuoteGoods> _holdGoodses = new List<QuoteGoods>();
        /// <summary>
        /// Retry timer, created on the first AddSynchronMessage call and then reused for the rest
        /// of the process.
        /// </summary>
        private static System.Timers.Timer _synchronTimer;
        /// <summary>
        /// One TradeCacheData per trade code, created on demand by GetTradeCacheData and dropped by
        /// TradeAccountLogout.
        /// </summary>
        private static List<TradeCacheData> _tradeCacheDataList = new List<TradeCacheData>();
        /// <summary>
        /// Lock shared by GetOpenOrders, GetLimitOrders and the retry-table methods. Monitor locks
        /// are re-entrant, so GetOpenOrders can call RemoveSynchronMessage while holding it without
        /// deadlocking.
        /// </summary>
        private static object _lockObject = new object();
        /// <summary>
        /// Last trade prices per trade code, each entry holding one list of GoodsPips;
        /// TradeAccountLogout removes the entry for the departing account.
        /// </summary>
        private static Dictionary<string, List<GoodsPips>> _dicTradePips = new Dictionary<string, List<GoodsPips>>();
        /// <summary>
        /// 场外挂卖长连接返回行情培训行 modify 180511
        /// </summary>
        public static int OTCMarketId { get; set; }

        /// <summary>
        /// 仓单挂卖长连接返回行情的培训行 modify 180621
        /// </summary>
        public static int CurrentMarketId { get; set; }

        /// <summary>
        /// 挂卖适配服务转发给挂卖客户端的返回行情的培训行 modify 180621
        /// </summary>
        public static int SaleMarkId { get; set; }

        /// <summary>
        /// 本地账户当前所处的市场， 区分 现货市场， 仓单挂卖市场， 场外市场 add 180801
        /// </summary>
        public static MenuCommandType UserManagerCurrentMarketType { get; set; }

        /// <summary>
        /// 重接在快速交易页面锁定与解锁  add 20180814
        /// </summary>
        public static bool MainPanelIsUnLock { get; set; }

        /// <summary>
        /// 是重连连接中断先 修改 20180820
        /// </summary>
        public static SystemMode SystemMode { get; set; }
        public static LoginAccount LoginAccount
        {
            get { return _loginAccount; }
            set { _loginAccount = value; }
        }

        /// <summary>
        /// Returns the live list, so anything a caller adds or removes changes the shared session
        /// state directly.
        /// </summary>
        public static List<TradeAccount> TradeAccounts
        {
            get
            {
                return _tradeAccounts;
            }
        }

        public static UserInfo CurrentUser { get; set; }

        /// <summary>
        /// Setting a non-null account also moves it to the end of TradeAccounts and broadcasts it
        /// with the ChangeTradeAccount token. Setting null only clears the field and sends nothing.
        /// </summary>
        public static TradeAccount CurrentTradeAccount
        {
            get { return _currentTradeAccount; }
            set
            {
                _currentTradeAccount = value;
                UpdateCurrentTradeAccount(_currentTradeAccount);
            }
        }

        public static FundsAccount CurrentFundsAccount { get; set; }

        /// <summary>
        /// The name ends in a 14-digit timestamp at second resolution, so two reads within the same
        /// second return the same name.
        /// </summary>
        public static string SaveAsDefaultName
        {
            get
            {
                if (LoginAccount == null)
                {
                    return DefaultLayoutName + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml";
                }
                else
                {
                    return LoginAccount.LoginName + ".Layout" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml";
                }
            }
        }

        /// <summary>
        /// Unlike the user folders below, this path is not created if it is missing.
        /// </summary>
        public static string SysConfigFolderPath
        {
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config");
            }
        }

        /// <summary>
        /// Resolves Users\&lt;LoginName&gt; under the application base folder. With no login
        /// account, or an empty login name, it resolves Users\Guest instead, so guest settings are
        /// shared by everyone who is not logged in.
        /// </summary>
        public static string UserSettingsFolder
        {
            get
            {
                string folderPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Users");
                string userFolder;
                if (LoginAccount == null || string.IsNullOrEmpty(LoginAccount.LoginName))
                {
                    userFolder = Path.Combine(folderPath, "Guest");
                }
                else
                {
                    userFolder = Path.Combine(folderPath, LoginAccount.LoginName);
                }
                // Creating the folder on read lets callers write files straight into the returned
                // path without checking it first.
                if (!Directory.Exists(userFolder))
                {
                    Directory.CreateDirectory(userFolder);
                }

                return userFolder;
            }
        }

        /// <summary>
        /// Built on UserSettingsFolder, so one read makes sure both the user folder and its Data
        /// subfolder exist.
        /// </summary>
        public static string UserDataFolder
        {
            get
            {
                string userFolder = UserSettingsFolder;
                string userDataFolder = Path.Combine(userFolder, "Data");
                if (!Directory.Exists(userDataFolder))
                {
                    Directory.CreateDirectory(userDataFolder);
                }
                return userDataFolder;
            }
        }

        /// <summary>
        /// Same pattern as UserDataFolder, with a Layout subfolder under the current user's folder.
        /// </summary>
        public static string UserLayoutFolder
        {
            get
            {
                string userFolder = UserSettingsFolder;
                string userLayoutFolder = Path.Combine(userFolder, "Layout");
                if (!Directory.Exists(userLayoutFolder))
                {
                    Directory.CreateDirectory(userLayoutFolder);
                }
                return userLayoutFolder;
            }
        }

        /// <summary>
        /// Each header type gets its own file, named after the enum value's ToString(), inside the
        /// current user's Data folder.
        /// </summary>
        public static List<QuoteListHeader> GetQuoteListHeaders(QuoteListHeaderType type)
        {
            string fileName = Path.Combine(UserDataFolder, "QuoteHeaders_" + type.ToString() + ".dat");
            return BsonHelper.LoadData<QuoteListHeader>(fileName);
        }

        public static void SaveQuoteListHeaders(QuoteListHeaderType type, List<QuoteListHeader> headers)
        {
            string fileName = Path.Combine(UserDataFolder, "QuoteHeaders_" + type.ToString() + ".dat");
            BsonHelper.SaveData<QuoteListHeader>(fileName, headers, null, true);
        }

        /// <summary>
        /// Reads the login history that all users share, kept under the Users root rather than in a
        /// per-user folder. Returns null when the file is missing or cannot be loaded; otherwise
        /// drops entries with a blank login name and puts the most recent LoginTime first.
        /// </summary>
        public static List<LoginAccount> GetLoginAccounts()
        {
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Users", "LoginUsers.data");
            if (!File.Exists(fileName))
            {
                return null;
            }

            List<LoginAccount> list = BsonHelper.LoadData<LoginAccount>(fileName);
            if (list == null)
            {
                return null;
            }
            return list.Where(z => !string.IsNullOrWhiteSpace(z.LoginName)).OrderByDescending(z => z.LoginTime).ToList();
        }

        /// <summary>
        /// Reads the current user's saved trade accounts, newest LoginTime first. Returns null when
        /// the file is missing or loads as null.
        /// </summary>
        public static List<UserInfo> GetTradeAccounts()
        {
            string fileName = Path.Combine(UserDataFolder, "TradeAccounts.data");
            if (!File.Exists(fileName))
            {
                return null;
            }

            try
            {
                List<UserInfo> list = BsonHelper.LoadData<UserInfo>(fileName);
                if (list == null)
                {
                    return null;
                }
                return list.OrderByDescending(z => z.LoginTime).ToList();
            }
            catch (Exception ex)
            {
                // An unreadable file is deleted so it cannot keep failing; the next
                // SaveTradeAccount then starts a new file.
                File.Delete(fileName);
                LogManager.WriteLog(typeof(UserManager), "GetTradeAccounts", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Overwrites the shared login history with the whole list given; a null list leaves the
        /// file untouched.
        /// </summary>
        public static void SaveLoginAccount(List<LoginAccount> list)
        {
            if (list == null)
            {
                return;
            }

            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Users", "LoginUsers.data");
            BsonHelper.SaveData<LoginAccount>(fileName, list, null, true);
        }

        /// <summary>
        /// Inserts or replaces one account in the per-user file. The existing list is read through
        /// GetTradeAccounts, which can delete a corrupt file, and the matching entry is swapped for
        /// the new object. A login-code login matches on UserName, and a phone login matches on
        /// PhoneUserName.
        /// </summary>
        public static void SaveTradeAccount(UserInfo tradeAccount)
        {
            if (tradeAccount == null)
            {
                return;
            }

            string fileName = Path.Combine(UserDataFolder, "TradeAccounts.data");
            List<UserInfo> list = new List<UserInfo>();
            if (File.Exists(fileName))
            {
                var userInfos = GetTradeAccounts();
                var currentUserInofs = userInfos == null ? null : userInfos.ToList();
                if (currentUserInofs != null && currentUserInofs.Any())
                {
                    list.AddRange(currentUserInofs);
                }
            }

            // For any other login type this placeholder stays in place. It is never in the list,
            // so Remove below finds nothing and the account is simply appended.
            UserInfo current = new UserInfo();
            if (tradeAccount.LoginType == (int)LoginType.LogingCode)
            {
                current = list.FirstOrDefault(z => z.UserName == tradeAccount.UserName);
            }
            else if (tradeAccount.LoginType == (int)LoginType.PhoneNumber)
            {
                current = list.FirstOrDefault(z => z.PhoneUserName == tradeAccount.PhoneUserName);
            }

            if (current == null)
            {
                list.Add(tradeAccount);
            }
            else if (current != null)
            {
                // Removing and re-adding puts the saved account at the end of the list; readers
                // re-sort by LoginTime anyway.
                list.Remove(current);
                list.Add(tradeAccount);
            }
            BsonHelper.SaveData<UserInfo>(fileName, list, null, true);
        }

        #region 关注

        /// <summary>
        /// Returns the cached list after the first successful load. While the file is missing it
        /// returns null and checks the disk again on the next call.
        /// </summary>
        public static List<QuoteGoods> GetFocusGoodsList()
        {
            if (_foucusGoodsList == null)
            {
                string fileName = Path.Combine(UserDataFolder, "FocusGoods.data");
                if (!File.Exists(fileName))
                {
                    return null;
                }
                _foucusGoodsList = BsonHelper.LoadData<QuoteGoods>(fileName);
            }
            return _foucusGoodsList;
        }

        /// <summary>
        /// Turns the selected tree entities into goods by matching each entity's Key to a GoodsCode
        /// in CacheManager.CacheGoodsBaseInfos. Entities with no match are dropped. A null or empty
        /// selection, or an empty goods cache, saves an empty list and so clears the focus list.
        /// </summary>
        public static void SaveFocusGoodsList(List<TreeViewEntity> entityList)
        {
            List<QuoteGoods> list = new List<QuoteGoods>();
            if (entityList != null && entityList.Any())
            {
                var cacheCoodses = CacheManager.CacheGoodsBaseInfos;
                if (cacheCoodses != null && cacheCoodses.Any())
                {
                    foreach (var entity in entityList)
                    {
                        QuoteGoods goodsBaseInfo = cacheCoodses.FirstOrDefault(z => z.GoodsCode == entity.Key);
                        if (goodsBaseInfo != null)
                        {
                            list.Add(goodsBaseInfo);
                        }
                    }
                }
            }
            string fileName = Path.Combine(UserDataFolder, "FocusGoods.data");
            // The in-memory list is updated before the write, so later GetFocusGoodsList calls
            // return the new list without reading the file again.
            _foucusGoodsList = list;
            BsonHelper.SaveData<QuoteGoods>(fileName, list, null, true);
        }

        #endregion



        /// <summary>
        /// Removes any entry with the same TradeCode and then appends the new object. Accounts
        /// added this way therefore appear once each, and the latest one sits at the end before the
        /// change message goes out.
        /// </summary>
        private static void UpdateCurrentTradeAccount(TradeAccount tradeAccount)
        {
            if (tradeAccount == null)
            {
                return;
            }

            TradeAccount target = TradeAccounts.FirstOrDefault(z => z.TradeCode == tradeAccount.TradeCode);
            if (target != null)
            {
                TradeAccounts.Remove(target);
            }

            TradeAccounts.Add(tradeAccount);
            Messenger.Default.Send<TradeAccount>(tradeAccount, MessengerTokens.ChangeTradeAccount);
        }

        #region 持仓信息查询,当前单子

        /// <summary>
        /// Only GetOpenOrders assigns this, through the private setter.
        /// </summary>
        public static List<QuoteGoods> HoldGoodses
        {
            get { return _holdGoodses; }
            private set { _holdGoodses = value; }
        }

        /// <summary>
        /// Clears the six order-related flags so the next call to each getter goes back to the
        /// service. The announcement flags and the warning list are left as they are. A missing
        /// account or a blank trade code leaves everything unchanged.
        /// </summary>
        public static void InitializeTradeCacheData(TradeAccount tradeAccount)
        {
            if (tradeAccount == null)
            {
                return;
            }

            TradeCacheData cacheData = GetTradeCacheData(tradeAccount.TradeCode);
            if (cacheData == null)
            {
                return;
            }
            cacheData.OpenOrderFlag = false;
            cacheData.CloseOrderFlag = false;
            cacheData.CompleteOrderFlag = false;
            cacheData.LimitOrderFlag = false;
            cacheData.HoldingSummaryFlag = false;
            cacheData.DeliveryOrderFlag = false;
        }

        /// <summary>
        /// Returns the cached open orders, fetching them first when OpenOrderFlag is false or
        /// isUpdated is true. The whole method runs under _lockObject, so concurrent callers
        /// serialize and a second caller sees the first caller's result.
        /// </summary>
        public static ObservableCollection<OpenOrder> GetOpenOrders(TradeAccount tradeAccount, bool isUpdated = false)
        {
            lock (_lockObject)
            {
                if (tradeAccount == null)
                {
                    return null;
                }

                TradeCacheData cacheData = GetTradeCacheData(tradeAccount.TradeCode);
                if (cacheData == null)
                {
                    return null;
                }

                if (!cacheData.OpenOrderFlag || isUpdated)
                {
                    var orderService = SimpleIoc.Default.GetInstance<IOrderService>();
                    try
                    {
                        cacheData.OpenOrders = orderService.GetHoldingDetialByTradeAccount(tradeAccount);
                        if (cacheData.OpenOrders != null && cacheData.OpenOrders.Any())
                        {
                            // Only orders still in NODELIVERY status count as holdings. If none
                            // qualify, HoldGoodses keeps its earlier value instead of being
                            // emptied.
                            var openOrders = cacheData.OpenOrders.Where(order => order.HoldStatus == HoldStatus.NODELIVERY);
                            if (openOrders != null && openOrders.Any())
                            {
                                var quoteGoodses = openOrders.Select(order => order.QuoteGoods);
                                if (quoteGoodses != null && quoteGoodses.Any())
                                {
                                    // QuoteGoodsComparer decides which goods count as duplicates,
                                    // so each held goods appears once however many open orders
                                    // refer to it.
                                    HoldGoodses = quoteGoodses.Distinct(new QuoteGoodsComparer()).ToList();
                                }
                            }
                        }
                        // On success the retry entry is cleared; on failure the catch below queues
                        // a retry and logs, and the previous OpenOrders value is kept.
                        RemoveSynchronMessage(MessengerTokens.RefreshOrders);
                    }
                    catch (Exception ex)
                    {
                        AddSynchronMessage(MessengerTokens.RefreshOrders);
                        LogManager.WriteLog(typeof(UserManager), "GetOpenOrders", ex.Message);
                    }
                    // The flag is set even after a failed fetch, so later calls without isUpdated
                    // return the cached value until a retry broadcast or a forced refresh reloads
                    // it.
                    cacheData.OpenOrderFlag = true;
                }
                return cacheData.OpenOrders;
            }
        }

        /// <summary>
        /// Returns the cached open orders without taking the lock. It only goes to the service, by
        /// forcing GetOpenOrders, when the flag shows the cache has never been loaded or has been
        /// reset.
        /// </summary>
        public static ObservableCollection<OpenOrder> CacheOpenOrders(TradeAccount tradeAccount)
        {
            if (tradeAccount == null)
            {
                return null;
            }

            TradeCacheData cacheData = GetTradeCacheData(tradeAccount.TradeCode);
            if (cacheData == null)
            {
                return null;
            }

            if (!cacheData.OpenOrderFlag)
            {
                GetOpenOrders(tradeAccount,true);
            }

            return cacheData.OpenOrders;
        }

        /// <summary>
        /// Always forces a fresh fetch through GetHoldingSummaries and then returns whatever the
        /// cache holds, including the old value if that fetch failed.
        /// </summary>
        public static ObservableCollection<HoldingSummary> CacheHoldingSummaries(TradeAccount tradeAccount)
        {
            if (tradeAccount == null)
            {
                return null;
            }
            TradeCacheData cacheData = GetTradeCacheData(tradeAccount.TradeCode);
            if (cacheData == null)
            {
                return null;
            }
            GetHoldingSummaries(tradeAccount, true);

            return cacheData.HoldingSummaries;
        }

        /// <summary>
        /// Fetches holding summaries when HoldingSummaryFlag is false or isUpdated is true. It
        /// takes no lock, unlike GetOpenOrders. Because the flag is left false after the fetch,
        /// every call goes to the service.
        /// </summary>
        public static ObservableCollection<HoldingSummary> GetHoldingSummaries(TradeAccount tradeAccount, bool isUpdated = false)
        {
            if (tradeAccount == null)
            {
                return null;
            }

            TradeCacheData cacheData = GetTradeCacheData(tradeAccount.TradeCode);
            if (cacheData == null)
            {
                return null;
            }
            if (!cacheData.HoldingSummaryFlag || isUpdated)
            {
                var orderService = SimpleIoc.Default.GetInstance<IOrderService>();
                try
                {
                    cacheData.HoldingSummaries = orderService.GetHoldingSummarysByTradeAccount(tradeAccount);
                    RemoveSynchronMessage(MessengerTokens.RefreshOrders);
                }
                catch (Exception ex)
                {
                    AddSynchronMessage(MessengerTokens.RefreshOrders);
                    LogManager.WriteLog(typeof(UserManager), "GetHoldingSummaries", ex.Message);
                }
                cacheData.HoldingSummaryFlag = false;
            }
            return cacheData.HoldingSummaries;
        }

        /// <summary>
        /// Same fetch-and-cache pattern as GetHoldingSummaries, for completed trades. Here too the
        /// flag is left false after the fetch.
        /// </summary>
        public static ObservableCollection<CompleteOrder> GetComplateOrders(TradeAccount tradeAccount, bool isUpdated = false)
        {
            if (tradeAccount == null)
            {
                return null;
            }

            TradeCacheData cacheData = GetTradeCacheData(tradeAccount.TradeCode);
            if (cacheData == null)
            {
                return null;
            }
            if (!cacheData.CompleteOrderFlag || isUpdated)
            {
                var orderService = SimpleIoc.Default.GetInstance<IOrderService>();
                try
                {
                    cacheData.ComplateOrders = orderService.GetHolderLogsByTradeAccount(tradeAccount);
                    RemoveSynchronMessage(MessengerTokens.RefreshOrders);
                }
                catch (Exception ex)
                {
                    AddSynchronMessage(MessengerTokens.RefreshOrders);
                    LogManager.WriteLog(typeof(UserManager), "GetComplateOrders", ex.Message);
                }
                cacheData.CompleteOrderFlag = false;
            }

            return cacheData.ComplateOrders;
        }

        /// <summary>
        /// Same pattern for closed orders, except that a failure only queues a retry and writes
        /// nothing to the log.
        /// </summary>
        public static ObservableCollection<CloseOrder> GetCloseOrders(TradeAccount tradeAccount, bool isUpdated = false)
        {
            if (tradeAccount == null)
            {
                return null;
            }

            TradeCacheData cacheData = GetTradeCacheData(tradeAccount.TradeCode);
            if (cacheData == null)
            {
                return null;
            }
            if (!cacheData.CloseOrderFlag || isUpdated)
            {
                var orderService = SimpleIoc.Default.GetInstance<IOrderService>();
                try
                {
                    cacheData.CloseOrders = orderService.GetCloseOrdersByTradeAccount(tradeAccount);
                    RemoveSynchronMessage(MessengerTokens.RefreshOrders);
                }
                catch (Exception)
                {
                    AddSynchronMessage(MessengerTokens.RefreshOrders);
                }
                cacheData.CloseOrderFlag = false;
            }

            return cacheData.CloseOrders;
        }

        /// <summary>
        /// Routes a trade-completion notice to the cache updaters that match its order type.
        /// Returns false only for a null notice; every other notice returns true, including types
        /// that change nothing.
        /// </summary>
        public static bool UpdateOrdersFromNotice(OrderCompleteArg orderComplete)
        {
            if (orderComplete == null)
            {
                return false;
            }

            switch (orderComplete.OrderType)
            {
                case EntrustOrderType.MarketMarketOpen:
                    //市价开仓
                    //1.成交
                    //2.持仓汇总表增加
                    //3.持仓明细表增加

                    UpdateCompleteOrder(orderComplete);
                    // UpdateHoldDetailPosition adds the new open-order detail and also grows or
                    // creates the matching holding summary.
                    UpdateHoldDetailPosition(orderComplete);
                    break;

                case EntrustOrderType.MarketMarketClose:
                    //市价平仓
                    //1.平仓表增加记录
                    //2.成交表增加记录
                    //3.持仓明细表减少
                    //4.持仓汇总表减少

                    UpdateCloseOrder(orderComplete);
                    // The two updaters touch separate lists, closes and summaries versus completed
                    // trades, so their order does not change the result.
                    UpdateCompleteOrder(orderComplete);
                    break;

                case EntrustOrderType.MarketLimitOpen:
                    //限价开仓
                    //1.成交
                    //2.持仓汇总表增加
                    //3.持仓明细表增加
                    //4.挂单须减少

                    UpdateCompleteOrder(orderComplete);
                    UpdateHoldDetailPosition(orderComplete);
                    // A filled limit open also changes the pending limit-order list, so
                    // UpdateEnturstOrder either removes that order or converts it.
                    UpdateEnturstOrder(orderComplete);
                    break;

                case EntrustOrderType.MarketLimitClose:
                    //限价平仓
                    //1.平仓
                    //2.成交

                    UpdateCloseOrder(orderComplete);
                    UpdateCompleteOrder(orderComplete);
                    UpdateEnturstOrder(orderComplete);
                    break;

                case EntrustOrderType.STORAGE_MARKET:
                    //市价记仓买
                    //1.成交
                    //2.持仓汇总表增加
                    //3.持仓明细表增加

                    UpdateCompleteOrder(orderComplete);
                    // The storage market buy updates the caches the same way as a plain market
                    // open.
                    UpdateHoldDetailPosition(orderComplete);
                    break;

                case EntrustOrderType.STORAGE_MARKET_CLOSE:
                    //市价记仓平仓
                    //1.成交表增加记录
                    //2.平仓表
                    //3.持仓明细表

                    UpdateCompleteOrder(orderComplete);
                    // The reverse order from the other close cases is harmless, since neither
                    // updater reads what the other writes.
                    UpdateCloseOrder(orderComplete);
                    break;

                case EntrustOrderType.AUTO_MARKET_CLOSE_AML:
                case EntrustOrderType.AUTO_MARKET_CLOSE:
                case EntrustOrderType.AUTO_MARKET_CLOSE_MARGIN:
                case EntrustOrderType.AUTO_MARKET_CLOSE_MARGIN_TERM:
                case EntrustOrderType.COMBINE_MARKET:
                case EntrustOrderType.COMBINE_MARKET_CLOSE:
                    //场外市价开仓
                    //场外市价开仓
                    //清仓
                    //手动风险清仓
                    InitializeTradeCacheData(CurrentTradeAccount);
                    break;

                // The cases from here to the end of the switch change nothing. Types not listed,
                // such as UNHOLD_OPEN_STORAGE, also fall through with no effect.
                case EntrustOrderType.DELIVERY_MARKET_BUY:
                    break;

                case EntrustOrderType.DELIVERY_MARKET_SELL:
                    break;

                case EntrustOrderType.OTC_AGENT_MARKET:
                    break;

                case EntrustOrderType.OTC_AGENT_MARKET_CLOSE:
                    break;

                case EntrustOrderType.OTC_LIMIT:
                    break;

                case EntrustOrderType.OTC_LIMIT_CLOSE:
                    break;

                case EntrustOrderType.UNHOLD_OPEN:
                    break;
            }

            return true;
        }

        /// <summary>
        ///市价开仓成交通情况: 
        /// 1. 委托成交
        /// 2. 在持仓汇总表增加
        /// 3. 在持仓明细表增加
        /// </summary>
        private static void MakeMarketOpenComplete(OrderCompleteArg orderComplete)
        {
            // Runs the same two steps as the MarketMarketOpen branch of UpdateOrdersFromNotice.
            UpdateCompleteOrder(orderComplete);
            UpdateHoldDetailPosition(orderComplete);
        }

        /// <summary>
        /// 更新委托成交
        /// </summary>
        private static void UpdateCompleteOrder(OrderCompleteArg orderComplete)
        {
            // GetTradeCacheData creates the entry if it does not exist yet, so a first notice for
            // an unseen account gets an empty cache.
            TradeCacheData cacheData =
                GetTradeCacheData(orderComplete.AccountCode);
            // A completed trade is appended only when the completed-order list is marked as
            // loaded. Otherwise the next fetch will bring it in.
            if (!cacheData.CompleteOrderFlag)
            {
                return;
            }

            //对开交易成交信息中的平仓明细
            CompleteOrder context = new CompleteOrder
            {
                Charge = orderComplete.TradeCharge,
                CompleteDirection = orderComplete.Direction,
                Lot = orderComplete.TradeQuantity,
                GoodsCode = orderComplete.GoodsCode,
                OrderNumber = orderComplete.TradeID,
                StorageCharge = orderComplete.WareHouseCharge,
                CompletePrice = orderComplete.TradePrice,
                RelateOrderID = orderComplete.OrderId,
                TradeCode = orderComplete.AccountCode,
                OrderEnum = OrderTypeConvert(orderComplete.OrderType)
            };
            // If TradeTime does not parse, CompleteDate keeps its default value and the record is
            // still added.
            DateTime datetime;
            if (DateTime.TryParse(orderComplete.TradeTime, out datetime))
            {
                context.CompleteDate = datetime;
            }
            // The collection is created on first use, so a notice can arrive before any fetch has
            // filled the list.
            if (cacheData.ComplateOrders == null)
            {
                cacheData.ComplateOrders = new ObservableCollection<CompleteOrder>();
            }

            cacheData.ComplateOrders.Add(context);
        }

        /// <summary>
        /// Maps an entrust type to the order category shown on completed trades. The default is
        /// Cash. Only MarketMarketClose, MarketLimitClose, STORAGE_MARKET_CLOSE,
        /// DELIVERY_MARKET_SELL, COMBINE_MARKET_CLOSE and AUTO_MARKET_CLOSE_MARGIN_TERM become
        /// Futures. For example, MarketLimitClose gives Futures and STORAGE_MARKET stays Cash.
        /// </summary>
        private static OrderEnum OrderTypeConvert(EntrustOrderType orderType)
        {
            OrderEnum orderEnum = OrderEnum.Cash;
            switch (orderType)
            {
                case EntrustOrderType.MarketMarketOpen:
                    break;
                //市价开仓
                case EntrustOrderType.MarketLimitOpen:
                    break;
                //限价开仓
                case EntrustOrderType.MarketMarketClose:
                    orderEnum = OrderEnum.Futures;
                    break;
                //市价平仓
                case EntrustOrderType.MarketLimitClose:
                    orderEnum = OrderEnum.Futures;
                    break;
                //限价平仓
                case EntrustOrderType.STORAGE_MARKET:
                    break;
                //市价记仓开仓
                case EntrustOrderType.STORAGE_MARKET_CLOSE:
                    orderEnum = OrderEnum.Futures;
                    break;
                //市价记仓平仓
                case EntrustOrderType.DELIVERY_MARKET_BUY:
                    break;
                //模拟交收仓买
                case EntrustOrderType.DELIVERY_MARKET_SELL:
                    orderEnum = OrderEnum.Futures;
                    break;
                //模拟交收仓卖
                case EntrustOrderType.COMBINE_MARKET:
                    break;
                //场外市价开仓
                case EntrustOrderType.COMBINE_MARKET_CLOSE:
                    orderEnum = OrderEnum.Futures;
                    break;
                //场外市价平仓
                case EntrustOrderType.AUTO_MARKET_CLOSE_MARGIN:
                    break;
                case EntrustOrderType.AUTO_MARKET_CLOSE_MARGIN_TERM:
                    orderEnum = OrderEnum.Futures;
                    break;
                case EntrustOrderType.OTC_AGENT_MARKET:                     //场外代客市价拍单
                    break;
                case EntrustOrderType.OTC_AGENT_MARKET_CLOSE:             //场外代客市价平仓拍单
                    break;
                case EntrustOrderType.OTC_LIMIT://场外代客平仓拍单
                    break;
                case EntrustOrderType.OTC_LIMIT_CLOSE:                   //场外代客限价平仓拍单
                    break;
                case EntrustOrderType.UNHOLD_OPEN:                //无持仓转待发货             
                    break;
                case EntrustOrderType.UNHOLD_OPEN_STORAGE:  //备货开仓 
                    break;
                default:
                    break;
            }
            return orderEnum;
        }

        /// <summary>
        /// Applies a closing fill. It reduces the opposite-side holding summary, builds one
        /// CloseOrder per entry in CloseInfos, and shrinks or removes the open-order detail each
        /// entry refers to. A notice with no CloseInfos changes nothing.
        /// </summary>
        private static void UpdateCloseOrder(OrderCompleteArg orderComplete)
        {
            if (orderComplete.CloseInfos == null)
            {
                return;
            }

            // Closing trades against the opposite side: a Buy close reduces the Sell-opened
            // summary, and a Sell close reduces the Buy-opened one.
            Direction openDirection = orderComplete.Direction == Direction.Buy
                    ? Direction.Sell
                    : Direction.Buy;
            TradeCacheData cacheData =
                GetTradeCacheData(orderComplete.AccountCode);
            HoldingSummary holdinngSummary = null;
            // With no summaries loaded, or their flag false, the summary is not patched. The flag
            // stays false so the next read refetches.
            if (cacheData.HoldingSummaries == null || !cacheData.HoldingSummaryFlag)
            {
                cacheData.HoldingSummaryFlag = false;
            }
            else
            {
                holdinngSummary = cacheData.HoldingSummaries.FirstOrDefault
                    (prosition => prosition.GoodsCode.ToUpper().Equals(orderComplete.GoodsCode) &&
                        prosition.OpenDirection == openDirection);
                if (holdinngSummary != null)
                {
                    // For example, a summary lot of 5 and a closing quantity of 2 leave 3. A
                    // result of exactly 0 removes the summary and clears the local reference.
                    holdinngSummary.Lot = holdinngSummary.Lot - orderComplete.TradeQuantity;
                    if (holdinngSummary.Lot == 0)
                    {
                        cacheData.HoldingSummaries.Remove(holdinngSummary);
                        holdinngSummary = null;
                    }
                }
                else
                {
                    // No matching summary means the cached summaries are out of step, so they are
                    // marked for refetch.
                    cacheData.HoldingSummaryFlag = false;
                }
            }

            //对开交易成交信息中的平仓明细
            foreach (var tradeCloseInfo in orderComplete.CloseInfos)
            {
                //成交通知的平仓明细
                CloseOrder context = new CloseOrder
                {
                    GoodsCode = orderComplete.GoodsCode,
                    OpenDirection = orderComplete.Direction,
                    ClosePrice = orderComplete.TradePrice,
                    TradeCode = orderComplete.AccountCode,
                    OrderOperate = orderComplete.AccountCode.Equals(orderComplete.OperatorCode)
                        ? OrderOperateType.UserOrder
                        : OrderOperateType.SystemOrder,
                    OpenOrder = orderComplete.TradeID,
                    RelationID = orderComplete.TradeID,
                    OrderNumber = tradeCloseInfo.ClosedOrderID,
                    Charge = tradeCloseInfo.TradeCharge,
                    StorageCharge = tradeCloseInfo.WareHouseCharge,
                    Lot = tradeCloseInfo.ClosedQty,
                    ProfitLoss = tradeCloseInfo.ClosePL
                };

                DateTime datetime;
                if (DateTime.TryParse(orderComplete.TradeTime, out datetime))
                {
                    context.CloseDate = datetime;
                }

                // The return ends the whole method, so the remaining close entries are not
                // applied. Clearing CloseOrderFlag makes the next read refetch the close list.
                if (cacheData.OpenOrders == null || !cacheData.OpenOrders.Any())
                {
                    cacheData.CloseOrderFlag = false;
                    return;
                }

                //平仓记录的开仓明细
                OpenOrder holdDetail = cacheData.OpenOrders.FirstOrDefault(holder => holder.OrderNumber == tradeCloseInfo.ClosedOrderID);
                if (holdDetail == null)
                {
                    cacheData.CloseOrderFlag = false;
                    return;
                }
                context.OpenDate = holdDetail.OpenDate;
                context.HoldingPrice = holdDetail.HoldingPrice;
                context.OpenPrice = holdDetail.OpenPrice;
                // For example, a detail of 5 lots closed by 2 keeps 3 lots and releases
                // RlsUsedMargin from its margin. Closing 5 or more removes the detail.
                decimal lot = holdDetail.Lot - context.Lot;
                if (lot <= 0)
                {
                    cacheData.OpenOrders.Remove(holdDetail);
                }
                else
                {
                    holdDetail.Lot = lot;
                    holdDetail.UsedMargin = holdDetail.UsedMargin - tradeCloseInfo.RlsUsedMargin;
                }

                // When the limit list is empty or its flag is already set, the flag is cleared for
                // a refetch. Otherwise the limit order linked through RelateOrderID is removed
                // once its detail is fully closed, and the flag is cleared if that order cannot be
                // found.
                if (cacheData.LimitOrders == null || !cacheData.LimitOrders.Any() ||
                    cacheData.LimitOrderFlag)
                {
                    cacheData.LimitOrderFlag = false;
                }
                else
                {
                    if (holdDetail.RelateOrderID > 0)
                    {

                        var target = cacheData.LimitOrders.FirstOrDefault(item => item.OrderNumber == holdDetail.RelateOrderID);
                        if (target == null)
                        {
                            cacheData.LimitOrderFlag = false;
                        }
                        else
                        {
                            if (lot <= 0)
                            {
                                cacheData.LimitOrders.Remove(target);
                            }
                        }

                    }
                }
                //开仓单价格计算

                if (holdinngSummary != null)
                {
                    if (holdinngSummary.Lot > 0)
                    {
                        //开仓持仓减平仓部分
                        holdinngSummary.OpenAmount -= (holdDetail.OpenAmount * holdDetail.Lot
                                / context.Lot);
                        holdinngSummary.HoldAmount -= (holdDetail.HoldAmount * holdDetail.Lot
                                / context.Lot);
                    }

                    // The close record is appended only inside this branch, so it needs a matching
                    // summary that still exists after the reduction.
                    cacheData.CloseOrders.Add(context);
                }
            }
        }

        /// <summary>
        /// 更新持仓明细
        /// </summary>
        private static void UpdateHoldDetailPosition(OrderCompleteArg orderComplete)
        {
            // Applies an opening fill: it appends a new open-order detail and then, if summaries
            // are marked as loaded, adds to the same-direction summary or creates one.
            TradeCacheData cacheData =
                GetTradeCacheData(orderComplete.AccountCode);

            #region 更新持仓汇总

            HoldingSummary holdinngSummary = null;
            if (cacheData.HoldingSummaries == null)
            {
                cacheData.HoldingSummaryFlag = false;
            }
            else
            {
                // Goods codes are upper-cased on both sides, so this match ignores case. Unlike a
                // close, an open adds to the summary with the same direction.
                holdinngSummary = cacheData.HoldingSummaries.FirstOrDefault(prosition =>
                    prosition.GoodsCode.ToUpper().Equals(orderComplete.GoodsCode.ToUpper()) &&
                    prosition.OpenDirection == orderComplete.Direction);
            }

            #endregion 更新持仓汇总

            #region 更新持仓明细

            //对开交易成交信息中的开仓
            OpenOrder context = new OpenOrder
            {
                Lot = orderComplete.TradeQuantity,
                OpenDirection = orderComplete.Direction,
                Charge = orderComplete.TradeCharge,
                HoldingPrice = orderComplete.TradePrice,
                StorageCharge = orderComplete.WareHouseCharge,
                TradeCode = orderComplete.AccountCode,
                OrderNumber = orderComplete.OrderId,
                GoodsCode = orderComplete.GoodsCode,
                UsedMargin = orderComplete.UsedMargin,
                OpenPrice = orderComplete.TradePrice,
                SettlementMember = orderComplete.SpecialAccount,
                AvailQty = orderComplete.TradeQuantity,
                OrderOperate = orderComplete.AccountCode.Equals(orderComplete.OperatorCode)
                    ? OrderOperateType.UserOrder
                    : OrderOperateType.SystemOrder,
                RelateOrderID = orderComplete.SecEntrustId
            };
            DateTime datetime;
            // A missing or unparseable TradeTime leaves OpenDate at its default value.
            if (!string.IsNullOrEmpty(orderComplete.TradeTime) &&
                DateTime.TryParse(orderComplete.TradeTime, out datetime))
            {
                context.OpenDate = datetime;
            }


            // The detail is appended whatever OpenOrderFlag says, so this assumes OpenOrders has
            // already been loaded.
            cacheData.OpenOrders.Add(context);

            #endregion 更新持仓明细

            // Summaries are patched only when they are marked as loaded; otherwise the next fetch
            // rebuilds them from the server.
            if (!cacheData.HoldingSummaryFlag)
            {
                return;
            }

            // A first holding seeds both average prices from the trade price and both amounts from
            // the notice's Amount.
            if (holdinngSummary == null)
            {
                holdinngSummary = new HoldingSummary
                {
                    GoodsCode = orderComplete.GoodsCode,
                    Lot = orderComplete.TradeQuantity,
                    OpenDirection = orderComplete.Direction,
                    TradeCode = orderComplete.AccountCode,
                    AvailQty = orderComplete.TradeQuantity,
                    AVGPrice = orderComplete.TradePrice,// 均价 add 20181112
                    HoldingAVGPrice = orderComplete.TradePrice,
                    MarginAccount = orderComplete.UsedMargin,
                    HoldAmount = orderComplete.Amount,
                    OpenAmount = orderComplete.Amount
                };

                cacheData.HoldingSummaries.Add(holdinngSummary);
            }
            else
            {
                // An existing holding only accumulates lot and amounts. For example, 3 lots plus a
                // 2-lot fill gives 5. The average prices and the margin are not recalculated here.
                holdinngSummary.Lot += orderComplete.TradeQuantity;
                holdinngSummary.HoldAmount += orderComplete.Amount;
                //手续费在成交推送里，持仓汇总里不需要计算了
                holdinngSummary.OpenAmount += orderComplete.Amount;
            }
        }

        /// <summary>
        /// Updates the pending limit-order list after a limit fill. It acts only when the list is
        /// marked as loaded, and it locates the order whose OrderNumber equals the notice's
        /// OrderId.
        /// </summary>
        private static void UpdateEnturstOrder(OrderCompleteArg orderComplete)
        {
            TradeCacheData cacheData =
                GetTradeCacheData(orderComplete.AccountCode);

            if (!cacheData.LimitOrderFlag)
            {
                return;
            }
            //止损单取消的时候会把与止损单关联的开仓明细记录改成强平单
            //取消开仓限价单，并将开仓止盈止损价清除
            if (cacheData.LimitOrders == null || !cacheData.LimitOrders.Any())
            {
                cacheData.LimitOrderFlag = false;
                return;
            }

            var target = cacheData.LimitOrders.FirstOrDefault(order => order.OrderNumber == orderComplete.OrderId);
            if (target == null)
            {
                return;
            }

            // A filled limit open that has a linked ticket stays in the list and becomes the
            // linked closing order instead of being removed. For example, OrderNumber 10 with
            // RelationTicket 20 becomes OrderNumber 20 with RelationTicket 10. Its direction is
            // flipped, its category is set to Futures and its entry price is cleared.
            if (orderComplete.OrderType == EntrustOrderType.MarketLimitOpen && target.RelationTicket > 0)
            {
                long firstOpenID = target.OrderNumber;//更改前的开仓号
                target.OrderNumber = target.RelationTicket;
                target.RelationTicket = firstOpenID;
                target.OpenDirection = target.OpenDirection == Direction.Buy
                        ? Direction.Sell : Direction.Buy;
                target.OrderEnum = OrderEnum.Futures;
                target.EntrustPrice = 0;

                if (cacheData.OpenOrders == null || !cacheData.OpenOrders.Any())
                {
                    cacheData.OpenOrderFlag = false;
                    return;
                }

                // The stop-loss and take-profit levels move onto the open-order detail whose
                // OrderID matches the limit order's former number.
                var openOrder = cacheData.OpenOrders.FirstOrDefault(item => item.OrderID == firstOpenID);
                if (openOrder != null)
                {
                    openOrder.StopLoss = target.StopLoss;
                    openOrder.StopProfit = target.StopProfit;
                }

            }
            else
            {
                // Any other match, such as a limit close, is simply removed because it is no
                // longer pending.
                cacheData.LimitOrders.Remove(target);

            }
        }

        /// <summary>
        /// Same locked fetch pattern as GetOpenOrders, for pending limit orders. The flag is left
        /// false after the fetch.
        /// </summary>
        public static ObservableCollection<LimitOrder> GetLimitOrders(TradeAccount tradeAccount, bool isUpdated = false)
        {
            lock (_lockObject)
            {
                if (tradeAccount == null)
                {
                    return null;
                }

                TradeCacheData cacheData = GetTradeCacheData(tradeAccount.TradeCode);
                if (cacheData == null)
                {
                    return null;
                }

                if (!cacheData.LimitOrderFlag || isUpdated)
                {
                    var orderService = SimpleIoc.Default.GetInstance<IOrderService>();
                    try
                    {
                        cacheData.LimitOrders = orderService.GetLimitOrdersByTradeAccount(tradeAccount);
                        RemoveSynchronMessage(MessengerTokens.RefreshOrders);
                    }
                    catch (Exception ex)
                    {
                        AddSynchronMessage(MessengerTokens.RefreshOrders);
                        LogManager.WriteLog(typeof(UserManager), "GetLimitOrders", ex.Message);
                    }
                    cacheData.LimitOrderFlag = false;
                }
                return cacheData.LimitOrders;
            }
        }

        #endregion 持仓信息查询,当前单子

        /// <summary>
        /// 交收订单
        /// </summary>
        public static ObservableCollection<Data.Model.Delivery.DeliveryDetail> GetDeliveryOrders(TradeAccount tradeAccount, bool isUpdated = false)
        {
            // Fetches delivery details when DeliveryOrderFlag is false or isUpdated is true, and
            // returns the cached value otherwise.
            if (tradeAccount == null)
            {
                return null;
            }
            TradeCacheData cacheData = GetTradeCacheData(tradeAccount.TradeCode);
            if (cacheData == null)
            {
                return null;
            }
            if (!cacheData.DeliveryOrderFlag || isUpdated)
            {
                var deliveryService = SimpleIoc.Default.GetInstance<IDeliveryService>();
                try
                {
                    // The query is made with CurrentTradeAccount, while the result is stored in
                    // the cache of the tradeAccount argument.
                    cacheData.DeliveryDetail = deliveryService.QueryDeliveryDetail(CurrentTradeAccount);
                    RemoveSynchronMessage(MessengerTokens.RefreshOrders);
                }
                catch (Exception ex)
                {
                    AddSynchronMessage(MessengerTokens.RefreshOrders);
                    LogManager.WriteLog(typeof(UserManager), "GetDeliveryOrders", ex.Message);
                }
                // As with open orders, the flag is set even after a failure, so the cached value
                // is reused until a forced refresh.
                cacheData.DeliveryOrderFlag = true;
            }

            return cacheData.DeliveryDetail;
        }
         /// <summary>
        /// 公告列表
        /// </summary>
        public static ObservableCollection<Data.Model.Announcement> GetMessageNoticeOrders(TradeAccount tradeAccount, bool isUpdated = false)
        {
            // Loads personal messages, type MSG, once per cache entry unless isUpdated is true. A
            // failure is only logged and queues no retry broadcast.
            if (tradeAccount == null)
            {
                return null;
            }
            TradeCacheData cacheData = GetTradeCacheData(tradeAccount.TradeCode);
            if (cacheData == null)
            {
                return null;
            }
            if (!cacheData.MessageNoticeOrderFlag || isUpdated)
            {
                var deliveryService = SimpleIoc.Default.GetInstance<IAnnouncementService>();
                try
                {
                    DateTime serverTime = ApplicationParameter.ServerTimeNow;
                    // Both bounds are on server time at midnight. The first argument is seven
                    // years before today's date and the second is today's date, so the earlier
                    // bound is passed first despite the variable names.
                    DateTime endTime = serverTime.Date.AddYears(-7);
                    DateTime startTime = new DateTime(serverTime.Year, serverTime.Month, serverTime.Day);
                    cacheData.MessageNoticeOrders = deliveryService.QueryClientBM(endTime, startTime, "", MsgTypeEnum.MSG, tradeAccount);
                }
                catch (Exception ex)
                {
                    LogManager.WriteLog(typeof(UserManager), "GetMessageNoticeOrders", ex.Message);
                }
                // The flag is set after a failure too, so a failed load returns the old value
                // until isUpdated forces another query.
                cacheData.MessageNoticeOrderFlag = true;
            }

            return cacheData.MessageNoticeOrders;
        }

        /// <summary>
        /// 新闻
        /// </summary>
        public static ObservableCollection<Data.Model.Announcement> GetMessageAnnouncementOrders(TradeAccount tradeAccount, bool isUpdated = false)
        {
            // Same as GetMessageNoticeOrders, but queries the Bulletin type into a separate cached
            // collection with its own flag.
            if (tradeAccount == null)
            {
                return null;
            }
            TradeCacheData cacheData = GetTradeCacheData(tradeAccount.TradeCode);
            if (cacheData == null)
            {
                return null;
            }
            if (!cacheData.MessageAnnouncementOrderFlag || isUpdated)
            {
                var deliveryService = SimpleIoc.Default.GetInstance<IAnnouncementService>();
                try
                {
                    DateTime serverTime = ApplicationParameter.ServerTimeNow;
                    DateTime endTime = serverTime.Date.AddYears(-7);
                    DateTime startTime = new DateTime(serverTime.Year, serverTime.Month, serverTime.Day);
                    cacheData.MessageAnnouncementOrders = deliveryService.QueryClientBM(endTime, startTime, "", MsgTypeEnum.Bulletin, tradeAccount);
                }
                catch (Exception ex)
                {
                    LogManager.WriteLog(typeof(UserManager), "GetMessageAnnouncementOrders", ex.Message);
                }
                cacheData.MessageAnnouncementOrderFlag = true;
            }

            return cacheData.MessageAnnouncementOrders;
        }

        /// <summary>
        /// 添加公告、消息
        /// </summary>
        public static bool AddMessageOrders(Data.Model.Announcement announcement, TradeAccount tradeAccount)
        {
            // Puts a pushed announcement at the top of the matching cached list, so the newest
            // appears first. Returns true only for the Bulletin or MSG types; any other type, a
            // null account or a missing cache entry returns false.
            bool isSucc = false;
            if (tradeAccount == null)
            {
                return isSucc;
            }

            TradeCacheData cacheData = GetTradeCacheData(tradeAccount.TradeCode);

            if (cacheData == null)
            {
                return isSucc;
            }

            if (announcement.MsgType == MsgTypeEnum.Bulletin)
            {
                // Needs GetMessageAnnouncementOrders to have filled this collection first, because
                // it is inserted into directly without a null check.
                cacheData.MessageAnnouncementOrders.Insert(0, announcement);
                isSucc = true;
            }

            if (announcement.MsgType == MsgTypeEnum.MSG)
            {
                cacheData.MessageNoticeOrders.Insert(0, announcement);
                isSucc = true;
            }

            return isSucc;
        }

        /// <summary>
        /// 查询 公告、消息明细是否已经查看  IsRead字段说明 0：新消息 1：已读
        /// </summary>
        public static void IsRead(MsgTypeEnum msgTypeEnum, ObservableCollection<Data.Model.Announcement> list)
        {
            // Marks entries as read by comparing their MsgID with the read-id lists saved in the
            // trade-account file. The stored user is the one whose UserName equals
            // CurrentTradeAccount.LoginCode. The file is read on every call. Entries are only ever
            // set to 1 here and never reset to 0.
            if (list != null && list.Count > 0)
            {
                List<UserInfo> userInfos = GetTradeAccounts();
                if (userInfos != null && userInfos.Count > 0)
                {
                    UserInfo userinfo = userInfos.FirstOrDefault(z => z.UserName == CurrentTradeAccount.LoginCode);
                    if (msgTypeEnum == MsgTypeEnum.Bulletin)
                    {
                        if (userinfo != null && userinfo.ReadAnnouncementIds.Count > 0)
                        {
                            foreach (var item in list)
                            {
                                if (userinfo.ReadAnnouncementIds.Contains(item.MsgID))
                                {
                                    item.ReadStatus = 1;
                                }
                            }
                        }
                    }
                    if (msgTypeEnum == MsgTypeEnum.MSG)
                    {
                        if (userinfo != null && userinfo.ReadNoticeIds.Count > 0)
                        {
                            foreach (var item in list)
                            {
                                if (userinfo.ReadNoticeIds.Contains(item.MsgID))
                                {
                                    item.ReadStatus = 1;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 风控预设列表
        /// </summary>
        public static void LoadWarningOrders(TradeAccount tradeAccount)
        {
            // Fetches the warning list on every call; there is no flag. On failure the error is
            // logged and the previous list is kept.
            if (tradeAccount != null)
            {
                TradeCacheData cacheData = GetTradeCacheData(tradeAccount.TradeCode);
                if (cacheData != null)
                {
                    var warningService = SimpleIoc.Default.GetInstance<IWarningService>();

                    try
                    {
                        cacheData.WarningOrders = warningService.GetWarnings(tradeAccount);
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteLog(typeof(UserManager), "LoadWarningOrders", ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 保存风控预设
        /// </summary>
        public static void SaveWarningOrders(TradeAccount tradeAccount, ObservableCollection<Warning> warningOrders)
        {
            // Replaces the in-memory warning list only; nothing is written to disk or sent to the
            // service.
            if (tradeAccount != null)
            {
                TradeCacheData cacheData = GetTradeCacheData(tradeAccount.TradeCode);
                if (cacheData != null)
                {
                    cacheData.WarningOrders = warningOrders;
                }
            }
        }

        public static ObservableCollection<Warning> GetWarningOrders(TradeAccount tradeAccount)
        {
            // Returns only what LoadWarningOrders or SaveWarningOrders last stored and never
            // fetches. Returns null for a missing account or a blank trade code.
            if (tradeAccount != null)
            {
                TradeCacheData cacheData = GetTradeCacheData(tradeAccount.TradeCode);
                if (cacheData != null)
                {
                    return cacheData.WarningOrders;
                }
            }
            return null;
        }

        private static TradeCacheData GetTradeCacheData(string tradeCode)
        {
            // Every caching getter relies on this returning null for a blank code, which makes
            // them return null too.
            if (string.IsNullOrWhiteSpace(tradeCode))
            {
                return null;
            }

            // Get-or-create: any non-blank code yields an entry, so a first lookup for a new
            // account gets an empty cache rather than null.
            TradeCacheData cacheData = _tradeCacheDataList.FirstOrDefault(z => z.TradeCode == tradeCode);
            if (cacheData == null)
            {
                cacheData = new TradeCacheData(tradeCode);
                _tradeCacheDataList.Add(cacheData);
            }

            return cacheData;
        }

        #region 上次买卖价
        /// <summary>
        /// 保存最近的交易买卖价
        /// </summary>
        public static Dictionary<string, List<GoodsPips>> DicTradePips
        {
            get { return _dicTradePips; }
        }

        /// <summary>
        /// Returns the stored prices for a goods code, or a fresh object holding only the code. It
        /// never returns null. A fresh object is not added to DicTradePips, so changes made to it
        /// are not kept.
        /// </summary>
        public static GoodsPips GetTraderGoodsPips(string tradeCode, string goodsCode)
        {
            if (DicTradePips.ContainsKey(tradeCode) && DicTradePips[tradeCode] != null)
            {
                List<GoodsPips> _temList = DicTradePips[tradeCode];
                GoodsPips goodsPips = _temList.FirstOrDefault(goodsPips2 => goodsPips2.GoodsCode == goodsCode);
                if (goodsPips == null)
                {
                    goodsPips = new GoodsPips
                    {
                        GoodsCode = goodsCode

                    };
                }
                return goodsPips;
            }
            else
            {
                GoodsPips goodsPipsNew = new GoodsPips
                {
                    GoodsCode = goodsCode
                };
                return goodsPipsNew;
            }

        } 
        #endregion

        #region 断开连接
        public static void TradeAccountLogout(TradeAccount tradeAccount)
        {
            // Contains uses the list's equality test, so only an account that matches an entry,
            // such as one added through CurrentTradeAccount, is logged out.
            if (TradeAccounts.Contains(tradeAccount))
            {
                // The logout message is sent before anything is removed, so listeners still see
                // the account and its cache while they handle it.
                Messenger.Default.Send<string>(string.Empty, MessengerTokens.CurrentTradeAccountLogoutChanged);
                TradeAccounts.Remove(tradeAccount);
                // This clears the current account even if a different one was current. Assigning
                // null sends no ChangeTradeAccount message, because UpdateCurrentTradeAccount
                // returns early on null.
                CurrentTradeAccount = null;
                TradeCacheData cacheData = _tradeCacheDataList.FirstOrDefault(z => z.TradeCode == tradeAccount.TradeCode);
                if (cacheData != null)
                {
                    _tradeCacheDataList.Remove(cacheData);
                }
                if (DicTradePips.ContainsKey(tradeAccount.TradeCode))
                {
                    DicTradePips.Remove(tradeAccount.TradeCode);
                }
                // The service proxy is keyed by LoginCode, unlike the caches above, which are
                // keyed by TradeCode.
                LinkerManager.RemoveBizServiceProxy(tradeAccount.LoginCode);
            }
        }

        #endregion

        #region 定时刷新持仓，交易，交易，当前，历史
        /// <summary>
        /// Maps each retry token to the number of times the timer has broadcast it. A value of 0
        /// means the token is queued but not yet sent.
        /// </summary>
        public static Dictionary<MessengerTokens, int> SynchronMessages
        {
            get { return _synchronMessages; }
        }

        private static Dictionary<MessengerTokens, int> _synchronMessages = new Dictionary<MessengerTokens, int>();

        /// <summary>
        /// Queues a token for a delayed broadcast and arms the one-shot timer. The interval is
        /// SyncAccountCycle seconds turned into milliseconds, so a cycle of 5 gives 5000. A token
        /// that is already queued keeps its count.
        /// </summary>
        public static void AddSynchronMessage(MessengerTokens messerTokens)
        {
            if (_synchronTimer == null)
            {
                _synchronTimer = new System.Timers.Timer();
                _synchronTimer.Elapsed += _synchronTimer_Elapsed;
                _synchronTimer.Interval = ApplicationParameter.SyncAccountCycle * 1000;
                // With AutoReset off, the timer fires once per arming; each new failure re-arms it
                // through Enabled below.
                _synchronTimer.AutoReset = false;
                _synchronTimer.Start();

            }
            // Monitor.Enter with the lockTaken flag lets finally release the lock only when it was
            // actually taken.
            bool lockTaken = false;
            try
            {
                Monitor.Enter(_lockObject, ref lockTaken);
                if (!_synchronMessages.ContainsKey(messerTokens))
                {
                    _synchronMessages[messerTokens] = 0;
                }
                _synchronTimer.Enabled = true;
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_lockObject);
            }
        }

        /// <summary>
        /// Dequeues a token after a successful fetch, and stops the timer once nothing is left to
        /// retry.
        /// </summary>
        public static void RemoveSynchronMessage(MessengerTokens messerTokens)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(_lockObject, ref lockTaken);
                // Only tokens already broadcast at least once are removed. A fetch that succeeds
                // before the first timer tick leaves its token queued, so that first broadcast
                // still goes out.
                if (_synchronMessages.ContainsKey(messerTokens) && _synchronMessages[messerTokens] != 0)
                {
                    _synchronMessages.Remove(messerTokens);
                }
                if (!_synchronMessages.Any() && _synchronTimer != null)
                {
                    _synchronTimer.Stop();
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_lockObject);
            }
        }

        /// <summary>
        /// Runs on a timer thread and broadcasts every queued token, sending the current account's
        /// LoginCode as payload and the token as the Messenger token, so the matching listeners
        /// fetch again.
        /// </summary>
        private static void _synchronTimer_Elapsed(object sender, ElapsedEventArgs e)
        {

            // The keys are copied first so the dictionary can be changed while the loop runs.
            List<MessengerTokens> tokenses = new List<MessengerTokens>(_synchronMessages.Keys);
            if (_synchronMessages.Any())
            {
                foreach (var message in tokenses)
                {
                    // Each broadcast starts on its own task, so slow listeners do not hold up this
                    // handler or each other.
                    Task.Factory.TryStartNew(() => Messenger.Default.Send<string>(CurrentTradeAccount.LoginCode, message));
                    if (_synchronMessages.ContainsKey(message))
                    {
                        // The count goes up so that a later successful fetch is allowed to remove
                        // the token. A fetch that fails again re-arms the timer through
                        // AddSynchronMessage.
                        _synchronMessages[message] = _synchronMessages[message] + 1;
                    }
                }
            }
            else if (_synchronTimer != null)
            {
                // With nothing queued the timer is stopped, and it stays stopped until
                // AddSynchronMessage arms it again.
                _synchronTimer.Stop();
            }
        }

        #endregion 定时刷新持仓，交易，交易，当前，历史
    }
}
