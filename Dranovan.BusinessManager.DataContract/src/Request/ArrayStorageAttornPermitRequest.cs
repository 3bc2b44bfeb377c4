namespace Dranovan.BusinessManager.DataContract.Request
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArrayStorageAttornPermitRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request" +
        "")]
    public class ArrayStorageAttornPermitRequest : Dranovan.BusinessManager.DataContract.RequestBase
    {
        private long BusinessNoField;
        
        private int ResultField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long BusinessNo
        {
            get
            {
                return this.BusinessNoField;
            }
            set
            {
                this.BusinessNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Result
        {
            get
            {
                return this.ResultField;
            }
            set
            {
                this.ResultField = value;
            }
        }
    }
}
