/*
 * Serializable notice whose only member is a login code; it carries no time or reason.
 */
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract.Notice
{
    [DataContract]
    public class UserOfflineNotice
    {
        /// <summary>
        /// 被迫下线的用户登录号
        /// </summary>
        [DataMember]
        public string LoginCode { get; set; }
    }
}
