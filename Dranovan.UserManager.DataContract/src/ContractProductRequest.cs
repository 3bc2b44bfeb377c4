/*
 * Request contract that adds product, customer, customer-product and contract-detail entities to
 * the login and contract codes inherited from RequestBase, whose members serialize ahead of these.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract
{
    [DataContract]
    public class ContractProductRequest:RequestBase
    {
        [DataMember]
        public Entity.Product ProductModel { get; set; }

        [DataMember]
        public Entity.Customer CustomerModel { get; set; }

        [DataMember]
        public Entity.CustomerProduct CustomerProductModel { get; set; }

        [DataMember]
        public Entity.ContractDetail ContractDetailModel { get; set; }

        /// <summary>
        /// List form beside the single ContractDetailModel; any of these properties may arrive null
        /// when the sender leaves it out.
        /// </summary>
        [DataMember]
        public List<Entity.ContractDetail> ContractDetailsModel { get; set; }
    }
}
