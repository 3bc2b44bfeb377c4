namespace Dranovan.BusinessManager.DataContract.Request {
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryInnerBankParamConfigRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    public class QueryInnerBankParamConfigRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private string CurrencyField;
        
        private int CurrencyFlagField;
        
        private string CusBankIDField;
        
        private int CusBankIDFlagField;
        
        private Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfoField;
        
        private int ParamIdField;
        
        private int ParamIdFlagField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Currency {
            get {
                return this.CurrencyField;
            }
            set {
                this.CurrencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CurrencyFlag {
            get {
                return this.CurrencyFlagField;
            }
            set {
                this.CurrencyFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CusBankID {
            get {
                return this.CusBankIDField;
            }
            set {
                this.CusBankIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CusBankIDFlag {
            get {
                return this.CusBankIDFlagField;
            }
            set {
                this.CusBankIDFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParamId {
            get {
                return this.ParamIdField;
            }
            set {
                this.ParamIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParamIdFlag {
            get {
                return this.ParamIdFlagField;
            }
            set {
                this.ParamIdFlagField = value;
            }
        }
    }
}
