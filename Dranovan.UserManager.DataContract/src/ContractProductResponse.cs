/*
 * Returns the result of a contract product query as four independent lists, one for each kind of
 * record. DataContractSerializer serializes them through the [DataMember] properties; the private
 * fields are not marked, so they travel only through those properties. The class extends
 * CustomException, so the response also holds whatever that base type defines.
 */
using System.Runtime.Serialization; 
using System.Collections.Generic;
using Dranovan.UserManager.DataContract.Entity;

namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// 合约产品响应类
    /// </summary>
    [DataContract]
    public class ContractProductResponse : CustomException
    {
        #region 字段
        /// <summary>
        /// Every list starts null because the empty constructor assigns nothing, so a caller
        /// reading a list the service did not fill gets null rather than an empty list; each setter
        /// stores the caller's list reference as given.
        /// </summary>
        private List<Product> _products;
        private List<Customer> _customers;
        private List<CustomerProduct> _customerproducts;
        private List<ContractDetail> _contractdetails;
        #endregion

        #region 成员

        /// <summary>
        /// 产品列表
        /// </summary>
        [DataMember]
        public List<Product> Products
        {
            get { return _products; }
            set { _products = value; }
        }

        /// <summary>
        /// 客户列表
        /// </summary>
        [DataMember]
        public List<Customer> Customers
        {
            get { return _customers; }
            set { _customers = value; }
        }

        /// <summary>
        /// 客户产品列表
        /// </summary>
        [DataMember]
        public List<CustomerProduct> CustomerProducts
        {
            get { return _customerproducts; }
            set { _customerproducts = value; }
        }

        /// <summary>
        /// 实例结果列表
        /// </summary>
        [DataMember]
        public List<ContractDetail> ContractDetails
        {
            get { return _contractdetails; }
            set { _contractdetails = value; }
        }
        #endregion

        public ContractProductResponse() { } 
    }
}
