using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dranovan.BusinessManager.DataContract.Request
{
    /// <summary>
    /// 修改账户行别信息请求
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0"), DebuggerStepThrough()]
    [DataContract(Name = "ModifiyBankSignLevelRequest", Namespace = "http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Request")]
    public class ModifiyBankSignLevelRequest : RequestBase
    {

        private string AccountCodeField;

        private string CurrencyField;

        private long ExtOperatorIDField;

        private string SignLevelField;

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
        public string SignLevel
        {
            get
            {
                return this.SignLevelField;
            }
            set
            {
                this.SignLevelField = value;
            }
        }
    }
}
