/*
 * Password change flag where 0 means HadModify and NoModify follows as 1, so a zeroed value reads
 * as modified.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "CommPasswordModTypeEnum", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum CommPasswordModTypeEnum
    {
        [EnumMember] HadModify = 0,
        [EnumMember] NoModify
    }
}
