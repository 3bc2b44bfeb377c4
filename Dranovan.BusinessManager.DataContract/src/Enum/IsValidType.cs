/*
 * Validity flag where Invalid is 0, so an unset value reads as invalid, and Valid follows as 1.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "IsValidType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum IsValidType
    {
        [EnumMember] Invalid = 0,

        [EnumMember] Valid
    }
}
