using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Dranovan.BusinessManager.DataContract.Enum;

namespace Dranovan.BusinessManager.DataContract.Request
{
    /// <summary>
    /// 消息请求实体
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0"), DebuggerStepThrough()]
    [DataContract(Name = "ClientBMRequest", Namespace = "http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Request")]
    public class ClientBMRequest : RequestBase
    {
        /// <summary>
        /// 账户类型(枚AccountType)
        /// </summary>
        [DataMember]
        public int AccountType { get; set; }

        /// <summary>
        /// 地区代码
        /// </summary>
        [DataMember]
        public string AreaCode { get; set; }

        /// <summary>
        /// 结束日期
        /// </summary>
        [DataMember]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// 公告是否有效(枚举类型IsValidType)
        /// </summary>
        [DataMember]
        public IsValidType IsValid { get; set; }

        /// <summary>
        /// 经纪商代码
        /// </summary>
        [DataMember]
        public string MemberCode { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [DataMember]
        public MsgTypeEnum MsgType { get; set; }

        /// <summary>
        /// 分页信息
        /// </summary>
        [DataMember]
        public RequestPageInfo RequestPage { get; set; }
        /// <summary>
        /// 风险类客户级别
        /// </summary>
        [DataMember]
        public int RiskLevel { get; set; }
        /// <summary>
        /// 风险通知类型
        /// </summary>
        [DataMember]
        public int RiskNtfType { get; set; }
        /// <summary>
        /// 开始日期
        /// </summary>
        [DataMember]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// 交易代码
        /// </summary>
        [DataMember]
        public string TradeCode { get; set; }

    }
}
