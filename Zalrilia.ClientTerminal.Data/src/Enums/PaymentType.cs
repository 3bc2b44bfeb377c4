namespace Zalrilia.ClientTerminal.Data.Enums
{
    using Zalrilia.ClientTerminal.Data.Helper;

    /// <summary>
    /// The numbers match the same named MoneyOperatorType members, except FinancePenalty and
    /// FinanceTransferAmount, which are swapped (50 and 49 here).
    /// </summary>
    public enum PaymentType
    {
        /// <summary>
        /// 定向增发申请费
        /// </summary>
        [ItemDisc("FinanceSellCharge")]
        FinanceSellCharge = 31,
        /// <summary>
        /// 定向增发中签费
        /// </summary>
        [ItemDisc("FinanceBuyCharge")]
        FinanceBuyCharge = 32,
        /// <summary>
        ///  新股认购金额
        /// </summary>
        [ItemDisc("Report_SubscriptionAmount1")]
        FinanceBuyAmount = 33,
        /// <summary>
        /// 项目保证金
        /// </summary>
        [ItemDisc("FinanceMargin")]
        FinanceMargin = 34,
        /// <summary>
        /// 项目利息
        /// </summary>
        [ItemDisc("FinanceInterest")]
        FinanceInterest = 35,
        /// <summary>
        /// 项目本金
        /// </summary>
        [ItemDisc("FinancePrincipal")]
        FinancePrincipal = 36,
        /// <summary>
        /// 银证转账
        /// </summary>
        [ItemDisc("BankTransfer")]
        BankTransfer = 38,
        /// <summary>
        /// 转让手续费
        /// </summary>
        [ItemDisc("FinanceTransferCharge")]
        FinanceTransferCharge = 39,
        /// <summary>
        /// 定向增发系统交换费
        /// </summary>
        [ItemDisc("FinanceExchangeCharge")]
        FinanceExchangeCharge = 42,  
        /// <summary>
        /// 定增项目转让款
        /// </summary>
        [ItemDisc("FinanceTransferBuyAmount")]
        FinanceTransferBuyAmount = 46,
        /// <summary>
        /// 转让税费
        /// </summary>
        [ItemDisc("FinanceTransferBuyCharge")]
        FinanceTransferBuyCharge = 47,
        /// <summary>
        /// 定增项目罚金
        /// </summary>
        [ItemDisc("FinancePenalty")]
        FinancePenalty = 50,
        /// <summary>
        /// 转让资金
        /// </summary>
        [ItemDisc("FinanceTransferAmount")]
        FinanceTransferAmount = 49,
        ProductBuy = 100,
        ProductWd = 101
    }

    /// <summary>
    /// 交收明细状态
    /// </summary>
    public enum QY_DeliveryStatus
    {
        /// <summary>
        /// int.MinValue lies outside the real status codes 0 to 4, so it can stand for "no filter".
        /// </summary>
        All = int.MinValue,
        /// <summary>
        /// 待审核
        /// </summary>
        DELIVERY_QY_NOAUDIT = 0,

        /// <summary>
        /// 审核通过
        /// </summary>
        DELIVERY_QY_AUDIT_OK = 1,

        /// <summary>
        /// 撤消
        /// </summary>
        DELIVERY_QY_CANCLE = 2,

        /// <summary>
        /// 异常
        /// </summary>
        DELIVERY_QY_EXCEPTION = 3,

        /// <summary>
        /// 已提取
        /// </summary>
        DELIVERY_QY_TAKE = 4
    }

}
