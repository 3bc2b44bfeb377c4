using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dranovan.BusinessManager.DataContract.Request
{
    /// <summary>
    /// 查询账户行别信息请求
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0"), DebuggerStepThrough()]
    [DataContract(Name = "QueryBankSignLevelRequest", Namespace = "http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Request")]
    public class QueryBankSignLevelRequest : RequestBase
    {

        private string AccountCodeField;

        private int AccountCodeFlagField;

        private string CurrencyField;

        private int CurrencyFlagField;

        private long ExtOperatorIDField;

        private int ExtOperatorIDFlagField;
        public QueryBankSignLevelRequest()
        {
        }

        [DataMember()]
        public string AccountCode
        {
            get
            {
                return this.AccountCodeField;
            }
            set
            {
                this.AccountCodeField = value;
            }
        }

        [DataMember()]
        public int AccountCodeFlag
        {
            get
            {
                return this.AccountCodeFlagField;
            }
            set
            {
                this.AccountCodeFlagField = value;
            }
        }

        [DataMember()]
        public string Currency
        {
            get
            {
                return this.CurrencyField;
            }
            set
            {
                this.CurrencyField = value;
            }
        }

        [DataMember()]
        public int CurrencyFlag
        {
            get
            {
                return this.CurrencyFlagField;
            }
            set
            {
                this.CurrencyFlagField = value;
            }
        }

        [DataMember()]
        public long ExtOperatorID
        {
            get
            {
                return this.ExtOperatorIDField;
            }
            set
            {
                this.ExtOperatorIDField = value;
            }
        }

        [DataMember()]
        public int ExtOperatorIDFlag
        {
            get
            {
                return this.ExtOperatorIDFlagField;
            }
            set
            {
                this.ExtOperatorIDFlagField = value;
            }
        }
        [DataMember()]
        public RequestPageInfo PageInfo { get; set; }
    }
}
