namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 提货价格类型
    /// </summary>
    public enum DeliverPriceType
    {
        /// <summary>
        /// 开仓价
        /// </summary>
        Open = 0,

        /// <summary>
        /// 结算价
        /// </summary>
        Reckon = 1,
        StandardBalancePrice = 2
    }
}
