using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 性别
    /// </summary>
    public enum SexType
    {
        /// <summary>
        /// 男性
        /// </summary>
        Male = 0x0,

        /// <summary>
        /// 女性
        /// </summary>
        Female = 0x1
    }
}
