namespace Dranovan.BusinessManager.DataContract.Request {
    /// <summary>
    ///  浮动盈亏请求
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TaOraderFloatPLRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class TaOraderFloatPLRequest : RequestBase {
        
        private string AccountCodeField;
        
        private int QuerySrcField;
        
        private RequestPageInfo RequestPageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountCode {
            get {
                return this.AccountCodeField;
            }
            set {
                this.AccountCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int QuerySrc {
            get {
                return this.QuerySrcField;
            }
            set {
                this.QuerySrcField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RequestPageInfo RequestPage {
            get {
                return this.RequestPageField;
            }
            set {
                this.RequestPageField = value;
            }
        }
    }
}
