/*
 * Goods trading states coded 0 to 9, then a jump to Market_Open at 20 and Pause at 21. The numbers
 * match MarketStatusType, but some names differ, such as Unlist against Unlisted. A value cast
 * between the two types therefore keeps its number but serializes under another name.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "GoodsStatusType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum GoodsStatusType
    {
        [EnumMember] Unlist = 0,
        [EnumMember] Delist = 1,
        [EnumMember] List = 2,
        [EnumMember] CallAuction_DC = 3,
        [EnumMember] CallAuction_D = 4,
        [EnumMember] CallAuction_DCM = 5,
        [EnumMember] ContinuousAction_DC = 6,
        [EnumMember] ContinuousAction_DCM = 7,
        [EnumMember] Close = 8,
        [EnumMember] Settle = 9,
        [EnumMember] Market_Open = 20,
        [EnumMember] Pause = 21
    }
}
