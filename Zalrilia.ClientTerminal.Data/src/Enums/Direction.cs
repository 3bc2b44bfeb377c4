using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 交易方向
    /// </summary>
    public enum Direction
    {
        /// <summary>
        /// 买入 
        /// </summary>
        [ItemDisc("Domain_BuyIn")]
        Buy = 0,

        /// <summary>
        /// 卖出
        /// </summary>
        [ItemDisc("Content_SellOut")]
        Sell = 1
    }
}
