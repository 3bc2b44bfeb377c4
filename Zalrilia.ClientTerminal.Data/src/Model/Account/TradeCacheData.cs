/*
 * Caches the trade query results for one trade code. It keeps one observable collection per result
 * kind (open orders, holding summaries, close orders, limit orders, completed orders, delivery
 * details, notices, announcements and warnings), plus one boolean flag per query kind. The
 * constructor records the trade code and leaves every flag false. The class itself never sets a
 * flag or fills a collection, so callers own both. Only the notice and announcement collections
 * start out empty; the rest stay null until assigned, so readers must check for null before
 * enumerating them.
 */
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Data.Model.Delivery;
namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    #region 条件实体类

    public class TradeCacheData
    {
        /// <summary>
        /// Created eagerly so MessageNoticeOrders can be enumerated or added to right after
        /// construction. Assigning the property replaces this instance, and assigning null makes
        /// later reads return null. The announcement collection below follows the same rule.
        /// </summary>
        private ObservableCollection<Announcement> _messageNoticeOrders = new ObservableCollection<Announcement>();
        private ObservableCollection<Announcement> _messageAnnouncementOrders = new ObservableCollection<Announcement>();

        /// <summary>
        /// 交易账户
        /// </summary>
        public string TradeCode { get; set; }

        /// <summary>
        /// 报单缓存
        /// </summary>
        public ObservableCollection<OpenOrder> OpenOrders { get; set; }

        /// <summary>
        /// 是否查询报单
        /// </summary>
        public bool OpenOrderFlag { get; set; }

        /// <summary>
        /// 是否查询持仓汇总
        /// </summary>
        public bool HoldingSummaryFlag { get; set; }

        /// <summary>
        /// 是否查询平仓
        /// </summary>
        public bool CloseOrderFlag { get; set; }

        /// <summary>
        /// 是否查询限价单
        /// </summary>
        public bool LimitOrderFlag { get; set; }

        /// <summary>
        /// 是否查询成交单
        /// </summary>
        public bool CompleteOrderFlag { get; set; }

        /// <summary>
        /// 是否查询消息通知
        /// </summary>
        public bool MessageNoticeOrderFlag { get; set; }

        /// <summary>
        /// 是否查询消息公告
        /// </summary>
        public bool MessageAnnouncementOrderFlag { get; set; }

        /// <summary>
        /// 是否查询交割单
        /// </summary>
        public bool DeliveryOrderFlag { get; set; }

        /// <summary>
        /// 持仓汇总缓存
        /// </summary>
        public ObservableCollection<HoldingSummary> HoldingSummaries { get; set; }

        /// <summary>
        /// 平仓缓存
        /// </summary>
        public ObservableCollection<CloseOrder> CloseOrders { get; set; }

        /// <summary>
        /// 限价单缓存
        /// </summary>
        public ObservableCollection<LimitOrder> LimitOrders { get; set; }

        /// <summary>
        /// 成交单缓存
        /// </summary>
        public ObservableCollection<CompleteOrder> ComplateOrders { get; set; }

        /// <summary>
        /// 交割单缓存
        /// </summary>
        public ObservableCollection<DeliveryDetail> DeliveryDetail { get; set; }

        /// <summary>
        /// 消息通知缓存
        /// </summary>
        public ObservableCollection<Announcement> MessageNoticeOrders
        {
            get { return _messageNoticeOrders; }
            set { _messageNoticeOrders = value; }
        }

        /// <summary>
        /// 消息公告缓存
        /// </summary>
        public ObservableCollection<Announcement> MessageAnnouncementOrders
        {
            get { return _messageAnnouncementOrders; }
            set { _messageAnnouncementOrders = value; }
        }

        /// <summary>
        /// 风险公告缓存
        /// </summary>
        public ObservableCollection<Warning> WarningOrders { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public TradeCacheData(string tradeCode)
        {
            // These flags are reset explicitly although false is already the bool default.
            // CompleteOrderFlag is not assigned here and keeps that default, so every flag starts
            // false.
            TradeCode = tradeCode;
            OpenOrderFlag = false;
            HoldingSummaryFlag = false;
            CloseOrderFlag = false;
            LimitOrderFlag = false;
            MessageAnnouncementOrderFlag = false;
            MessageNoticeOrderFlag = false;

            DeliveryOrderFlag = false;
        }
    }
    #endregion
}
