namespace Dranovan.BusinessManager.DataContract.Request {
    [System.Runtime.Serialization.DataContractAttribute(Name="AddServerManageLogRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    public class AddServerManageLogRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private string AccountCodeField;
        
        private string DesValueField;
        
        private string FieldNameField;
        
        private int FunCodeField;
        
        private string IPField;
        
        private string OperationIDField;
        
        private string OperationTimeField;
        
        private string OperatorcodeField;
        
        private int SessionIDField;

        private string SrcValueField;
        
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
        public string DesValue {
            get {
                return this.DesValueField;
            }
            set {
                this.DesValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FieldName {
            get {
                return this.FieldNameField;
            }
            set {
                this.FieldNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FunCode {
            get {
                return this.FunCodeField;
            }
            set {
                this.FunCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IP {
            get {
                return this.IPField;
            }
            set {
                this.IPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OperationID {
            get {
                return this.OperationIDField;
            }
            set {
                this.OperationIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OperationTime {
            get {
                return this.OperationTimeField;
            }
            set {
                this.OperationTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Operatorcode {
            get {
                return this.OperatorcodeField;
            }
            set {
                this.OperatorcodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SessionID {
            get {
                return this.SessionIDField;
            }
            set {
                this.SessionIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SrcValue {
            get {
                return this.SrcValueField;
            }
            set {
                this.SrcValueField = value;
            }
        }
    }
}
