using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// 目前支持的数据类型
    /// </summary>
    [DataContract]
    public enum ContractProductEnum
    {
        /// <summary>
        /// 产品
        /// </summary>
        [EnumMember]
        Product = 0x00,
        /// <summary>
        /// 客户
        /// </summary>
        [EnumMember]
        Customer = 0x01,
        /// <summary>
        /// 客户产品
        /// </summary>
        [EnumMember]
        CustomerProduct = 0x02,
        /// <summary>
        /// 合同详细
        /// </summary>
        [EnumMember]
        ContractDetail = 0x03
    }
}
