using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// Numbered 0x00 to 0x04 independently of ActionTag2Enum, where Link is 0x0A and LinkGroup is
    /// 0x08.
    /// </summary>
    [DataContract]
    public enum LinkEnum
    {
        /// <summary>
        /// 单个连接
        /// </summary>
        [EnumMember]
        Link = 0x00,
        /// <summary>
        ///自动切换组科机构
        /// </summary>
        [EnumMember]
        LinkGroupDetail = 0x01,
        /// <summary>
        /// 合同连接
        /// </summary>
        [EnumMember]
        ContractLink = 0x02,
        /// <summary>
        /// 可选组科机构
        /// </summary>
        [EnumMember]
        LinkGroup = 0x03,
        [EnumMember]
        ContractExchange = 0x04
    }
}
