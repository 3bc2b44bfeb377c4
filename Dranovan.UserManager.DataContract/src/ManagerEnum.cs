/*
 * A single member, Manager, valued zero, which is also the enum's default.
 */
using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    [DataContract]
    public enum ManagerEnum 
    {
        /// <summary>
        ///  管理机构
        /// </summary>
        [EnumMember]
        Manager = 0x00      
    }
}
