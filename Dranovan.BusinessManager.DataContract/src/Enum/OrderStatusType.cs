/*
 * Order lifecycle codes in two explicit bands, 0 to 6 and 20 to 30, with no member for 7 to 19.
 * Every number is fixed, so reordering lines is harmless, but renaming a member changes its
 * serialized name.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "OrderStatusType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum OrderStatusType
    {
        [EnumMember] Request = 0,
        [EnumMember] Freeze = 1,
        [EnumMember] Unfreeze = 2,
        [EnumMember] Market = 3,
        [EnumMember] Cancel = 4,
        [EnumMember] Finished = 5,
        [EnumMember] Pending = 6,
        [EnumMember] Succeed = 20,
        [EnumMember] Failed = 21,
        [EnumMember] WaitCancel = 22,
        [EnumMember] Canceled = 23,
        [EnumMember] PartialDeal = 24,
        [EnumMember] Dealed = 25,
        [EnumMember] PartialCanceled = 26,
        [EnumMember] Cancelling = 27,
        [EnumMember] WTCancelling = 28,
        [EnumMember] WTAllCancel = 29,
        [EnumMember] OverWeekendCanceled = 30
    }
}
