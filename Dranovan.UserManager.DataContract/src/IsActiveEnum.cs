/*
 * Active flag; NoActive is zero, so an unset field defaults to not active.
 */
using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    [DataContract]
    public enum IsActiveEnum
    {
        [EnumMember]
        NoActive = 0,
        [EnumMember]
        YesActive = 1       
    }
}
