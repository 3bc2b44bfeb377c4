/*
 * Gives account states the fixed codes 0 through 8 for data contract serialization.
 * default(AccountStatusType) is InActive, so a field that was never set reads as that state.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "AccountStatusType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum AccountStatusType
    {
        [EnumMember] InActive = 0,
        [EnumMember] Normal = 1,
        [EnumMember] Freeze = 2,
        [EnumMember] Off = 3,
        [EnumMember] Restricted = 4,
        [EnumMember] Forbidden = 5,
        [EnumMember] Hedging = 6,
        [EnumMember] ManualFreeze = 7,
        [EnumMember] Unexamined = 8
    }
}
