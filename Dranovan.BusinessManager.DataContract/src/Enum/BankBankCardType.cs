/*
 * Bank card kinds start at 1, so default(BankBankCardType), which is 0, matches no declared
 * member.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "BankBankCardType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum BankBankCardType
    {
        [EnumMember] PassBook = 1,
        [EnumMember] Card = 2,
        [EnumMember] MultiCard = 3
    }
}
