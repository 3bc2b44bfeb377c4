namespace Dranovan.BusinessManager.DataContract.Entity {
    #region Using Directives
    using System;
    #endregion

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAccount", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enti"+
        "ty")]
    public partial class UserAccount : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private Dranovan.BusinessManager.DataContract.Enum.AccountStatusType AccountStatusField;
        
        private Dranovan.BusinessManager.DataContract.Enum.AccountType AccountTypeField;
        
        private string AreaCodeField;
        
        private Dranovan.BusinessManager.DataContract.Enum.CommPasswordModTypeEnum CommPasswordModTypeField;
        
        private int ContRightCodeField;
        
        private int CustomerIdField;
        
        private int FuncRightCodeField;
        
        private string LoginCodeField;
        
        private Dranovan.BusinessManager.DataContract.Enum.LoginPasswordModTypeEnum LoginPasswordModTypeField;
        
        private string MemberCodeField;
        
        private string OtherTradeCodeField;
        
        private int RiskRateIdField;
        
        private string TradeCodeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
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
        public string AreaCode {
            get {
                return this.AreaCodeField;
            }
            set {
                this.AreaCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.CommPasswordModTypeEnum CommPasswordModType {
            get {
                return this.CommPasswordModTypeField;
            }
            set {
                this.CommPasswordModTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ContRightCode {
            get {
                return this.ContRightCodeField;
            }
            set {
                this.ContRightCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomerId {
            get {
                return this.CustomerIdField;
            }
            set {
                this.CustomerIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FuncRightCode {
            get {
                return this.FuncRightCodeField;
            }
            set {
                this.FuncRightCodeField = value;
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
        public Dranovan.BusinessManager.DataContract.Enum.LoginPasswordModTypeEnum LoginPasswordModType {
            get {
                return this.LoginPasswordModTypeField;
            }
            set {
                this.LoginPasswordModTypeField = value;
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
        public string OtherTradeCode {
            get {
                return this.OtherTradeCodeField;
            }
            set {
                this.OtherTradeCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RiskRateId {
            get {
                return this.RiskRateIdField;
            }
            set {
                this.RiskRateIdField = value;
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
