/*
 * Tells an order apart from its cancellation with codes 0 and 1, so a zeroed value means
 * DeliveryOrderType_Order.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "DeliveryOrderType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum DeliveryOrderType
    {
        [EnumMember] DeliveryOrderType_Order = 0,
        [EnumMember] DeliveryOrderType_Cancel = 1
    }
}
