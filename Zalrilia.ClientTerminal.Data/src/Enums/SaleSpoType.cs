using Zalrilia.ClientTerminal.Data.Helper;
namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// DirectAndRatable is 0 and is the default value.
    /// </summary>
    public enum SaleSpoType
    {
        /// <summary>
        /// 直接+比例
        /// </summary>
        [ItemDisc("Sale_SpoType_DirectAndRatable")]
        Sale_SpoType_DirectAndRatable,//直接+比例

        /// <summary>
        /// 直接
        /// </summary>
        [ItemDisc("Sale_SpoType_Direct")]
        Sale_SpoType_Direct,//直接

        /// <summary>
        /// 比例
        /// </summary>
        [ItemDisc("Sale_SpoType_Ratable")]
        Sale_SpoType_Ratable,//比例
    }
}
