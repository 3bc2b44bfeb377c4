/*
 * Sale subtypes coded 0 through 7, each with an ItemDisc key equal to the member name.
 */
using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    public enum SaleSubType
    {
        /// <summary>
        /// 空
        /// </summary>
        [ItemDisc("Normal")]
        Normal = 0,

        /// <summary>
        /// 配售类型
        /// </summary>
        [ItemDisc("Strategic")]
        Strategic = 0x01,

        /// <summary>
        /// 定向增发
        /// </summary>
        [ItemDisc("UnderWriting")]
        UnderWriting = 0x02,

        /// <summary>
        /// 内遁 转出
        /// </summary>
        [ItemDisc("InnerTransferOut")]
        InnerTransferOut = 0x03,
        /// <summary>
        /// Transfer-in is 4, the code right after transfer-out at 3.
        /// </summary>
        [ItemDisc("InnerTransferIn")]
        InnerTransferIn = 0x04,
        /// <summary>
        /// The three SPO kinds take codes 5, 6 and 7.
        /// </summary>
        [ItemDisc("SPO_Direct")]
        SPO_Direct = 0x05,
        [ItemDisc("SPO_Ratable")]
        SPO_Ratable = 0x06,
        [ItemDisc("SPO_UnderWrite")]
        SPO_UnderWrite = 0x07
    }
}
