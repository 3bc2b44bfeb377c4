using System;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model
{
    /// <summary>
    /// The fields sent for a single order entry. The stop-loss and take-profit prices appear twice,
    /// as SLPrice/SPPrice and as SlTriggerPrice/SpTriggerPrice. Which pair is read depends on the
    /// code that sends the order, so both must be filled consistently. RelationTicket applies only
    /// when placing a pending order that closes a position.
    /// </summary>
    public class EntrustOrder
    {
        /// <summary>
        /// 账户类型
        /// </summary>
        public ClientAccountType AccountType { get; set; }
        /// <summary>
        /// 当前行情价
        /// </summary>
        public decimal CurtQuotePrice { get; set; }

        /// <summary>
        /// 客户设置的允许交易浮动
        /// </summary>
        public decimal AllowTradeSub { get; set; }

        /// <summary>
        /// 订单买卖方向
        /// </summary>
        public Direction BuyOrSell { get; set; }

        /// <summary>
        /// 买卖盘口%
        /// </summary>
        public double BuyOrSellPtSub { get; set; }

        /// <summary>
        /// 成交价（委托价）
        /// </summary>
        public decimal EntrustPrice { get; set; }

        /// <summary>
        /// 成交数量（委托数量）
        /// </summary>
        public decimal EntrustQuantity { get; set; }

        /// <summary>
        /// 品种代码
        /// </summary>
        public string GoodsCode { get; set; }

        /// <summary>
        /// 会员代码
        /// </summary>
        public string MemberCode { get; set; }

        /// <summary>
        /// 订单操作代码
        /// </summary>
        public string OperatorCode { get; set; }

        /// <summary>
        /// 订单类型
        /// </summary>
        public OrderType OrderType { get; set; }

        /// <summary>
        /// 止损触发价
        /// </summary>
        public decimal SLPrice { get; set; }

        /// <summary>
        /// 专户账户
        /// </summary>
        public string SpecialAccount { get; set; }

        /// <summary>
        ///  止盈触发价
        /// </summary>
        public decimal SPPrice { get; set; }

        /// <summary>
        /// 交易代码
        /// </summary>
        public string TradeCode { get; set; }

        /// <summary>
        /// 订单有效日期
        /// </summary>
        public DateTime ValidTime { get; set; }

        /// <summary>
        /// 到期单类型
        /// </summary>
        public ExpirationType ValidType { get; set; }

        /// <summary>
        /// 对冲订单ID，为平仓挂单时参数
        /// </summary>
        public long RelationTicket { get; set; }

        /// <summary>
        /// 点差%
        /// </summary>
        public decimal PtSub { get; set; }

        /// <summary>
        /// 下单方式
        /// </summary>
        public OrderMode OrderMode { get; set; }

        /// <summary>
        /// 交易平仓方式
        /// </summary>
        public TradeCloseMode TradeCloseMode { get; set; }

        /// <summary>
        /// 止盈止损类型(单独设置止盈止损)
        /// </summary>
        public StrategyType StrategyType { get; set; }

        /// <summary>
        /// 止损触发价
        /// </summary>
        public decimal SlTriggerPrice { get; set; }

        /// <summary>
        /// 止盈触发价
        /// </summary>
        public decimal SpTriggerPrice { get; set; }

        /// <summary>
        /// 反向开仓价格
        /// </summary>
        public decimal ReverseOpenPrice { get; set; }

        /// <summary>
        /// 标识号
        /// </summary>
        public int MarkId { get; set; }
        /// <summary>
        /// 商品编号
        /// </summary>
        public int GoodId { get; set; }

        /// <summary>
        /// 匹配交易起始时间
        /// </summary>
        public string TransferStartTime { get; set; }
        /// <summary>
        /// 匹配交易截至时间
        /// </summary>
        public string TransferEndTime { get; set; }
        /// <summary>
        /// 反向开仓标记
        /// </summary>
        public ReverseOpenFlag ReverseOpenFlag { get; set; }
        /// <summary>
        /// 交收类型
        /// </summary>
        public int SpoType { get; set; }
        /// <summary>
        /// 发行交易类型
        /// </summary>
        public int IssueSubType { get; set; }

    }
}
