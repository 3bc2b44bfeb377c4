namespace Zalrilia.ClientTerminal.Data.Model.Report
{
    using System;

    /// <summary>
    /// One pending-order row. EntrustPrice is a string, while SpPrice and SlPrice are decimals, so
    /// the limit price can hold text that is not a number.
    /// </summary>
    public class OrderDetail
    {
        /// <summary>

        /// 所属分中心
        /// </summary>
        public int AreaID
        {
            get;
            set;
        }

        /// <summary>

        /// 所属分中心
        /// </summary>
        public string AreaName
        {
            get;
            set;
        }

        /// <summary>

        /// 买卖方向
        /// </summary>
        public string BuyOrSell
        {
            get;
            set;
        }


        /// <summary>

        /// 委托撤销数量
        /// </summary>
        public decimal CancelQty
        {
            // Carried as received. No rule in this class ties EntrustQty to TradeQty, CancelQty
            // and NotQty.
            get;
            set;
        }

        /// <summary>

        /// 委托价格
        /// </summary>
        public string EntrustPrice
        {
            // Unlike SpPrice and SlPrice this is text and may not parse as a number.
            get;
            set;
        }

        /// <summary>

        /// 委托止盈止损
        /// </summary>
        public string SpSl
        {
            get;
            set;
        }

        /// <summary>

        /// 委托数量
        /// </summary>
        public decimal EntrustQty
        {
            get;
            set;
        }

        /// <summary>

        /// 委托时间
        /// </summary>
        public DateTime EntrustTime
        {
            // A DateTime, whereas ValidTime is a string, so the two cannot be compared directly.
            get;
            set;
        }

        /// <summary>

        /// 冻结保证金
        /// </summary>
        public decimal FreezeMargin
        {
            get;
            set;
        }

        /// <summary>

        /// 商品代码
        /// </summary>
        public string GoodsCode
        {
            get;
            set;
        }

        /// <summary>

        /// 商品名称
        /// </summary>
        public string GoodsName
        {
            get;
            set;
        }

        /// <summary>

        /// 交易所
        /// </summary>
        public int MarketID
        {
            get;
            set;
        }

        /// <summary>

        /// 交易所
        /// </summary>
        public string MarketName
        {
            get;
            set;
        }

        /// <summary>

        /// 会员号
        /// </summary>
        public string MemberCode
        {
            get;
            set;
        }

        /// <summary>

        /// 开平
        /// </summary>
        public string OpenClose
        {
            get;
            set;
        }

        /// <summary>

        /// 委托号
        /// </summary>
        public string OrderID
        {
            get;
            set;
        }

        /// <summary>

        /// 委托状态
        /// </summary>
        public string OrderStatus
        {
            get;
            set;
        }

        /// <summary>

        /// 委托类型
        /// </summary>
        public string OrderType
        {
            get;
            set;
        }

        /// <summary>

        /// 委托止损价
        /// </summary>
        public decimal SlPrice
        {
            // Stored apart from the SpSl display text. Changing one does not update the other.
            get;
            set;
        }

        /// <summary>

        /// 所属专户
        /// </summary>
        public string SpecialAccount
        {
            get;
            set;
        }

        /// <summary>

        /// 委托止盈价
        /// </summary>
        public decimal SpPrice
        {
            get;
            set;
        }

        /// <summary>

        /// 交易码
        /// </summary>
        public string TradeCode
        {
            // The same value that HolderDetail and OrderDetailLog describe as the login account.
            get;
            set;
        }

        /// <summary>

        /// 已成交数量
        /// </summary>
        public decimal TradeQty
        {
            get;
            set;
        }

        /// <summary>

        /// 有效时间
        /// </summary>
        public string ValidTime
        {
            // Free text; this class has no rule for its format.
            get;
            set;
        }

        /// <summary>
        /// 待成交数量
        /// </summary>
        public decimal NotQty { get; set; }

        /// <summary>
        /// 摘要
        /// </summary>
        public string Remark { get; set; }
    }
}
