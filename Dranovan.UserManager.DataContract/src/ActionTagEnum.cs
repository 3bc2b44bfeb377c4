using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// Add is 0, so an unset or defaulted value reads as an add.
    /// </summary>
    [DataContract]
    public enum ActionTagEnum
    {
        /// <summary>
        /// 新增
        /// </summary>
        [EnumMember]
        Add = 0x00,
        /// <summary>
        /// 修改
        /// </summary>
        [EnumMember]
        Modify = 0x01,
        /// <summary>
        /// 删除
        /// </summary>
        [EnumMember]
        Delete = 0x02
    }
}
