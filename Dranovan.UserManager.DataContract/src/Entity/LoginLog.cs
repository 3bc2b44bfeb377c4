/*
 * Records one login: the login code, user type, time, IP address and contract code, plus the site
 * and validity columns that other entities also carry.
 */
using System;
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract.Entity
{
    [DataContract]
    public class LoginLog
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Site { get; set; }

        [DataMember]
        public Int16 IsValid { get; set; }

        [DataMember]
        public string LoginCode { get; set; }

        [DataMember]
        public Int16 UserType { get; set; }

        /// <summary>
        /// Non-nullable, so a message without this member deserializes it as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime LoginTime { get; set; }

        [DataMember]
        public string LoginIP { get; set; }

        [DataMember]
        public string ContractCode { get; set; }
    }
}
