namespace Dranovan.BusinessManager.DataContract.Request {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModifyAccountLoginPwdRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Reque" +
        "st")]
    public class ModifyAccountLoginPwdRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private Dranovan.BusinessManager.DataContract.Enum.AccountType AccountTypeField;
        
        private string NewCommPWDField;
        
        private string NewLoginPWDField;
        
        private string NewPhonePWDField;
        
        private string NewTaPWDField;
        
        private string OldCommPWDField;
        
        private string OldLoginPWDField;
        
        private string OldPhonePWDField;
        
        private string OldTaPWDField;
        
        private string TradeCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.AccountType AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                this.AccountTypeField = value;
            }
        }
        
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
        public string NewTaPWD {
            get {
                return this.NewTaPWDField;
            }
            set {
                this.NewTaPWDField = value;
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
        public string OldTaPWD {
            get {
                return this.OldTaPWDField;
            }
            set {
                this.OldTaPWDField = value;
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
