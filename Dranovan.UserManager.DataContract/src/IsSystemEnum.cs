/*
 * Role kind; Default is zero, so a field of this type left unset reads as Default.
 */
using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    [DataContract]
    public enum IsSystemEnum
    {
        /// <summary>
        /// 默认角色
        /// </summary>
         [EnumMember]
        Default = 0,
        /// <summary>
        /// 普通角色
        /// </summary>
        [EnumMember]
        Normal = 1
    }
}
