/*
 * Trading modes with explicit codes 0 to 5. MakeMarket is 0 and is therefore the value that an
 * unset field carries.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "MarketType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum MarketType
    {
        [EnumMember] MakeMarket = 0,
        [EnumMember] Bidding = 1,
        [EnumMember] Listing = 2,
        [EnumMember] Auction = 3,
        [EnumMember] MarketType_Financing = 4,
        [EnumMember] MarketType_Sale = 5
    }
}
