using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 合同来源
    /// </summary>
    public enum ContSourceType
    {
         /// <summary>
        /// 购买合同
        /// </summary>
        [ItemDisc("ContSourceBuy")]
        ContSourceBuy = 0,

         /// <summary>
        /// 转让合同
        /// </summary>
        [ItemDisc("ContSourceTransfer")]
        ContSourceTransfer = 1,
    }
}
