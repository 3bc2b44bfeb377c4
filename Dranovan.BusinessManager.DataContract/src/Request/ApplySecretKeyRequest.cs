namespace Dranovan.BusinessManager.DataContract.Request {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ApplySecretKeyRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request" +
        "")]
    public class ApplySecretKeyRequest : RequestBase {
        
        private string CurrencyField;
        
        private string CusBankIdField;
        
        private long ExtOperatorIDField;
        
        private string KMCodeField;
        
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
        public string CusBankId {
            get {
                return this.CusBankIdField;
            }
            set {
                this.CusBankIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ExtOperatorID {
            get {
                return this.ExtOperatorIDField;
            }
            set {
                this.ExtOperatorIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KMCode {
            get {
                return this.KMCodeField;
            }
            set {
                this.KMCodeField = value;
            }
        }
    }
}
