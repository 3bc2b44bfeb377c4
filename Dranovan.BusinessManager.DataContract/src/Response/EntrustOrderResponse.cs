namespace Dranovan.BusinessManager.DataContract.Response
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntrustOrderResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Respo" +
        "nse")]
    public class EntrustOrderResponse : Dranovan.BusinessManager.DataContract.ResponseBase {
        private System.DateTime EntrustDateField;
        
        private System.DateTime EntrustTimeField;
        
        private long OrderIdField;
        
        private Dranovan.BusinessManager.DataContract.Request.EntrustOrderRequest OrderReqField;
        
        private int RetCodeField;
        
        private string RetDescField;
        
        private long SecEntrustIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EntrustDate {
            get {
                return this.EntrustDateField;
            }
            set {
                this.EntrustDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EntrustTime {
            get {
                return this.EntrustTimeField;
            }
            set {
                this.EntrustTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderId {
            get {
                return this.OrderIdField;
            }
            set {
                this.OrderIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Request.EntrustOrderRequest OrderReq {
            get {
                return this.OrderReqField;
            }
            set {
                this.OrderReqField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RetCode {
            get {
                return this.RetCodeField;
            }
            set {
                this.RetCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RetDesc {
            get {
                return this.RetDescField;
            }
            set {
                this.RetDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SecEntrustId {
            get {
                return this.SecEntrustIdField;
            }
            set {
                this.SecEntrustIdField = value;
            }
        }
    }
}
