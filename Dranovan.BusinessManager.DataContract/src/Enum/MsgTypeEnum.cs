/*
 * Message kinds numbered implicitly from None at 0 to ALL at 4. ALL is an ordinary value here, not
 * a combination of the others.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "MsgTypeEnum", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum MsgTypeEnum
    {
        [EnumMember]
        None,
        [EnumMember]
        Bulletin,
        [EnumMember]
        MSG,
        [EnumMember]
        NTF,
        [EnumMember]
        ALL
    }
}
