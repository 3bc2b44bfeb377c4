namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// 风控标准，由原 TA_RiskRate 改仿造 原tA_AccountDefaultParameter
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountRiskRate", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.E" +
        "ntity")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AccountRiskRate : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int AccountTypeField;
        
        private decimal AddRiskRateField;
        
        private int CutMarginGoodsRuleField;
        
        private decimal CutMarginRateField;
        
        private int CutMarginRuleField;
        
        private string CutMarginSeqField;
        
        private int EnableSingleTradeLimitField;
        
        private int EnableTotalHoldLimitField;
        
        private decimal NoteRiskRateField;
        
        private decimal RecoverTradeRiskField;
        
        private int RiskRateIDField;
        
        private Dranovan.BusinessManager.DataContract.Enum.RiskRateCalculation RiskRateModeField;
        
        private double SingleTradeLimitField;
        
        private double TotalHoldLimitField;
        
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
        
        /// <summary>
        /// 0：实盘账户1：模拟账户
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                this.AccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AddRiskRate {
            get {
                return this.AddRiskRateField;
            }
            set {
                this.AddRiskRateField = value;
            }
        }
        
        /// <summary>
        /// 1：追加保证金2：追加保证后，剩余合约全部砍仓
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CutMarginGoodsRule {
            get {
                return this.CutMarginGoodsRuleField;
            }
            set {
                this.CutMarginGoodsRuleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CutMarginRate {
            get {
                return this.CutMarginRateField;
            }
            set {
                this.CutMarginRateField = value;
            }
        }
        
        /// <summary>
        /// 1：同比例砍仓2：依优先顺序砍仓
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CutMarginRule {
            get {
                return this.CutMarginRuleField;
            }
            set {
                this.CutMarginRuleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CutMarginSeq {
            get {
                return this.CutMarginSeqField;
            }
            set {
                this.CutMarginSeqField = value;
            }
        }
        
        /// <summary>
        /// 0：不启用
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EnableSingleTradeLimit {
            get {
                return this.EnableSingleTradeLimitField;
            }
            set {
                this.EnableSingleTradeLimitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EnableTotalHoldLimit {
            get {
                return this.EnableTotalHoldLimitField;
            }
            set {
                this.EnableTotalHoldLimitField = value;
            }
        }
        
        /// <summary>
        /// 预警标准
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NoteRiskRate {
            get {
                return this.NoteRiskRateField;
            }
            set {
                this.NoteRiskRateField = value;
            }
        }
        
        /// <summary>
        /// 会员交易风险度小于该比例后才能*开仓
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RecoverTradeRisk {
            get {
                return this.RecoverTradeRiskField;
            }
            set {
                this.RecoverTradeRiskField = value;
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
        
        /// <summary>
        /// 保证金计算规则
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.RiskRateCalculation RiskRateMode {
            get {
                return this.RiskRateModeField;
            }
            set {
                this.RiskRateModeField = value;
            }
        }
        
        /// <summary>
        /// 最大单笔委托手数若超过该限制，提示“交易手数超限”
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SingleTradeLimit {
            get {
                return this.SingleTradeLimitField;
            }
            set {
                this.SingleTradeLimitField = value;
            }
        }
        
        /// <summary>
        /// 最大持仓手数若超过该限制，提示“持仓头寸超限”
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalHoldLimit {
            get {
                return this.TotalHoldLimitField;
            }
            set {
                this.TotalHoldLimitField = value;
            }
        }
    }
}
