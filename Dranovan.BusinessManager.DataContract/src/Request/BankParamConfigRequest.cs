using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dranovan.BusinessManager.DataContract.Request
{
    /// <summary>
    /// 查询指定银行的接入配置参数请求
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0"), DebuggerStepThrough()]
    [DataContract(Name = "BankParamConfigRequest", Namespace = "http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Request")]
    public class BankParamConfigRequest : RequestBase
    {

        private RequestPageInfo PageInfoField;

        private string cusBankIDField;

        [DataMember()]
        public RequestPageInfo PageInfo
        {
            get
            {
                return this.PageInfoField;
            }
            set
            {
                this.PageInfoField = value;
            }
        }

        [DataMember()]
        public string cusBankID
        {
            get
            {
                return this.cusBankIDField;
            }
            set
            {
                this.cusBankIDField = value;
            }
        }
    }
}
