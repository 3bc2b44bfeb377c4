/*
 * Two parameter modes coded 0 and 1. The second follows implicitly, so inserting a member between
 * them shifts its code.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "ExchparameterMode", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum ExchparameterMode
    {
        [EnumMember] ExchparameterMode_YFZ = 0,
        [EnumMember] ExchparameterMode_WFZ
    }
}
