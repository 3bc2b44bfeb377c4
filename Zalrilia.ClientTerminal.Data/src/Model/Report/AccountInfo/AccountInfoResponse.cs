using System.Collections.Generic;
using Zalrilia.ClientTerminal.Data.Model.Report.NewAccountReport;

namespace Zalrilia.ClientTerminal.Data.Model.Report.AccountInfo
{
    /// <summary>
    /// Aggregate report payload. Each list holds one section of the account report, and any of them
    /// may be null if it was never assigned.
    /// </summary>
    public class AccountInfoResponse
    {
        public List<InvestorBaseInfo> InvestorBaseInfoList { get; set; }
        public List<TaAccountSummary> TaAccountSummaryList { get; set; }

        public List<HolderDetailInfo> HolderDetailInfoList { get; set; }
        public List<CloseDetailInfo> CloseDetailInfoList { get; set; }

        /// <summary>
        /// 竞价平仓明细
        /// </summary>
        public List<BidCloseDetailInfo> BidCloseDetailList { get; set; }
        /// <summary>
        /// 竞价持仓明细
        /// </summary>
        public List<BidHolderDetailInfo> BidHolderDetailList { get; set; }

        public List<SaleSubscriptDetailInfo> SaleApplyDetailList { get; set; }
        public List<TaAccountLog> TaAccountLogList { get; set; }
    }

    /// <summary>
    /// One closed bid-trading position in the report. Time fields are strings exactly as received,
    /// not parsed dates.
    /// </summary>
    public class BidCloseDetailInfo
    {
        /// <summary>
        /// 下单时间
        /// </summary>
        public string OpenTime { get; set; }
        /// <summary>
        /// 交易时间
        /// </summary>
        public string CloseTime { get; set; }
        /// <summary>
        /// 品种名称
        /// </summary>
        public string GoodsName { get; set; }
        /// <summary>
        /// 买卖方向
        /// </summary>
        public string BuyOrSell { get; set; }
        /// <summary>
        /// 建仓价
        /// </summary>
        public decimal OpenPrice { get; set; }
        /// <summary>
        /// 建仓价
        /// </summary>
        public string HolderPrice { get; set; }
        /// <summary>
        /// 平仓价
        /// </summary>
        public decimal ClosePrice { get; set; }
        /// <summary>
        /// 交易重量
        /// </summary>
        public decimal CloseQty { get; set; }
        /// <summary>
        /// 平仓盈亏
        /// </summary>
        public string ClosePL { get; set; } 
        /// <summary>
        /// 实际盈亏
        /// </summary>
        public decimal ActualPL { get; set; } 
        /// <summary>
        /// 交易手续费
        /// </summary>
        public decimal TradeCharge { get; set; } 
        /// <summary>
        /// 交易金额
        /// </summary>
        public decimal TradeAmount { get; set; } 
        /// <summary>
        /// 订单类型
        /// </summary>
        public string OrderType { get; set; }
        /// <summary>
        /// 订单ID
        /// </summary>
        public long OrderID { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        public string OperatorCode { get; set; }
        /// <summary>
        /// 利息
        /// </summary>
        public decimal TotalInterest { get; set; }
        /// <summary>
        /// 仓储费
        /// </summary>
        public decimal TotalWhExpense { get; set; }
    }

    /// <summary>
    /// One open bid-trading position in the report.
    /// </summary>
    public class BidHolderDetailInfo
    {
        /// <summary>
        /// 下单时间
        /// </summary>
        public string OpenTime { get; set; }
        /// <summary>
        /// 品种名称
        /// </summary>
        public string GoodsName { get; set; }
        /// <summary>
        /// 买卖方向
        /// </summary>
        public string BuyOrSell { get; set; }
        /// <summary>
        /// 建仓价
        /// </summary>
        public decimal OpenPrice { get; set; }
        /// <summary>
        /// 持仓价
        /// </summary>
        public decimal HolderPrice { get; set; }
        /// <summary>
        /// 持仓重量
        /// </summary>
        public decimal HolderQty { get; set; }
        /// <summary>
        /// 止盈价
        /// </summary>
        public decimal SpPrice { get; set; }
        /// <summary>
        /// 止损价
        /// </summary>
        public decimal SlPrice { get; set; }
        /// <summary>
        /// 浮动盈亏
        /// </summary>
        public decimal FloatPL { get; set; }
        /// <summary>
        /// 预计盈亏
        /// </summary>
        public decimal ReckonPL { get; set; }
        /// <summary>
        /// 交易手续费
        /// </summary>
        public decimal TradeCharge { get; set; } 
        /// <summary>
        /// 持仓市值
        /// </summary>
        public decimal PositinMarketValue { get; set; }
        /// <summary>
        /// 占用资金
        /// </summary>
        public decimal UsedMargin { get; set; }
        /// <summary>
        /// 持仓类型
        /// </summary>
        public string HoldType { get; set; }
        /// <summary>
        /// 订单ID
        /// </summary>
        public long OrderID { get; set; }
        /// <summary>
        /// 利息
        /// </summary>
        public decimal TotalInterest { get; set; }
        /// <summary>
        /// 仓储费
        /// </summary>
        public decimal TotalWhExpense { get; set; }
    }

    /// <summary>
    /// One subscription application together with its allocation and winning results.
    /// </summary>
    public class SaleSubscriptDetailInfo
    {
        /// <summary>
        /// 申购日期
        /// </summary>
        public string SubscriptDate { get; set; }
        /// <summary>
        /// 品种名称
        /// </summary>
        public string GoodsName { get; set; }
        /// <summary>
        /// 申购单位
        /// </summary>
        public string AgreeUnit { get; set; }
        /// <summary>
        /// 申购数量
        /// </summary>
        public decimal Qty { get; set; }
        /// <summary>
        /// 申购价格
        /// </summary>
        public decimal SubscriptPrice { get; set; }
        /// <summary>
        /// 申购金额
        /// </summary>
        public decimal SubscriptMoney { get; set; }
        /// <summary>
        /// 申购手续费
        /// </summary>
        public decimal SubscriptCharge { get; set; }
        /// <summary>
        /// 冻结申购金额
        /// </summary>
        public decimal FreezedSubscriptMoney { get; set; }
        /// <summary>
        /// 冻结申购手续费
        /// </summary>
        public decimal FreezedSubscriptcharge { get; set; }
        /// <summary>
        /// 申购ID
        /// </summary>
        public long OrderId { get; set; }
        /// <summary>
        /// 配号数量
        /// </summary>
        public long DistributionNums { get; set; }
        /// <summary>
        /// 中签数量
        /// </summary>
        public long WinNums { get; set; }
        /// <summary>
        /// 中签手续费
        /// </summary>
        public decimal WinCharge { get; set; }
        /// <summary>
        /// 中签金额
        /// </summary>
        public decimal WinMoney { get; set; }
        /// <summary>
        /// 配号编号
        /// </summary>
        public long DistributionsNo { get; set; }
        /// <summary>
        /// 尾号编号
        /// </summary>
        public string WintailNo { get; set; } 
    } 
}
