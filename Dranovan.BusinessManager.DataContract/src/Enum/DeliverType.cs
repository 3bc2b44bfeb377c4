/*
 * Bit flags for delivery kinds. None takes bit value 1, not 0, so Buy | Sell gives 6 and a zero
 * value matches no member.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "DeliverType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")]
    [System.Flags] public enum DeliverType
    {
        [EnumMember] None = 1 << 0,
        [EnumMember] Buy = 1 << 1,
        [EnumMember] Sell = 1 << 2,
        [EnumMember] TransferDelivery = 1 << 3,
    }
}
