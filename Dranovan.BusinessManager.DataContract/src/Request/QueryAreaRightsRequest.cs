namespace Dranovan.BusinessManager.DataContract.Request
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryAreaRightsRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Re" +
        "quest")]
    public partial class QueryAreaRightsRequest : RequestBase
    {
        
        private string AccountCodeField;
        
        private int AccountCodeFlagField;
        
        private RequestPageInfo PageInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountCodeFlag
        {
            get
            {
                return this.AccountCodeFlagField;
            }
            set
            {
                this.AccountCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
