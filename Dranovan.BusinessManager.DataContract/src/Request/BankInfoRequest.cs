using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dranovan.BusinessManager.DataContract.Request
{
    /// <summary>
    /// 查询所有银行信息请求
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0"), DebuggerStepThrough()]
    [DataContract(Name = "BankInfoRequest", Namespace = "http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Request")]
    public class BankInfoRequest : RequestBase
    {

        private string BankIdField;

        private string BankNameField;

        private RequestPageInfo PageInfoField;

        [DataMember()]
        public string BankId
        {
            get
            {
                return this.BankIdField;
            }
            set
            {
                this.BankIdField = value;
            }
        }

        [DataMember()]
        public string BankName
        {
            get
            {
                return this.BankNameField;
            }
            set
            {
                this.BankNameField = value;
            }
        }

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
    }
}
