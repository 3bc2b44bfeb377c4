/*
 * Static helper that connects the client's quote proxy to the rest of the UI. InitializeProxy
 * picks one of two proxy types by ApplicationParameter.QuotationProxy, reattaches the receive
 * handler and, for the real-time proxy, sends a validation datagram. Incoming ticks flow through
 * UpdateQuoteGoodses, which refreshes cached goods and broadcasts them through the MvvmLight
 * Messenger under ReceiveRealTimeQuote. Replies tagged Info_program are parsed by SetGoodsSorts
 * into a shared symbol-to-sort map that is copied onto cached goods, and QuoteSubscribe reapplies
 * that map after subscribing every cached goods item. GetSubscribeGoods separately collects the
 * goods shown in two open windows by running on the WPF dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Account.Views;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.EntityHelpers;
using Zalrilia.ClientTerminal.Infrastructure.Enums;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.Communication;
using Zalrilia.Messages;
using Zalrilia.Quote;
using Zalrilia.Quote.HistoryClient;
using System.Windows;
using System.Text;
using Zalrilia.ClientTerminal.Quote.Views;

namespace Zalrilia.ClientTerminal.UI2014.Utilities
{
    /// <summary>
    /// 行情请求帮助类
    /// </summary>
    public class QuoteSubscribeHelper
    {
        /// <summary>
        /// Encoded as GB2312 and sent as the payload of the Info_program datagram built in
        /// InitializeProxy.
        /// </summary>
        static readonly string _validateString = "YOUR_QUOTE_VALIDATION_KEY";
        /// <summary>
        /// Keys are symbols built in SetGoodsSorts (exchange padded to 3 characters, code padded to
        /// 6) and values are sort text. It stays null until the first Info_program reply, which
        /// QuoteSubscribe checks before reapplying it.
        /// </summary>
        private static Dictionary<string, string> dicGoodsSort;

        #region 静态方法

        /// <summary>
        /// 初始化
        /// </summary>
        public static void Initialize()
        {

        }

        /// <summary>
        /// 订阅行情
        /// </summary>
        public static void InitializeProxy()
        {
            // Tag2 999 marks this Info_program request; only the real-time branch below sends it.
            var datagram = new Datagram { Tag = (byte)PrimaryFunction.Info_program, Tag2 = 999 };
            Encoding encode = Encoding.GetEncoding("GB2312");
            datagram.SetData(encode.GetBytes(_validateString));

            //实时行情
            if (ApplicationParameter.QuotationProxy == 0)
            {
                var _quoteClientProxy = LinkerHelper.GetQuoteComponentProxy() as QuoteComponentProxy;
                if (_quoteClientProxy == null)
                {
                    return;
                }
                // Removing before adding keeps repeated InitializeProxy calls from attaching the
                // handler twice, which would process every tick more than once.
                _quoteClientProxy.DatagramRecieved -= new System.EventHandler<QuoteTikResponseEventArgs>(QuoteClient_DatagramReceived);
                _quoteClientProxy.DatagramRecieved += new System.EventHandler<QuoteTikResponseEventArgs>(QuoteClient_DatagramReceived);
            }
            else if (ApplicationParameter.QuotationProxy == 1)
            {
                var _quoteRealTimeProxy = LinkerHelper.GetQuoteComponentProxy() as QuoteRealTimeProxy;
                if (_quoteRealTimeProxy == null)
                {
                    return;
                }
                // This selects the DatagramEventArgs overload of QuoteClient_DatagramReceived, so
                // replies are dispatched by their Tag byte.
                _quoteRealTimeProxy.DatagramRecieved -= new EventHandler<DatagramEventArgs>(QuoteClient_DatagramReceived);
                _quoteRealTimeProxy.DatagramRecieved += new EventHandler<DatagramEventArgs>(QuoteClient_DatagramReceived);
                // Sending after the handler is attached means a reply raised through
                // DatagramRecieved reaches it.
                _quoteRealTimeProxy.Send(datagram);
            }
        }

        /// <summary>
        /// 清理
        /// </summary>
        public static void Dispose()
        {
        }

        public static List<QuoteGoods> GetSubscribeGoods()
        {
            var quoteList = new List<QuoteGoods>();
            // Without a running WPF application there are no windows to ask, so an empty list is
            // returned.
            if (Application.Current == null)
            {
                return quoteList;
            }

            // Window access has to run on the UI thread. The lambda fills quoteList, which is
            // captured from this method, and Wait below blocks the caller until it has run.
            var _myTask = Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                //行情列表
                var accView = WindowHelper.GetWindow<AccountManagerView>(WindowType.AccountManagerView);
                if (accView != null)
                {
                    var accQuoteList = accView.CurrentGoods();
                    if (accQuoteList != null)
                    {
                        // Account view goods are added first and are not deduplicated among
                        // themselves.
                        quoteList.AddRange(accQuoteList.Where(z => z != null));
                    }
                }

                //循环盘表
                var quoteListView2 = WindowHelper.GetWindow<QuoteListView>(WindowType.QuoteListView);
                if (quoteListView2 != null)
                {
                    var currentGoods = quoteListView2.GetSubscribeGoods();
                    var goodsList = currentGoods == null ? null : currentGoods.ToList();
                    if (goodsList != null && goodsList.Any())
                    {
                        foreach (var quoteGoods in goodsList)
                        {
                            if (quoteGoods != null)
                            {
                                // The symbol match is exact and case-sensitive. An item from the
                                // quote list view is skipped when the account view or an earlier
                                // item already supplied the same symbol.
                                var contains = quoteList.Exists(z => z != null && z.Symbol == quoteGoods.Symbol);
                                if (!contains)
                                {
                                    quoteList.Add(quoteGoods);
                                }
                            }
                        }
                    }
                }
            }));
            _myTask.Wait();
            return quoteList;
        }

        /// <summary>
        /// 行情返回事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void QuoteClient_DatagramReceived(object sender, DatagramEventArgs e)
        {
            // The first tag byte selects the handler: Info_Distribute carries quote data and
            // Info_program carries the sort table. Other tags are ignored.
            var primaryFunction = (PrimaryFunction)e.Datagram.Tag;
            switch (primaryFunction)
            {
                //行情数据
                case PrimaryFunction.Info_Distribute:
                    {
                        // The Resolver on the real-time proxy unpacks the datagram to raw bytes,
                        // which QuoteConverter turns into QuoteTik records for the shared update
                        // path.
                        var windowService = sender as QuoteRealTimeProxy;
                        if (windowService == null)
                        {
                            return;
                        }
                        var datas = windowService.Resolver.ToByteArray(e.Datagram);
                        UpdateQuoteGoodses(QuoteConverter.FromBuffer(datas));
                    }
                    break;

                //商品排序
                case PrimaryFunction.Info_program:
                    SetGoodsSorts(e.Datagram);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 行情返回事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void QuoteClient_DatagramReceived(object sender, QuoteTikResponseEventArgs e)
        {
            // The component proxy delivers ready-made ticks, so they go straight to the shared
            // update path.
            UpdateQuoteGoodses(e.Tiks);
        }

        /// <summary>
        /// 更新行情商品列表
        /// </summary>
        /// <param name="quotes">行情</param>
        private static void UpdateQuoteGoodses(QuoteTik[] quotes)
        {
            var realTimeGoodsList = QuoteDatagramHelper.ToQuoteGoodsList(quotes);
            if (realTimeGoodsList == null || !realTimeGoodsList.Any())
            {
                return;
            }
            var lstNotCacheQuote = new List<QuoteGoods>();

            // Each lookup is a linear scan of the cache that compares upper-cased GoodsCode
            // values, so "ab1" matches "AB1".
            foreach (var realTimeGoods in realTimeGoodsList)
            {
                //获取缓存中商品信息
                var cacheGoods =
                    CacheManager.CacheGoodsBaseInfos.FirstOrDefault(
                        goods => goods.GoodsCode.ToUpper() == realTimeGoods.GoodsCode.ToUpper());
                // Cache entries are updated in place through UpdateFrom. Goods that are not in the
                // cache are only collected and are never added to it.
                if (cacheGoods != null)
                {
                    //更新原有缓存中的值
                    cacheGoods.UpdateFrom(realTimeGoods);
                }
                else
                {
                    //缓存中没有,缓存
                    lstNotCacheQuote.Add(realTimeGoods);
                }
            }

            // Removing unknown goods means subscribers receive only goods that exist in
            // CacheGoodsBaseInfos. For example, 5 ticks with 2 unknown codes broadcast 3 items.
            // The broadcast holds the converted tick objects, not the cache entries.
            if (lstNotCacheQuote.Any())
            {
                foreach (var item in lstNotCacheQuote)
                {
                    realTimeGoodsList.Remove(item);
                }
            }
            //发送最新行情
            Messenger.Default.Send(realTimeGoodsList, MessengerTokens.ReceiveRealTimeQuote);
        }

        /// <summary>
        /// 解析表格
        /// </summary>
        /// <param name="datagram">数据</param>
        private static void SetGoodsSorts(Datagram datagram)
        {
            // The datagram is decoded into a message and then into an XML data set, and only the
            // first table is read.
            var returnMessage = MessageDataResolver.FromDatagram(datagram);
            var table = MessageDataResolver.ToXmlDataSet(returnMessage);
            // A new map replaces the old one on each reply, so goods missing from the latest table
            // are no longer matched by later reapplication.
            dicGoodsSort = new System.Collections.Generic.Dictionary<string, string>();
            foreach (XmlDataRow row in table[0])
            {
                string secCode = string.Empty;
                string exchange = string.Empty;
                // Fields that are missing, empty or "N/A" fall back to defaults: an empty code and
                // exchange, and sort "0".
                string iSort = "0";
                if (row.Contains("SecCode") && !string.IsNullOrEmpty(row["SecCode"].Value.ToString()) && row["SecCode"].Value.ToString() != "N/A")
                {
                    secCode = row["SecCode"].Value.ToString();
                    // The code text is cut at the first NUL, so "600000\0\0" becomes "600000". A
                    // NUL at index 0 leaves the text unchanged.
                    int nIndex = secCode.IndexOf('\0', 0);
                    if (nIndex > 0)
                    {
                        secCode = secCode.Substring(0, nIndex);
                    }
                }
                if (row.Contains("Exchange") && !string.IsNullOrEmpty(row["Exchange"].Value.ToString()) && row["Exchange"].Value.ToString() != "N/A")
                {
                    exchange = row["Exchange"].Value.ToString();
                }
                if (row.Contains("Sort") && !string.IsNullOrEmpty(row["Sort"].Value.ToString()) && row["Sort"].Value.ToString() != "N/A")
                {
                    iSort = row["Sort"].Value.ToString();
                }
                // Example: exchange "SH" and code "ab1" give " SH" + "   AB1" = " SH   AB1". Only
                // the code is upper-cased, values longer than the pad width are kept whole, and a
                // later row with the same key overwrites an earlier one.
                string strSymbol = exchange.PadLeft(3, ' ') + secCode.PadLeft(6, ' ').ToUpper();
                dicGoodsSort[strSymbol] = iSort;
            }
            
            // The sort is applied only to goods cached at this moment. Goods added later get it
            // when QuoteSubscribe runs.
            foreach (var item in CacheManager.CacheGoodsBaseInfos)
            {
                if (dicGoodsSort.ContainsKey(item.Symbol.ToUpper()))
                {
                    item.Sort = dicGoodsSort[item.Symbol.ToUpper()];
                }              
            }
       
        }

        /// <summary>
        /// 行情订阅
        /// </summary>
        public static void QuoteSubscribe()
        {
            // Every cached goods item is subscribed. With an empty cache, the proxy is given a
            // null subscription.
            var allSubscribeGoods = CacheManager.CacheGoodsBaseInfos;
            if (ApplicationParameter.QuotationProxy == 0)
            {
                var _quoteClientProxy = LinkerHelper.GetQuoteComponentProxy() as QuoteComponentProxy;
                if (_quoteClientProxy == null)
                {
                    return;
                }
                // The component proxy takes the subscription as a string, while the real-time
                // proxy below takes bytes.
                var subScribeSymbol = !allSubscribeGoods.Any() ? null : QuoteDatagramHelper.ToQuoteDatagramString(allSubscribeGoods.ToList());
                _quoteClientProxy.Subscribe(subScribeSymbol);
            }
            else if (ApplicationParameter.QuotationProxy == 1)
            {
                var _quoteRealTimeProxy = LinkerHelper.GetQuoteComponentProxy() as QuoteRealTimeProxy;
                if (_quoteRealTimeProxy == null)
                {
                    return;
                }
                // For the real-time proxy, the subscription travels as the payload of a
                // Subcribe_Quote datagram with Tag2 0x02.
                var datagram = new Datagram { Tag = (byte)PrimaryFunction.Subcribe_Quote, Tag2 = 0x02 };
                var subScribeSymbol = !allSubscribeGoods.Any() ? null : QuoteDatagramHelper.ToQuoteDatagramBytes(allSubscribeGoods.ToList());
                datagram.SetData(subScribeSymbol);
                _quoteRealTimeProxy.Send(datagram);
            }
            // This reapplies the last received sort map to the current cache. It is skipped until
            // SetGoodsSorts has run once.
            if (dicGoodsSort != null)
            {               
                foreach (var item in CacheManager.CacheGoodsBaseInfos)
                {
                    if (dicGoodsSort.ContainsKey(item.Symbol.ToUpper()))
                    {
                        item.Sort = dicGoodsSort[item.Symbol.ToUpper()];
                    }
                }
            }
        }

        #endregion 静态方法
    }
}
