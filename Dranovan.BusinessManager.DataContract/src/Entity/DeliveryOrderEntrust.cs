namespace Dranovan.BusinessManager.DataContract.Entity
{
    using System.Runtime.Serialization;
    using Dranovan.BusinessManager.DataContract.Enum;

    /// <summary>
    /// 交收贸易参数 of an entrust order that turns a holding into delivery.
    /// </summary>
    [DataContract(Name = "DeliveryOrderEntrust", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class DeliveryOrderEntrust
    {
        [DataMember]
        public decimal DeliveryAmount { get; set; }

        [DataMember]
        public decimal DeliveryPrice { get; set; }

        /// <summary>
        /// 交割类型
        /// </summary>
        [DataMember]
        public Delivery2_OrderType DeliveryType { get; set; }

        /// <summary>
        /// 委托类型
        /// </summary>
        [DataMember]
        public DeliveryOrderType DeliveryOrderType { get; set; }

        [DataMember]
        public long holderid { get; set; }

        [DataMember]
        public string AccountCode { get; set; }

        [DataMember]
        public string WarehouseCode { get; set; }

        [DataMember]
        public long GoodsBillID { get; set; }

        /// <summary>
        /// 交收申请编号, set when a delivery application is withdrawn.
        /// </summary>
        [DataMember]
        public long DeliveryID { get; set; }

        /// <summary>
        /// 交收账户
        /// </summary>
        [DataMember]
        public string DeliveryAccountCode { get; set; }
    }
}
