using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dranovan.BusinessManager.DataContract.Request
{
    /// <summary>
    /// 指定银行请求实体
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0"), DebuggerStepThrough()]
    [DataContract(Name = "BankCustodianInfoRequest", Namespace = "http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Request")]
    public class BankCustodianInfoRequest : RequestBase
    {

        private string CurrencyField;

        private int CurrencyFlagField;

        private int CusAccessNumField;

        private int CusAccessNumFlagField;

        private string CusBankIDField;

        private int CusBankIDFlagField;

        private string CusBankNameField;

        private int CusBankNameFlagField;

        private string CusBankShortNameField;

        private int CusBankShortNameFlagField;

        private Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfoField;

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
        public int CusAccessNum
        {
            get
            {
                return this.CusAccessNumField;
            }
            set
            {
                this.CusAccessNumField = value;
            }
        }

        [DataMember()]
        public int CusAccessNumFlag
        {
            get
            {
                return this.CusAccessNumFlagField;
            }
            set
            {
                this.CusAccessNumFlagField = value;
            }
        }

        [DataMember()]
        public string CusBankID
        {
            get
            {
                return this.CusBankIDField;
            }
            set
            {
                this.CusBankIDField = value;
            }
        }

        [DataMember()]
        public int CusBankIDFlag
        {
            get
            {
                return this.CusBankIDFlagField;
            }
            set
            {
                this.CusBankIDFlagField = value;
            }
        }

        [DataMember()]
        public string CusBankName
        {
            get
            {
                return this.CusBankNameField;
            }
            set
            {
                this.CusBankNameField = value;
            }
        }

        [DataMember()]
        public int CusBankNameFlag
        {
            get
            {
                return this.CusBankNameFlagField;
            }
            set
            {
                this.CusBankNameFlagField = value;
            }
        }

        [DataMember()]
        public string CusBankShortName
        {
            get
            {
                return this.CusBankShortNameField;
            }
            set
            {
                this.CusBankShortNameField = value;
            }
        }

        [DataMember()]
        public int CusBankShortNameFlag
        {
            get
            {
                return this.CusBankShortNameFlagField;
            }
            set
            {
                this.CusBankShortNameFlagField = value;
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
