namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 选项初始化选项枚举
    /// </summary>
    public enum OptionsInitMoudle
    {
        /// <summary>
        /// 市场交易
        /// </summary>
        MarketGoods = 1,
        /// <summary>
        /// 竞价交易
        /// </summary>
        BidGoods = 2,
        /// <summary>
        /// Values start at 1, so 0 matches no member.
        /// </summary>
        Financing = 3,
        Listing = 4,
        /// <summary>
        /// 商城接口，改为版本切换
        /// </summary>
        Mall = 5,
        /// <summary>
        /// Explicit numbers keep members stable if the list is reordered.
        /// </summary>
        Sale = 6,
        Bond
    }
}
