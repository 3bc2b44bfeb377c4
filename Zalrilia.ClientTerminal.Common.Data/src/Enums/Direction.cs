using Zalrilia.ClientTerminal.Common.Data.Helper;

namespace Zalrilia.ClientTerminal.Common.Data.Enums
{
    /// <summary>
    /// 交易方向
    /// </summary>
    public enum Direction
    {
        /// <summary>
        /// 不限
        /// </summary>
        [ItemDisc("不限")]
        All = int.MinValue,
        /// <summary>
        /// 买入
        /// </summary>
        [ItemDisc("买入")]
        Bid = 0,
        /// <summary>
        /// 卖出
        /// </summary>
        [ItemDisc("卖出")]
        Ask = 1,
    }
}
