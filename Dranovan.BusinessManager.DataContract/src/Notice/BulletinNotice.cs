namespace Dranovan.BusinessManager.DataContract.Notice {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BulletinNotice", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Notice" +
        "")]
    public class BulletinNotice : ResponseBase {
        
        private string AccountCodeField;
        
        private string ContentField;
        
        private int MemberIDField;
        
        private int MsgIDField;
        
        private double MsgRateField;
        
        private Dranovan.BusinessManager.DataContract.Enum.MsgTypeEnum MsgTypeField;
        
        private string PubAccountCodeField;
        
        private string PubExchNameField;
        
        private System.DateTime PublishDateField;
        
        private double RealRateField;
        
        private int RiskLevelField;
        
        private int RiskNtfTypeField;
        
        private string TitleField;
        
        private System.DateTime ValidDateField;
        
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
        public string Content {
            get {
                return this.ContentField;
            }
            set {
                this.ContentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemberID {
            get {
                return this.MemberIDField;
            }
            set {
                this.MemberIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MsgID {
            get {
                return this.MsgIDField;
            }
            set {
                this.MsgIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MsgRate {
            get {
                return this.MsgRateField;
            }
            set {
                this.MsgRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.MsgTypeEnum MsgType {
            get {
                return this.MsgTypeField;
            }
            set {
                this.MsgTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MsgSubType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PubAccountCode {
            get {
                return this.PubAccountCodeField;
            }
            set {
                this.PubAccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PubExchName {
            get {
                return this.PubExchNameField;
            }
            set {
                this.PubExchNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime PublishDate {
            get {
                return this.PublishDateField;
            }
            set {
                this.PublishDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RealRate {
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
        public int RiskNtfType {
            get {
                return this.RiskNtfTypeField;
            }
            set {
                this.RiskNtfTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                this.TitleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ValidDate {
            get {
                return this.ValidDateField;
            }
            set {
                this.ValidDateField = value;
            }
        }
    }
}
