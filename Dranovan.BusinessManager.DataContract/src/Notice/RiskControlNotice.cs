namespace Dranovan.BusinessManager.DataContract.Notice {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RiskControlNotice", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Notice" +
        "")]
    public class RiskControlNotice : ResponseBase {
        
        private Dranovan.BusinessManager.DataContract.Enum.AccountStatusType AccountStatusField;
        
        private Dranovan.BusinessManager.DataContract.Enum.AccountType AccountTypeField;
        
        private string DateField;
        
        private string LoginCodeField;
        
        private string MemberCodeField;
        
        private string MemberNameField;
        
        private decimal MsgRateField;
        
        private decimal RealRateField;
        
        private int RiskLevelField;
        
        private string TradeCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.AccountStatusType AccountStatus {
            get {
                return this.AccountStatusField;
            }
            set {
                this.AccountStatusField = value;
            }
        }
        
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
        public string Date {
            get {
                return this.DateField;
            }
            set {
                this.DateField = value;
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
        public string MemberCode {
            get {
                return this.MemberCodeField;
            }
            set {
                this.MemberCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MemberName {
            get {
                return this.MemberNameField;
            }
            set {
                this.MemberNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MsgRate {
            get {
                return this.MsgRateField;
            }
            set {
                this.MsgRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RealRate {
            get {
                return this.RealRateField;
            }
            set {
                this.RealRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RiskLevel {
            get {
                return this.RiskLevelField;
            }
            set {
                this.RiskLevelField = value;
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
