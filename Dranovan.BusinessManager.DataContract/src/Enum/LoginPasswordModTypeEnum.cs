/*
 * Login password change flag: HadModify is 0 and NoModify is implicitly 1, so a zeroed value reads
 * as modified.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "LoginPasswordModTypeEnum", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum LoginPasswordModTypeEnum
    {
        [EnumMember] HadModify = 0,
        [EnumMember] NoModify
    }
}
