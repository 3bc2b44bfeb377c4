namespace Zalrilia.ClientTerminal.Data.Model.Report.AccountInfo
{
    /// <summary>
    /// Account balance summary. Field names keep the casing of the data they are bound from, so
    /// renaming them would break that mapping.
    /// </summary>
    public class TaAccountSummary
    {
        /// <summary>
        /// 期初余额
        /// </summary>
        public decimal BALANCE { get; set; }

        /// <summary>
        /// 入金
        /// </summary>
        public decimal INAMOUNT { get; set; }
        /// <summary>
        /// 出金
        /// </summary>
        public decimal OUTAMOUNT { get; set; }

        /// <summary>
        /// 当前余额
        /// </summary>
        public decimal AllAmount
        {
            // Current balance minus opening balance and both flows. Example: CURRENTBALANCE 1200,
            // BALANCE 1000, INAMOUNT 300, OUTAMOUNT 0 gives -100.
            get { return CURRENTBALANCE - BALANCE - INAMOUNT - OUTAMOUNT; }
        }

        /// <summary>
        /// 账户权益
        /// </summary>
        public decimal CurrentChanges
        {
            // Net change since the opening balance. Example: 1200 - 1000 gives 200.
            get { return CURRENTBALANCE - BALANCE; }
        }

        /// <summary>
        /// 账户余额
        /// </summary>
        public decimal CURRENTBALANCE { get; set; }

        /// <summary>
        /// 可用资金
        /// </summary>
        public decimal Availmargin { get; set; }

        /// <summary>
        /// 冻结资金
        /// </summary>
        public decimal SYSTEMMODULEFREEZEMONEY { get; set; }

        /// <summary>
        /// 动态权益
        /// </summary>
        public decimal DynamicHoldIncome_Free { get; set; }

        /// <summary>
        /// 贵金属持仓盈亏
        /// </summary>
        public decimal RECKONPL { get; set; }

        /// <summary>
        /// 贵金属平仓盈亏
        /// </summary>
        public decimal CLOSEPL { get; set; }

        /// <summary>
        /// 贵金属手续费
        /// </summary>
        public decimal TRADECHARGE { get; set; }

        /// <summary>
        /// 利息
        /// </summary>
        public decimal INTEREST { get; set; }

        /// <summary>
        /// 占用保证金
        /// </summary>
        public decimal USEDMARGIN { get; set; }

        /// <summary>
        /// 挂单保证金
        /// </summary>
        public decimal FREEZEMARGIN { get; set; }

        /// <summary>
        /// 挂发行份额手续费
        /// </summary>
        public decimal SalePublishCharge { get; set; }

        /// <summary>
        /// 冻结申购手续费
        /// </summary>
        public decimal SaleSubscriptCharge { get; set; }

        /// <summary>
        /// 冻结申购手续费
        /// </summary>
        public decimal SaleSubscriptCharge_Free { get; set; }

        /// <summary>
        /// 已用包销手续费
        /// </summary>
        public decimal SaleUnderwriteCharge { get; set; }

        /// <summary>
        /// 已发行份额数量金额
        /// </summary>
        public decimal SalePublishAmount { get; set; }

        /// <summary>
        /// 冻结申购金额
        /// </summary>
        public decimal SaleSubscriptMargin { get; set; }

        /// <summary>
        /// 冻结申购金额
        /// </summary>
        public decimal SaleSubscriptMargin_Free { get; set; }

        /// <summary>
        /// 出入金
        /// </summary>
        public decimal InOut
        {
            // The plain sum of the two amounts. Example: 300 in and 50 out gives 350.
            get { return INAMOUNT + OUTAMOUNT; }
        }

        /// <summary>
        /// 远期浮动盈亏
        /// </summary>
        public decimal OtcBalancePL { get; set; }

        /// <summary>
        /// 远期平仓盈亏
        /// </summary>
        public decimal OtcClosePL { get; set; }

        /// <summary>
        /// 远期交易佣金
        /// </summary>
        public decimal OtcTradeCommision { get; set; }

        /// <summary>
        /// 远期贮藏费
        /// </summary>
        public decimal OtcContango { get; set; }


        /// <summary>
        /// 竞价浮动盈亏
        /// </summary>
        public decimal BidBalancePL { get; set; }

        /// <summary>
        /// 竞价平仓盈亏
        /// </summary>
        public decimal BidClosePL { get; set; }

        /// <summary>
        /// 竞价交易佣金
        /// </summary>
        public decimal BidTradeCommision { get; set; }

        /// <summary>
        /// 竞价品种占用资金
        /// </summary>
        public decimal BiddingFullAmount { get; set; }

        /// <summary>
        /// 竞价动态盈亏
        /// </summary>
        public decimal BidDynamicHoldProfit { get; set; }

        /// <summary>
        /// 竞价仓储费
        /// </summary>
        public decimal BidStorageSaveCharge { get; set; }




        /// <summary>
        /// 交收应付余额
        /// </summary>
        public decimal DELIVERYCHARGE { get; set; }

        /// <summary>
        /// 交收应付保证金
        /// </summary>
        public decimal DELIVERYMARGIN { get; set; }

        /// <summary>
        /// 交收商品货款
        /// </summary>
        public decimal ATTORNPAYMENT { get; set; }

        /// <summary>
        /// 交收商品延期
        /// </summary>
        public decimal DELIVERYDELAY { get; set; }

        /// <summary>
        /// 交收商品检验
        /// </summary>
        public decimal INSPECTIONCHANGES { get; set; }

        /// <summary>
        /// 交收商品仓储
        /// </summary>

        public decimal GODOWNCHANGES { get; set; }

        /// <summary>
        /// 交收商品过户
        /// </summary>
        public decimal ATTORNCHARGE { get; set; }

        /// <summary>
        /// Sum of inspection, storage and transfer charges. Example: 10 + 20 + 5 gives 35.
        /// </summary>
        public decimal DeliveryOther {
            get { return INSPECTIONCHANGES + GODOWNCHANGES + ATTORNCHARGE; }
        }
    }
}
