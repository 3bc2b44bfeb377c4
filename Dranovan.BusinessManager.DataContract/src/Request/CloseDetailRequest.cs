namespace Dranovan.BusinessManager.DataContract.Request {
    /// <summary>
    ///  成交明细请求
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CloseDetailRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class CloseDetailRequest : RequestBase {
        
        private RequestPageInfo RequestPageField;
        
        private string TradeCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RequestPageInfo RequestPage {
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
