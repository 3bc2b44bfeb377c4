namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 出入金账户类型
    /// </summary>
    public enum BankCardType
    {
        /// <summary>
        /// 存折
        /// </summary>
        Passbook = 1,

        /// <summary>
        /// 卡
        /// </summary>
        Card = 2,

        /// <summary>
        /// 多币种卡
        /// </summary>
        MultiCard = 3
    }
}
