/*
 * Audit flag with NoAudit at 0 and Audit at 1. All is 1 << 31, an int value of -2147483648.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "IsDeliverAudit", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum IsDeliverAudit
    {
        [EnumMember] All = 1 << 31,
        [EnumMember] NoAudit = 0,
        [EnumMember] Audit = 1
    }
}
