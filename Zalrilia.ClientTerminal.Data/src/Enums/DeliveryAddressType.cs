/*
 * The three delivery address kinds, numbered as the summary comment lists them.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 配送地址类型：0:默认地址. 1:家庭地址. 2:工作地址
    /// </summary>
    public enum DeliveryAddressType
    {
        DeliveryAddrType_Default = 0,
        DeliveryAddrType_Family = 1,
        DeliveryAddrType_Work = 2
    }
}
