using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dranovan.BusinessManager.DataContract.Request
{
    /// <summary>
    /// 查询币种汇率请求
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0"), DebuggerStepThrough()]
    [DataContract(Name = "CurrencyExchangeRequest", Namespace = "http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Request")]
    public class CurrencyExchangeRequest : RequestBase
    {
        [DataMember()]
        public RequestPageInfo RequestPage { get; set; }
    }
}
