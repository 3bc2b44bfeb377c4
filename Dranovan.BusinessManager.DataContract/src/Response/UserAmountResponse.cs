namespace Dranovan.BusinessManager.DataContract.Response {
    using System.Runtime.Serialization;
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAmountResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Respo" +
        "nse")]
    public partial class UserAmountResponse : Dranovan.BusinessManager.DataContract.ResponseBase {
        
        private ResponsePageInfo ResponsePageField;
        
        private Dranovan.BusinessManager.DataContract.Entity.UserAmount[] TaAccountField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo ResponsePage {
            get {
                return this.ResponsePageField;
            }
            set {
                this.ResponsePageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.UserAmount[] TaAccount {
            get {
                return this.TaAccountField;
            }
            set {
                this.TaAccountField = value;
            }
        }
    }
}
