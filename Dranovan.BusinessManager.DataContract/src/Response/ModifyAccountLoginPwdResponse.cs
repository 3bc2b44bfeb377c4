namespace Dranovan.BusinessManager.DataContract.Response {
    using System.Runtime.Serialization;
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModifyAccountLoginPwdResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Respo" +
        "nse")]
    public partial class ModifyAccountLoginPwdResponse : Dranovan.BusinessManager.DataContract.ResponseBase {
        
        private string NewCommPWDField;
        
        private string NewLoginPWDField;
        
        private string NewPhonePWDField;
        
        private string OldCommPWDField;
        
        private string OldLoginPWDField;
        
        private string OldPhonePWDField;
        
        private string TradeCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewCommPWD {
            get {
                return this.NewCommPWDField;
            }
            set {
                this.NewCommPWDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewLoginPWD {
            get {
                return this.NewLoginPWDField;
            }
            set {
                this.NewLoginPWDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewPhonePWD {
            get {
                return this.NewPhonePWDField;
            }
            set {
                this.NewPhonePWDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldCommPWD {
            get {
                return this.OldCommPWDField;
            }
            set {
                this.OldCommPWDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldLoginPWD {
            get {
                return this.OldLoginPWDField;
            }
            set {
                this.OldLoginPWDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldPhonePWD {
            get {
                return this.OldPhonePWDField;
            }
            set {
                this.OldPhonePWDField = value;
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
