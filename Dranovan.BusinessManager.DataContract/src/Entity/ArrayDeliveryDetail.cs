/*
 * Two data contracts describe a delivery detail and the holdings under it, and each
 * ArrayDeliveryDetail carries its ArrayDeliveryHoldDetail entries in the HoldDetail array.
 * DataContractSerializer reads and writes both under the wire namespace given in their attributes,
 * not under the CLR namespace. No Order is set, so their members go out in alphabetical order.
 */
namespace Dranovan.BusinessManager.DataContract.Entity
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 交收明细 of a delivery order, with the holdings it delivers.
    /// </summary>
    [DataContract(Name = "ArrayDeliveryDetail", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class ArrayDeliveryDetail
    {
        [DataMember]
        public int AddrID { get; set; }

        [DataMember]
        public string AuditName { get; set; }

        [DataMember]
        public decimal DeliveryAmount { get; set; }

        [DataMember]
        public decimal DeliveryCharge { get; set; }

        [DataMember]
        public decimal DeliveryPrice { get; set; }

        /// <summary>
        /// A message without this element leaves the array null, not empty.
        /// </summary>
        [DataMember]
        public ArrayDeliveryHoldDetail[] HoldDetail { get; set; }
    }

    /// <summary>
    /// 交收持仓明细
    /// </summary>
    [DataContract(Name = "ArrayDeliveryHoldDetail", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class ArrayDeliveryHoldDetail
    {
        [DataMember]
        public long HolderID { get; set; }

        [DataMember]
        public decimal HoldQty { get; set; }

        [DataMember]
        public decimal OpenPrice { get; set; }

        [DataMember]
        public decimal HoldPrice { get; set; }

        [DataMember]
        public decimal UsedMargain { get; set; }
    }
}
