/*
 * Address categories with explicit codes 0 to 2. Default is 0, which is also what
 * default(DeliveryAddrType) yields.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "DeliveryAddrType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum DeliveryAddrType
    {
        [EnumMember]
        Default = 0,
        [EnumMember]
        Family = 1,
        [EnumMember]
        Work = 2
    }
}
