/*
 * Carries one login attempt from a trading client as a WCF data contract: account name, password,
 * contract code, client version, IP, MAC and verification code, all as plain strings. Each value
 * sits in a private field behind a property marked DataMember, so only the properties are
 * serialized and each one keeps its property name as its member name.
 */
using System;
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// 交易客户端的登录请求
    /// </summary>
    [DataContract]
    public class AuthenticationRequest
    {
        private string loginCode;
        /// <summary>
        /// 帐户名
        /// </summary>
        [DataMember]
        public string LoginCode
        {
            // The accessors pass values straight through with no trimming, checking or hashing, so
            // any property left unset arrives as null.
            get { return loginCode; }
            set { loginCode = value; }
        }

        private string password;
        /// <summary>
        /// 密码
        /// </summary>
        [DataMember]
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        private string contractCode;
        /// <summary>
        /// 合约code
        /// </summary>
        [DataMember]
        public string ContractCode
        {
            get { return contractCode; }
            set { contractCode = value; }
        }

        private string version;
        /// <summary>
        /// 客户端版本信息
        /// </summary>
        [DataMember]
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        private string iP;
        /// <summary>
        /// 客户端IP信息
        /// </summary>
        [DataMember]
        public string IP
        {
            get { return iP; }
            set { iP = value; }
        }

        private string mac;
        /// <summary>
        /// 客户端mac信息
        /// </summary>
        [DataMember]
        public string Mac
        {
            get { return mac; }
            set { mac = value; }
        }

        private string validCode;
        /// <summary>
        /// 验证码
        /// </summary>
        [DataMember]
        public string ValidCode
        {
            // ValidCode is a free string with no format or length check here.
            get { return validCode; }
            set { validCode = value; }
        }
    }

}
