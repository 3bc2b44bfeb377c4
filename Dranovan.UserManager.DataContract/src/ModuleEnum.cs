/*
 * Chooses between module types and modules; ModuleType is zero, so an unset field means
 * ModuleType.
 */
using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    [DataContract]
    public enum ModuleEnum
    {
        /// <summary>
        /// 模块类型
        /// </summary>
        [EnumMember]
        ModuleType = 0x00,
        /// <summary>
        /// 模块
        /// </summary>
        [EnumMember]
        Module = 0x01       
    }
}
