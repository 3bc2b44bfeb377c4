namespace Dranovan.BusinessManager.DataContract.Response {
    using System.Runtime.Serialization;
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Respo" +
        "nse")]
    public partial class AccountResponse : Dranovan.BusinessManager.DataContract.ResponseBase {
        
        private Dranovan.BusinessManager.DataContract.Entity.UserAccount AccountField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.UserAccount Account {
            get {
                return this.AccountField;
            }
            set {
                this.AccountField = value;
            }
        }
    }
}
