namespace Dranovan.BusinessManager.DataContract.Request
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StorageAttornPermitRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request" +
        "")]
    public class StorageAttornPermitRequest : Dranovan.BusinessManager.DataContract.RequestBase
    {
        
        private string AuditCodeField;
        
        private Dranovan.BusinessManager.DataContract.Request.ArrayStorageAttornPermitRequest[] AuditReqsField;
        
        private string ConfirmDateField;

        private long GuidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuditCode
        {
            get
            {
                return this.AuditCodeField;
            }
            set
            {
                this.AuditCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Request.ArrayStorageAttornPermitRequest[] AuditReqs
        {
            get
            {
                return this.AuditReqsField;
            }
            set
            {
                this.AuditReqsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConfirmDate
        {
            get
            {
                return this.ConfirmDateField;
            }
            set
            {
                this.ConfirmDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Guid
        {
            get
            {
                return this.GuidField;
            }
            set
            {
                this.GuidField = value;
            }
        }
    }
}
