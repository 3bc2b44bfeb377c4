using Zalrilia.ClientTerminal.Common.Data.Helper;

namespace Zalrilia.ClientTerminal.Common.Data.Enums
{
    /// <summary>
    /// 证件类型
    /// </summary>
    public enum CardType
    {
        /// <summary>
        /// 身份证
        /// </summary>
        [ItemDisc("身份证")]
        Id = 0,
        /// <summary>
        /// 护照
        /// </summary>
        [ItemDisc("护照")]
        Pass = 1,
        /// <summary>
        /// 驾驶证
        /// </summary>
        [ItemDisc("行驶证")]
        Driver = 3
    }
}
