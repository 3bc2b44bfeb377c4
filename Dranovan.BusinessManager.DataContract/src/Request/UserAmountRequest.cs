namespace Dranovan.BusinessManager.DataContract.Request {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAmountRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Requ" +
        "est")]
    public class UserAmountRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private Dranovan.BusinessManager.DataContract.RequestPageInfo RequestPageField;
        
        private string TradeCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.RequestPageInfo RequestPage {
            get {
                return this.RequestPageField;
            }
            set {
                this.RequestPageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradeCode {
            get {
                return this.TradeCodeField;
            }
            set {
                this.TradeCodeField = value;
            }
        }
    }
}
