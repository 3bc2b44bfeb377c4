namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 入金状态
    /// </summary>
    public enum BankDealStatus
    {
        /// <summary>
        /// 初始化
        /// </summary>
        BankDealStatus__Init = 9,

        /// <summary>
        /// 成功
        /// </summary>
        BankDealStatus__Succeed = 0,

        /// <summary>
        /// 待确认
        /// </summary>
        BankDealStatus__Pend = 1,

        /// <summary>
        /// 网银确认
        /// </summary>
        BankDealStatus__BankWebComfirm = 2,

        /// <summary>
        /// 银行处理中
        /// </summary>
        BankDealStatus__BankProcessing = 3,
        Exception = 10
    }
}
