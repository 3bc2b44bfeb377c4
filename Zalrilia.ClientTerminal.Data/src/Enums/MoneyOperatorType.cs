using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 资金操作类型
    /// 系统内的任何发生了资金变化的都要有操作类型，如穿仓，调整等
    /// 参加代码 CZalriliaLongs::SaveMoneyOpGroup
    /// 参加数据库脚本 insert into dic_define_info ,但网站上的select * from dic_define_info as a where a.DicType = 'SAL100','SAL101','SAL102'用于行情发脚本和扩展定义的配置信息的字段，与本页面的上下限对应
    /// 横亘在数据库里
    /// </summary>
    public enum MoneyOperatorType
    {
        /// <summary>
        /// 资本利息
        /// </summary>
        [ItemDisc("Enum_CpitalInterest")]
        CpitalInterest = 0x0,
        /// <summary>
        /// 交易手续费
        /// </summary>
        [ItemDisc("Enum_TradeCommision")]
        TradeCommision = 0x1,
        /// <summary>
        /// 入金
        /// </summary>
        [ItemDisc("Enum_MoneyOpTypeIn")]
        MoneyOpTypeIn = 0x2,
        /// <summary>
        /// 平仓
        /// </summary>
        [ItemDisc("Enum_ClosePL")]
        ClosePL = 0x3,
        /// <summary>
        /// 平衡平仓盈亏
        /// </summary>
        [ItemDisc("Enum_BalancePL")]
        BalancePL = 0x4,
        /// <summary>
        /// 延期费
        /// </summary>
        [ItemDisc("Enum_Contango")]
        Contango = 0x5,
        /// <summary>
        /// 出金
        /// </summary>
        [ItemDisc("Enum_MoneyOpTypeOut")]
        MoneyOpTypeOut = 0x6,
        /// <summary>
        /// 资本费
        /// </summary>
        [ItemDisc("Enum_CpitalCommission")]
        CpitalCommission = 0x7,
        /// <summary>
        /// 出入金调整
        /// </summary>
        [ItemDisc("Enum_InOutAmountAdjust")]
        InOutAmountAdjust = 0x8,
        /// <summary>
        /// 盈亏调整
        /// </summary>
        [ItemDisc("Enum_PLAdjust")]
        PLAdjust = 0x9,
        /// <summary>
        /// 仓储费
        /// </summary>
        [ItemDisc("Enum_WarehouseCharge")]
        WarehouseCharge = 0xA,
        /// <summary>
        /// 交收总额
        /// </summary>
        [ItemDisc("Enum_DeliveryAllAmount")]
        DeliveryAllAmount = 0xB,
        /// <summary>
        /// 分摊手续费
        /// </summary>
        [ItemDisc("Enum_DivideTradeCommision")]
        DivideTradeCommision = 0xC,
        /// <summary>
        /// 分摊平仓盈亏
        /// </summary>
        [ItemDisc("Enum_DivideClosePL")]
        DivideClosePL = 0xD,
        /// <summary>
        /// 分摊平衡平仓盈亏
        /// </summary>
        [ItemDisc("Enum_DivideBalancePL")]
        DivideBalancePL = 0xE,
        /// <summary>
        /// 分摊延期费
        /// </summary>
        [ItemDisc("Enum_DivideContango")]
        DivideContango = 0xF,
        /// <summary>
        /// 分摊仓储费
        /// </summary>
        [ItemDisc("Enum_DivideWareHouseCharge")]
        DivideWareHouseCharge = 0x10,
        /// <summary>
        /// 分摊交收费用
        /// </summary>
        [ItemDisc("Enum_DivideDeliveryCharge")]
        DivideDeliveryCharge = 0x11,
        /// <summary>
        /// 分摊交收保证金
        /// </summary>
        [ItemDisc("Enum_DivideDeliveryMargin")]
        DivideDeliveryMargin = 0x12,
        /// <summary>
        /// 交收总额
        /// </summary>
        [ItemDisc("Enum_DeliveryAmount")]
        DeliveryAmount = 0x13,
        /// <summary>
        /// 交收费
        /// </summary>
        [ItemDisc("Enum_DeliveryCharge")]
        DeliveryCharge = 0x14,
        /// <summary>
        /// 预支付转入金额
        /// </summary>
        [ItemDisc("Enum_ExPayMoney")]
        ExPayMoney = 0x15,
        /// <summary>
        /// 仓储检测费
        /// </summary>
        [ItemDisc("Enum_InspectionChanges")]
        InspectionChanges = 0x16,
        /// <summary>
        /// 出库费
        /// </summary>
        [ItemDisc("Enum_GodownChanges")]
        GodownChanges = 0x17,
        /// <summary>
        /// 仓储转做费
        /// </summary>
        [ItemDisc("Enum_AttornCharge")]
        AttornCharge = 0x18,
        /// <summary>
        /// 转做资金
        /// </summary>
        [ItemDisc("Enum_AttornPayment")]
        AttornPayment = 0x19,
        /// <summary>
        /// 交收延期费
        /// </summary>
        [ItemDisc("Enum_DeliveryDelay")]
        DeliveryDelay = 0x1A,
        /// <summary>
        /// 交收延期罚息
        /// </summary>
        [ItemDisc("Enum_DeliveryDelayBalance")]
        DeliveryDelayBalance = 0x1B,
        /// <summary>
        /// 余额利息
        /// </summary>
        [ItemDisc("BalanceInterest")]
        BalanceInterest = 0x1C,
        /// <summary>
        /// 余额利息支出
        /// </summary>
        [ItemDisc("BalanceInterestPay")]
        BalanceInterestPay = 0x1D,
        /// <summary>
        /// 畅投计划平仓结存
        /// </summary>
        [ItemDisc("FocusBack")]
        FocusBack = 0x1E,
        /// <summary>
        /// 定向增发申请费
        /// </summary>
        [ItemDisc("FinanceSellCharge")]
        FinanceSellCharge = 0x1F,
        /// <summary>
        /// 定向增发中签费
        /// </summary>
        [ItemDisc("FinanceBuyCharge")]
        FinanceBuyCharge = 0x20,
        /// <summary>
        /// 认购金额
        /// </summary>
        [ItemDisc("Report_SubscriptionAmount")]
        FinanceBuyAmount = 0x21,
        /// <summary>
        /// 定向增发保证金
        /// </summary>
        [ItemDisc("FinanceMargin")]
        FinanceMargin = 0x22,
        /// <summary>
        /// 定向增发实分利息
        /// </summary>
        [ItemDisc("FinanceInterest")]
        FinanceInterest = 0x23,
        /// <summary>
        /// 定向增发实分本金
        /// </summary>
        [ItemDisc("FinancePrincipal")]
        FinancePrincipal = 0x24,
        /// <summary>
        /// 银证转账
        /// </summary>
        [ItemDisc("BankTransfer")]
        BankTransfer = 0x26,
        /// <summary>
        /// 转让手续费
        /// </summary>
        [ItemDisc("FinanceTransferCharge")]
        FinanceTransferCharge = 0x27,
        /// <summary>
        /// Explicit values continue the sequence after FinanceTransferCharge (0x27); the numbers,
        /// not the names, identify the kind, so they must not be renumbered.
        /// </summary>
        [ItemDisc("SaleSubscriptMargin")]
        SaleSubscriptMargin = 40,
        [ItemDisc("SaleSubscriptCharge")]
        SaleSubscriptCharge = 41,
        /// <summary>
        /// 系统交换费
        /// </summary>
        [ItemDisc("FinanceExchangeCharge")]
        FinanceExchangeCharge = 0x2A,
        /// <summary>
        /// Return kinds sit right after FinanceExchangeCharge (0x2A) and pair with
        /// SaleSubscriptMargin and SaleSubscriptCharge.
        /// </summary>
        [ItemDisc("SaleSubscriptMargin_Return")]
        SaleSubscriptMargin_Return = 0x2B,
        [ItemDisc("SaleSubscriptCharge_Return")]
        SaleSubscriptCharge_Return = 0x2C,
        /// <summary>
        /// Decimal 45 equals 0x2D; the mix of decimal and hex literals does not break the run of
        /// consecutive values.
        /// </summary>
        [ItemDisc("DivideSaleCharge")]
        DivideSaleCharge = 45,
        /// <summary>
        /// Value 46 is shared with PaymentType.FinanceTransferBuyAmount, so both enums decode the
        /// same number alike.
        /// </summary>
        [ItemDisc("FinanceTransferBuyAmount")]
        FinanceTransferBuyAmount = 0x2E,
        [ItemDisc("FinanceTransferBuyCharge")]
        FinanceTransferBuyCharge = 0x2F,
        /// <summary>
        /// Values 0x30 onward continue without gaps; insert new kinds only at the end, after
        /// DeliveryPenalty.
        /// </summary>
        [ItemDisc("BiddingFullAmount")]
        BiddingFullAmount = 0x30,
        [ItemDisc("FinancePenalty")]
        FinancePenalty = 0x31,
        /// <summary>
        /// Decimal 50 equals 0x32, which PaymentType gives to FinancePenalty; here FinancePenalty
        /// is 0x31, so the two enums disagree on 49 and 50.
        /// </summary>
        [ItemDisc("FinanceTransferAmount")]
        FinanceTransferAmount = 50,
        [ItemDisc("SaleUnderwriteCharge")]
        SaleUnderwriteCharge = 0x33,
        [ItemDisc("SalePublishCharge")]
        SalePublishCharge = 0x34,
        /// <summary>
        /// The four adjustment kinds 0x35 to 0x38 are separate from the older PLAdjust (0x9) and
        /// InOutAmountAdjust (0x8).
        /// </summary>
        [ItemDisc("CloseplAdjust")]
        CloseplAdjust = 0x35,
        [ItemDisc("ReckonplAdjust")]
        ReckonplAdjust = 0x36,
        [ItemDisc("TradechargeAdjust")]
        TradechargeAdjust = 0x37,
        [ItemDisc("InterestAdjust")]
        InterestAdjust = 0x38,
        [ItemDisc("SaleInnerTransferMoney")]
        SaleInnerTransferMoney = 0x39,
        [ItemDisc("DivideSalePublishCharge")]
        DivideSalePublishCharge = 0x3A,
        /// <summary>
        /// 增量配售认购金额
        /// </summary>
        [ItemDisc("SalePublishAmount")]
        SalePublishAmount = 0x3B,
        /// <summary>
        /// 外盘手续费
        /// </summary>
        [ItemDisc("OtcTradeCommision")]
        OtcTradeCommision = 60,
        /// <summary>
        /// 外盘平仓盈亏
        /// </summary>
        [ItemDisc("OtcClosePL")]
        OtcClosePL = 0x3D,
        /// <summary>
        /// 外盘平衡平仓盈亏
        /// </summary>
        [ItemDisc("OtcBalancePL")]
        OtcBalancePL = 0x3E,
        /// <summary>
        /// 外盘延期费
        /// </summary>
        [ItemDisc("OtcContango")]
        OtcContango = 0x3F,
        /// <summary>
        /// 分摊外盘手续费
        /// </summary>
        [ItemDisc("OtcDivideTradeCommision")]
        OtcDivideTradeCommision = 0x40,
        /// <summary>
        /// 分摊外盘平仓盈亏
        /// </summary>
        [ItemDisc("OtcDivideClosePL")]
        OtcDivideClosePL = 0x41,
        /// <summary>
        /// 分摊外盘平衡平仓盈亏
        /// </summary>
        [ItemDisc("OtcDivideBalancePL")]
        OtcDivideBalancePL = 0x42,
        /// <summary>
        /// 分摊外盘延期费
        /// </summary>
        [ItemDisc("OtcDivideContango")]
        OtcDivideContango = 0x43,
        /// <summary>
        /// 竞价手续费
        /// </summary>
        [ItemDisc("BidTradeCommision")]
        BidTradeCommision = 0x44,
        /// <summary>
        /// 竞价平仓盈亏
        /// </summary>
        [ItemDisc("BidClosePL")]
        BidClosePL = 0x45,
        /// <summary>
        /// 竞价平衡平仓盈亏
        /// </summary>
        [ItemDisc("BidBalancePL")]
        BidBalancePL = 0x46,
        /// <summary>
        /// 竞价延期费
        /// </summary>
        [ItemDisc("BidContango")]
        BidContango = 0x47,
        /// <summary>
        /// 竞价分摊手续费
        /// </summary>
        [ItemDisc("BidDivideTradeCommision")]
        BidDivideTradeCommision = 0x48,
        /// <summary>
        /// 竞价分摊平仓盈亏
        /// </summary>
        [ItemDisc("BidDivideClosePL")]
        BidDivideClosePL = 0x49,
        /// <summary>
        /// 竞价分摊平衡平仓盈亏
        /// </summary>
        [ItemDisc("BidDivideBalancePL")]
        BidDivideBalancePL = 0x4A,
        /// <summary>
        /// 竞价分摊延期费
        /// </summary>
        [ItemDisc("BidDivideContango")]
        BidDivideContango = 0x4B,
        /// <summary>
        /// 竞价持有费
        /// </summary>
        [ItemDisc("BidDynamicHoldCharge")]
        BidDynamicHoldCharge = 0x4C,
        /// <summary>
        /// 竞价持有费加价
        /// </summary>
        [ItemDisc("BidDynamicHoldProfit")]
        BidDynamicHoldProfit = 0x4D,
        /// <summary>
        /// 竞价存货费
        /// </summary>
        [ItemDisc("BidStorageSaveCharge")]
        BidStorageSaveCharge = 0x4E,
        /// <summary>
        /// 竞价分摊存货费
        /// </summary>
        [ItemDisc("BidDivideStorageSaveCharge")]
        BidDivideStorageSaveCharge = 0x4F,
        /// <summary>
        /// 交收减免 - 弃用
        /// </summary>
        [ItemDisc("DeliveryPenalty")]
        DeliveryPenalty = 0x50,
   
    }
}
