using System;

namespace Zalrilia.ClientTerminal.Data.Model.Report
{
    /// <summary>
    /// One holding row of the account report. Several fields come as an id and name pair, such as
    /// AreaID with AreaName and MarketID with MarketName; only the name is for display.
    /// </summary>
    public class HolderDetail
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

        /// 流水号
        /// </summary>
        public long autoID
        {
            // The lower-case name is part of the data contract, so renaming it would change the
            // serialized member name.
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

        /// 手续费
        /// </summary>
        public decimal Charge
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

        /// 持仓均价
        /// </summary>
        public decimal HolderPrice
        {
            get;
            set;
        }

        /// <summary>

        /// 利息
        /// </summary>
        public decimal Interest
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

        /// 绑定委托单号
        /// </summary>
        public string OrderID
        {
            get;
            set;
        }

        /// <summary>

        /// 委托单类型
        /// </summary>
        public string OrderType
        {
            get;
            set;
        }

        /// <summary>

        /// 盯市盈亏
        /// </summary>
        public decimal ReckonPL
        {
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

        /// 持仓金额
        /// </summary>
        public decimal TradeAmount
        {
            get;
            set;
        }

        /// <summary>

        /// 登录账号
        /// </summary>
        public string TradeCode
        {
            get;
            set;
        }

        /// <summary>

        /// 持仓数量
        /// </summary>
        public decimal TradeQty
        {
            get;
            set;
        }

        /// <summary>

        /// 持仓时间
        /// </summary>
        public DateTime TradeTime
        {
            // This is a DateTime, while OpenTime below is a string. Formatting the two differently
            // can show different times for the same holding.
            get;
            set;
        }

        /// <summary>

        /// 已用保证金
        /// </summary>
        public decimal UsedMargin
        {
            get;
            set;
        }

        /// <summary>

        /// 浮动止盈止损
        /// </summary>
        public string SpSl
        {
            // Carried as display text, not as separate take-profit and stop-loss prices.
            get;
            set;
        }

        /// <summary>
        /// 浮动盈亏
        /// </summary>
        public decimal FloatPL { get; set; }

        /// <summary>
        /// 委托成交均价
        /// </summary>
        public decimal OrderDetailPrice { get; set; }

        /// <summary>
        /// 持仓明细均价
        /// </summary>
        public decimal HolderDetailPrice { get; set; }

        /// <summary>
        /// A string, unlike TradeTime, so any parsing or ordering has to be done by the caller.
        /// </summary>
        public string OpenTime { get; set; }

        /// <summary>
        /// Carried as received; nothing in this class computes it from FloatPL or any other field.
        /// </summary>
        public decimal AbsPL { get; set; }

    }
}
