namespace Dranovan.BusinessManager.DataContract.Notice {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IvStatusChangedNotice", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Notice" +
        "")]
    public class IvStatusChangedNotice : ResponseBase {
        
        private Dranovan.BusinessManager.DataContract.Enum.AccountStatusType AccountStatusField;
        
        private Dranovan.BusinessManager.DataContract.Enum.AccountType AccountTypeField;
        
        private int RiskRateIDField;
        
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
        public int RiskRateID {
            get {
                return this.RiskRateIDField;
            }
            set {
                this.RiskRateIDField = value;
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
