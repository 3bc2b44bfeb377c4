/*
 * Valid or invalid flag, serialized by member name. Invalid is zero, so default(IsValidType) is
 * Invalid even though Valid is listed first.
 */
using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    [DataContract]
    public enum IsValidType
    {
        /// <summary>
        /// 有效
        /// </summary>
        [EnumMember]
        Valid = 1,
        /// <summary>
        /// 无效
        /// </summary>
        [EnumMember]
        Invalid = 0,
    }
}
