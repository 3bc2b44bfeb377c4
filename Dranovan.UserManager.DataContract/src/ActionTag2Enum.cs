using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// Numbered from 0x01 with no zero member, so a defaulted value names no member and the data
    /// contract serializer rejects it. Numbering differs from UserRoleEnum and LinkEnum: Role is
    /// 0x04 here but 0x03 there, and Link is 0x0A here but 0x00 there, so values cannot be cast
    /// between them.
    /// </summary>
    [DataContract]
    public enum ActionTag2Enum
    {
        /// <summary>
        /// 用户
        /// </summary>
        [EnumMember]
        User = 0x01,
        /// <summary>
        /// 用户详细
        /// </summary>
        [EnumMember]
        UserInfo = 0x02,
        /// <summary>
        /// 用户授权
        /// </summary>
        [EnumMember]
        UserCredential = 0x03,
        /// <summary>
        /// 用户角色
        /// </summary>
        [EnumMember]
        Role = 0x04,
        /// <summary>
        /// 角色模块
        /// </summary>
        [EnumMember]
        RoleModule = 0x05,
        /// <summary>
        /// 模块
        /// </summary>
        [EnumMember]
        Module = 0x06,
        /// <summary>
        /// 模块类型
        /// </summary>
        [EnumMember]
        ModuleType = 0x07,
        /// <summary>
        /// 站点组
        /// </summary>
        [EnumMember]
        LinkGroup = 0x08,
        /// <summary>
        /// 站点组详细
        /// </summary>
        [EnumMember]
        LinkGroupDetail = 0x09,
        /// <summary>
        /// 站点
        /// </summary>
        [EnumMember]
        Link = 0x0A,
        /// <summary>
        /// 合同与站点组关联
        /// </summary>
        [EnumMember]
        ContractLink = 0x0B,
        /// <summary>
        /// 系统产品
        /// </summary>
        [EnumMember]
        CustomerProduct = 0x0C,
        /// <summary>
        /// 产品
        /// </summary>
        [EnumMember]
        Product = 0x0D,
        /// <summary>
        /// 合同详细
        /// </summary>
        [EnumMember]
        ContractDetail = 0x0E,
        /// <summary>
        /// 客户
        /// </summary>
        [EnumMember]
        Customer = 0x0F,
        /// <summary>
        /// 管理机构
        /// </summary>
        [EnumMember]
        Manager = 0x10
    }
}
