namespace Dranovan.BusinessManager.DataContract.Request {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryServerManageLogRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Requ" +
        "est")]
    public class QueryServerManageLogRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private int FunCodeField;
        
        private int FunCodeFlagField;
        
        private string IPField;
        
        private int IPFlagField;
        
        private string LoginCodeField;
        
        private int LoginCodeFlagField;
        
        private string OperationIDField;
        
        private int OperationIDFlagField;
        
        private string OperatorcodeField;
        
        private int OperatorcodeFlagField;
        
        private Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfoField;
        
        private int SessionIDField;
        
        private int SessionIDFlagField;
        
        private string endTimeField;
        
        private int endTimeFlagField;
        
        private string operLoginCodeField;
        
        private int operLoginCodeFlagField;
        
        private string startTimeField;
        
        private int startTimeFlagField;
        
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
        public int FunCodeFlag {
            get {
                return this.FunCodeFlagField;
            }
            set {
                this.FunCodeFlagField = value;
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
        public int IPFlag {
            get {
                return this.IPFlagField;
            }
            set {
                this.IPFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginCode {
            get {
                return this.LoginCodeField;
            }
            set {
                this.LoginCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LoginCodeFlag {
            get {
                return this.LoginCodeFlagField;
            }
            set {
                this.LoginCodeFlagField = value;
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
        public int OperationIDFlag {
            get {
                return this.OperationIDFlagField;
            }
            set {
                this.OperationIDFlagField = value;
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
        public int OperatorcodeFlag {
            get {
                return this.OperatorcodeFlagField;
            }
            set {
                this.OperatorcodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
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
        public int SessionIDFlag {
            get {
                return this.SessionIDFlagField;
            }
            set {
                this.SessionIDFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string endTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int endTimeFlag {
            get {
                return this.endTimeFlagField;
            }
            set {
                this.endTimeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string operLoginCode {
            get {
                return this.operLoginCodeField;
            }
            set {
                this.operLoginCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int operLoginCodeFlag {
            get {
                return this.operLoginCodeFlagField;
            }
            set {
                this.operLoginCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string startTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int startTimeFlag {
            get {
                return this.startTimeFlagField;
            }
            set {
                this.startTimeFlagField = value;
            }
        }
    }
}
