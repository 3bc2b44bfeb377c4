/*
 * Market states coded 0 to 9 and 20 to 22, with no member for 10 to 19. The codes match
 * GoodsStatusType number for number through 21, and Temp_Close is added at 22. The upper-case
 * MARKET_OPEN and PAUSE are serialized exactly as spelled.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "MarketStatusType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum MarketStatusType
    {
        [EnumMember] Unlisted = 0,
        [EnumMember] Delist = 1,
        [EnumMember] List = 2,
        [EnumMember] CallAuction_DC = 3,
        [EnumMember] CallAuction_D = 4,
        [EnumMember] CallAuction_DCM = 5,
        [EnumMember] ContinuousAction_DC = 6,
        [EnumMember] ContinuousAction_DCM = 7,
        [EnumMember] Close = 8,
        [EnumMember] Settle = 9,
        [EnumMember] MARKET_OPEN = 20,
        [EnumMember] PAUSE = 21,
        [EnumMember] Temp_Close = 22,
    }
}
