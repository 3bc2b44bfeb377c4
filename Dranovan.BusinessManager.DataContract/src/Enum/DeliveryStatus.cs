/*
 * Only the first two audit states are pinned. Audit_refuse continues as 2, then Exception 3,
 * Settle 4, Deliver 5, Take 6 and Cancle 7, while All is -2147483648.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "DeliveryStatus", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum DeliveryStatus
    {
        [EnumMember] All = 1 << 31,
        [EnumMember] Noaudit = 0,
        [EnumMember] Audit_ok = 1,
        [EnumMember] Audit_refuse,
        [EnumMember] Exception,
        [EnumMember] Settle,
        [EnumMember] Deliver,
        [EnumMember] Take,
        [EnumMember] Cancle
    }
}
