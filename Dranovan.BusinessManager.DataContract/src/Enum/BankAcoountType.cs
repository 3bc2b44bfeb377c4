/*
 * Two bank account kinds numbered implicitly, Basic 0 and General 1, so inserting a member ahead
 * of General shifts its code.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "BankAcoountType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum BankAcoountType
    {
        [EnumMember] Basic,

        [EnumMember] General
    }
}
