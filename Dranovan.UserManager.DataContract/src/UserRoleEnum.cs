using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// 目前支持的数据类型
    /// </summary>
    [DataContract]
    public enum UserRoleEnum
    {
        /// <summary>
        /// 用户
        /// </summary>
        [EnumMember]
        User = 0x00,
        /// <summary>
        /// 用户详细
        /// </summary>
        [EnumMember]
        UserInfo = 0x01,
        /// <summary>
        /// 用户授权
        /// </summary>
        [EnumMember]
        UserCredential = 0x02,
        /// <summary>
        /// 用户角色
        /// </summary>
        [EnumMember]
        Role = 0x03,
        /// <summary>
        /// 角色模块
        /// </summary>
        [EnumMember]
        RoleModule = 0x04
    }
}
