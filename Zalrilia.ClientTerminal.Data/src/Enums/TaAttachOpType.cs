/*
 * Gives each OP_TYPE code a name, grouped in blocks that start at 1, 51, 101, 151, 201, 251 and
 * 301. Members with an explicit value pin a stored code. The rest take the previous value plus
 * one, so adding or removing an implicit member shifts every later implicit code in its block.
 */
namespace Zalrilia.ClientTerminal.Data.Enums {
    //表示 TA_SDC_P_TA_ATTACH_DETAIL表中的OP_TYPE字段类型
    public enum TaAttachOpType {
        BALANCE = 1,
        CURRENTBALANCE = 2,
        INAMOUNT = 3,
        OUTAMOUNT = 4,
        OUTMONEYTHRESHOLD = 5,
        OUTAMOUNTFREEZE = 6,
        SYSTEMMODULECHARGE = 7,
        SYSTEMMODULEMONEY = 8,
        SYSTEMMODULEFREEZEMONEY = 9,
        SYSTEMMODULEINTEREST = 10,
        ExFree = 11,
        ExAmount = 12,
        /// <summary>
        /// Implicit, so it follows ExAmount as 13.
        /// </summary>
        Availmargin,
        #region 融资
        /// <summary>
        /// Finance block: from 51 each member counts up by one, so FinanceSellCharge_Free is 52 and
        /// FinanceBuyCharge is 53.
        /// </summary>
        FinanceSellCharge = 51,
        FinanceSellCharge_Free,
        FinanceBuyCharge,
        FinanceBuyCharge_Free,
        FinanceBuyAmount,
        FinanceBuyAmount_Free,
        FinanceMargin,
        FinanceMargin_Free,
        FinanceInterest,
        FinanceInterest_Free,
        FinancePrincipal,
        FinancePrincipal_Free,
        FinanceTransferCharge,
        FinanceTransferCharge_Free,
        FinanceExchangeCharge,
        FinanceExchangeCharge_Free,
        FinanceTransferBuyAmount,
        FinanceTransferBuyAmount_Free,
        FinanceTransferBuyCharge,
        FinanceTransferBuyCharge_Free,
        FinanceTransferAmount,
        /// <summary>
        /// Last finance code, 72; nothing is declared from 73 to 100.
        /// </summary>
        FinancePenalty,
        #endregion
        #region 认购增发
        /// <summary>
        /// Subscription block from 101: SaleSubscriptCharge is 103 and SaleSubscriptMargin_Return
        /// is 105.
        /// </summary>
        SaleSubscriptMargin = 101,//增发认购
        SaleSubscriptMargin_Free,//增发认购
        SaleSubscriptCharge,//增发认购手续费
        SaleSubscriptCharge_Free,//增发认购手续费
        SaleSubscriptMargin_Return,//增发退款
        SaleSubscriptMargin_Return_Free,//增发退款
        SaleSubscriptCharge_Return,//增发退款手续费
        SaleSubscriptCharge_Return_Free,//增发退款手续费
        DivideSaleCharge,//增发机构分成手续费
        DivideSaleCharge_Free,//增发机构分成手续费
        SaleUnderwriteCharge,//增发承销费
        SalePublishCharge,//增发发行费
        SaleInnerTransferMoney,//交易市场转账资金
        DivideSalePublishCharge,//增发机构分成认购发行费
        SalePublishAmount, //认购解冻退回的 增发认购发行费
        /// <summary>
        /// Implicit 116, the last counted value of this block.
        /// </summary>
        DynamicHoldIncome_Free,//长期持有盈利
        /// <summary>
        /// Set to 158, which lands in the 151 numbering between STORAGECHARGE (157) and
        /// DivideTradeCommision (159), so no new member there may use 158.
        /// </summary>
        BiddingFullAmount = 158,//招标全款扣款,
        #endregion
        #region 商品现货
        /// <summary>
        /// Spot trading codes are all explicit, 151 to 168, with 158 taken by BiddingFullAmount.
        /// </summary>
        TRADECHARGE = 151,//交易手续费
        INTEREST = 152,//交易持仓仓单 实时利息
        CLOSEPL = 153,//交易平仓盈亏
        RECKONPL = 154,//交易持仓盈亏
        USEDMARGIN = 155,//交易持仓保证金
        FREEZEMARGIN = 156,//交易冻结保证金
        STORAGECHARGE = 157,//仓储费

        DivideTradeCommision = 159,//交易手续费分成
        DivideContango = 160,//交易仓储费分成
        OwnTradeCommision = 161,//扣除分成后交易手续费
        OwnContango = 162,//扣除分成后交易仓储费

        DivideClosePL = 163,//交易平仓分成金额
        UsedClosePL = 164,//交易已落实金额
        UsedDeliveryCharge = 165,//交收已落实金额
        DivideDeliveryCharge = 166,//交收分成交收金额

        UsedRECKONPL = 167,//交易 未平仓合约盈亏
        DivideBalancePL = 168,//交易 持仓盈亏 分成
        #endregion
        #region 交收操作
        /// <summary>
        /// Delivery codes run 201 to 209, each explicit.
        /// </summary>
        DELIVERYCHARGE = 201,//交收费
        DELIVERYMARGIN = 202,//交收预收款
        DELIVERYFREEZE = 203,//交收冻结
        INSPECTIONCHANGES = 204,//交收质检费
        GODOWNCHANGES = 205,//交收入库费
        ATTORNCHARGE = 206,//交收转移费
        ATTORNPAYMENT = 207,//交收转移款
        DELIVERYDELAY = 208,//交收延期费
        DeliveryPenalty = 209,//交收违约金

        #endregion
        #region 场外
        /// <summary>
        /// Off-exchange codes pair each item with its divide counterpart four values higher, for
        /// example OtcClosePL 252 and OtcDivideClosePL 256.
        /// </summary>
        OtcTradeCommision = 251, //场外交易手续费
        OtcClosePL = 252,//场外交易平仓盈亏
        OtcBalancePL = 253,//场外交易持仓盈亏
        OtcContango = 254,//场外交易持仓费
        OtcDivideTradeCommision = 255,//场外交易手续费分成
        OtcDivideClosePL = 256,//场外交易平仓盈亏分成
        OtcDivideBalancePL = 257,//场外交易持仓盈亏分成
        OtcDivideContango = 258,//场外交易持仓费分成
        #endregion
        #region 竞价

        /// <summary>
        /// Bidding codes 301 to 308 follow the same pairing, as in BidClosePL 302 and
        /// BidDivideClosePL 306. Codes 309 to 312 follow on.
        /// </summary>
        BidTradeCommision = 301,//竞价交易手续费
        BidClosePL = 302,//竞价交易平仓盈亏
        BidBalancePL = 303,//竞价交易持仓盈亏
        BidContango = 304,//竞价交易持仓费
        BidDivideTradeCommision = 305,//竞价交易手续费分成
        BidDivideClosePL = 306,//竞价交易平仓盈亏分成
        BidDivideBalancePL = 307,//竞价交易持仓盈亏分成
        BidDivideContango = 308,//竞价交易持仓费分成
        BidDynamicHoldCharge = 309,//长期持有费
        BidDynamicHoldProfit = 310,//长期持有收益
        BidStorageSaveCharge = 311,//仓储金
        BidStorageSaveProfit = 312,//长期持有收益冻结的仓储金

        #endregion
    }
}
