/*
 * Normal or error state; Error is zero, so an unset value reads as Error.
 */
using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    [DataContract]
    public enum ExStateType
    {
        [EnumMember]
        Normal = 1,
        [EnumMember]
        Error = 0
    }
}
