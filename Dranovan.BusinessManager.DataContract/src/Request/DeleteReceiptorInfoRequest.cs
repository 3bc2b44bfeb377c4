namespace Dranovan.BusinessManager.DataContract.Request {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteReceiptorInfoRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request" +
        "")]
    public class DeleteReceiptorInfoRequest : RequestBase {
        
        private int ReceiptorSeqField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReceiptorSeq {
            get {
                return this.ReceiptorSeqField;
            }
            set {
                this.ReceiptorSeqField = value;
            }
        }
    }
}
