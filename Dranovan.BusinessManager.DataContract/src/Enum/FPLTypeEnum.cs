/*
 * Seven categories with explicit codes, from None at 0 to SelfStockFloatPL at 6, so their numbers
 * survive reordering. Renaming any of them still changes the serialized name.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "FPLTypeEnum", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum FPLTypeEnum
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        MemberBid = 1,

        [EnumMember]
        MemberCustomer = 2,

        [EnumMember]
        CustomerSelf = 3,
        [EnumMember]
        CustomerStockFloatPL = 4,
        [EnumMember]
        MemberAndSubMemberStockFloatPL = 5,
        [EnumMember]
        SelfStockFloatPL = 6,
    }
}
