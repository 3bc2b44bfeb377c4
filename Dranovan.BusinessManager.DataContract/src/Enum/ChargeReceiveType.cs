/*
 * Charge collection mode: Fixed is pinned at 0 and Proportion follows implicitly as 1, so the
 * default is Fixed.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "ChargeReceiveType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum ChargeReceiveType
    {
        [EnumMember] Fixed = 0,

        [EnumMember] Proportion
    }
}
