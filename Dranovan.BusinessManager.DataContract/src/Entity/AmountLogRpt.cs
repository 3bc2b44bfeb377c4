namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// 资金变化日志
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="AmountLogRpt", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.E" +
        "ntity")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AmountLogRpt : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private decimal AmountField;
        
        private long AmountTicketField;
        
        private int AreaIDField;
        
        private string AreaNameField;
        
        private string CreateTimeField;
        
        private decimal CurrentBalanceField;
        
        private string MemberCodeField;
        
        private string OperatorTypeField;
        
        private long RelationTicketField;
        
        private string RemarkField;
        
        private string SpecialAccountField;
        
        private string TradeCodeField;
        
        /// <summary>
        ///扩展数据
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Amount {
            get {
                return this.AmountField;
            }
            set {
                this.AmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long AmountTicket {
            get {
                return this.AmountTicketField;
            }
            set {
                this.AmountTicketField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AreaID {
            get {
                return this.AreaIDField;
            }
            set {
                this.AreaIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaName {
            get {
                return this.AreaNameField;
            }
            set {
                this.AreaNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreateTime {
            get {
                return this.CreateTimeField;
            }
            set {
                this.CreateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CurrentBalance {
            get {
                return this.CurrentBalanceField;
            }
            set {
                this.CurrentBalanceField = value;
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
        public string OperatorType {
            get {
                return this.OperatorTypeField;
            }
            set {
                this.OperatorTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RelationTicket {
            get {
                return this.RelationTicketField;
            }
            set {
                this.RelationTicketField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Remark {
            get {
                return this.RemarkField;
            }
            set {
                this.RemarkField = value;
            }
        }
        
        /// <summary>
        /// 账户类型
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialAccount {
            get {
                return this.SpecialAccountField;
            }
            set {
                this.SpecialAccountField = value;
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
