/*
 * Delivery order variants with explicit codes 0 through 4. T1 is 4, and Delivery_ABHedge, at 0, is
 * the value a field holds when never set.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "Delivery2_OrderType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum Delivery2_OrderType
    {
        [EnumMember] Delivery_ABHedge = 0,
        [EnumMember] Delivery_ABNormal = 1,
        [EnumMember] Delivery_ABMiddle = 2,
        [EnumMember] Delivery_MkBuy = 3,
        [EnumMember] T1 = 4
    }
}
