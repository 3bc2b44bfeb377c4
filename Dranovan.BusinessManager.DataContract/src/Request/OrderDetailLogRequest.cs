namespace Dranovan.BusinessManager.DataContract.Request {
    /// <summary>
    /// 查询每个账户交易委托记录Log
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderDetailLogRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class OrderDetailLogRequest : RequestBase {
        
        private string AccountCodeField;
        
        private System.DateTime EndDateField;
        
        private RequestPageInfo PageInfoField;
        
        private System.DateTime StartDateField;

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
        public System.DateTime EndDate {
            get {
                return this.EndDateField;
            }
            set {
                this.EndDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RequestPageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }
    }
}
