using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dranovan.UserManager.DataContract.Client;
using Dranovan.UserManager.DataContract.Entity;

namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// 交易客户端登录验证结果: the token, the server time and the module links the client connects to.
    /// </summary>
    [DataContract]
    public class Authentication : CustomException
    {
        [DataMember]
        public Token Token { get; set; }

        /// <summary>
        /// 服务器时间
        /// </summary>
        [DataMember]
        public DateTime ServerDateTime { get; set; }

        /// <summary>
        /// 模块类型及其链路
        /// </summary>
        [DataMember]
        public List<ModuleTypeInfo> ModuleTypeInfos { get; set; }

        /// <summary>
        /// 交易所信息
        /// </summary>
        [DataMember]
        public List<Exchange> Exchanges { get; set; }
    }
}
