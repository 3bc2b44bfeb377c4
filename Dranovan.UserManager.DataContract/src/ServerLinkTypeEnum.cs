using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// None is 0, so a defaulted value means the link type is unknown.
    /// </summary>
    [DataContract]
    public enum ServerLinkTypeEnum
    {
        /// <summary>
        /// 未知
        /// </summary>
        [EnumMember]
        None = 0x00,
        /// <summary>
        /// 服务器
        /// </summary>
        [EnumMember]
        ServerLink = 0x01,
        /// <summary>
        /// 站点
        /// </summary>
        [EnumMember]
        SiteLink = 0x02       
    }
}
