namespace Dranovan.BusinessManager.DataContract.Entity {
    #region Using Directives
    #endregion

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAmount", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enti"+
        "ty")]
    public partial class UserAmount : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AreaCodeField;
        
        private string AreaNameField;
        
        private double AttornPaymentField;
        
        private decimal AvailMarginField;

    private decimal AvailMarginLimitField;
        
        private decimal BalanceField;

    private decimal BalanceInterestField;

    private decimal ClosePLField;
        
        private string CreateTimeField;
        
        private string CurrencyField;
        
        private decimal CurrentBalanceField;
        
        private decimal CurrentNetWorthField;
        
        private int CustomerIDField;
        
        private string CustomerNameField;

    private decimal DeleteiveryChargeField;

    private decimal DeleteiveryMarginField;

    private double DeliveryDelayField;

    private decimal DeliveryFreezeField;

    private decimal ExFreezeAmountField;

    private decimal ExPayAmountField;

    private decimal FreezeMarginField;

    private decimal InAmountField;

    private decimal InterestField;

    private string LoginCodeField;

    private decimal MaxAgreeAmountField;
        
        private decimal MaxUsedMarginField;

    private decimal NetWorthField;

    private decimal OutAmountField;

    private decimal OutAmountFreezeField;

    private decimal OutMoneyThresholdField;

    private decimal PrevBalanceInterestField;
        
        private string ReckonDateField;

    private decimal ReckonPLField;

    private decimal StorageChargeField;

    private double SystemModuleChargeField;

    private double SystemModuleFreezeMoneyField;

    private double SystemModuleInterestField;

    private double SystemModuleMoneyField;

    private string TaAccountCodeField;

    private decimal TradeChargeField;

    private string TradeCodeField;
        
        private decimal UsedMarginField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public string AreaName {
            get {
                return this.AreaNameField;
            }
            set {
                this.AreaNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AttornPayment {
            get {
                return this.AttornPaymentField;
            }
            set {
                this.AttornPaymentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AvailMargin {
            get {
                return this.AvailMarginField;
            }
            set {
                this.AvailMarginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AvailMarginLimit {
            get {
                return this.AvailMarginLimitField;
            }
            set {
                this.AvailMarginLimitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Balance {
            get {
                return this.BalanceField;
            }
            set {
                this.BalanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BalanceInterest {
            get {
                return this.BalanceInterestField;
            }
            set {
                this.BalanceInterestField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ClosePL {
            get {
                return this.ClosePLField;
            }
            set {
                this.ClosePLField = value;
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
        public string Currency {
            get {
                return this.CurrencyField;
            }
            set {
                this.CurrencyField = value;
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
        public decimal CurrentNetWorth {
            get {
                return this.CurrentNetWorthField;
            }
            set {
                this.CurrentNetWorthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomerID {
            get {
                return this.CustomerIDField;
            }
            set {
                this.CustomerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                this.CustomerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DeleteiveryCharge {
            get {
                return this.DeleteiveryChargeField;
            }
            set {
                this.DeleteiveryChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DeleteiveryMargin {
            get {
                return this.DeleteiveryMarginField;
            }
            set {
                this.DeleteiveryMarginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DeliveryDelay {
            get {
                return this.DeliveryDelayField;
            }
            set {
                this.DeliveryDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DeliveryFreeze {
            get {
                return this.DeliveryFreezeField;
            }
            set {
                this.DeliveryFreezeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ExFreezeAmount {
            get {
                return this.ExFreezeAmountField;
            }
            set {
                this.ExFreezeAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ExPayAmount {
            get {
                return this.ExPayAmountField;
            }
            set {
                this.ExPayAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FreezeMargin {
            get {
                return this.FreezeMarginField;
            }
            set {
                this.FreezeMarginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InAmount {
            get {
                return this.InAmountField;
            }
            set {
                this.InAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Interest {
            get {
                return this.InterestField;
            }
            set {
                this.InterestField = value;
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
        public decimal MaxAgreeAmount {
            get {
                return this.MaxAgreeAmountField;
            }
            set {
                this.MaxAgreeAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MaxUsedMargin {
            get {
                return this.MaxUsedMarginField;
            }
            set {
                this.MaxUsedMarginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NetWorth {
            get {
                return this.NetWorthField;
            }
            set {
                this.NetWorthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OutAmount {
            get {
                return this.OutAmountField;
            }
            set {
                this.OutAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OutAmountFreeze {
            get {
                return this.OutAmountFreezeField;
            }
            set {
                this.OutAmountFreezeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OutMoneyThreshold {
            get {
                return this.OutMoneyThresholdField;
            }
            set {
                this.OutMoneyThresholdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PrevBalanceInterest {
            get {
                return this.PrevBalanceInterestField;
            }
            set {
                this.PrevBalanceInterestField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReckonDate {
            get {
                return this.ReckonDateField;
            }
            set {
                this.ReckonDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ReckonPL {
            get {
                return this.ReckonPLField;
            }
            set {
                this.ReckonPLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal StorageCharge {
            get {
                return this.StorageChargeField;
            }
            set {
                this.StorageChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SystemModuleCharge {
            get {
                return this.SystemModuleChargeField;
            }
            set {
                this.SystemModuleChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SystemModuleFreezeMoney {
            get {
                return this.SystemModuleFreezeMoneyField;
            }
            set {
                this.SystemModuleFreezeMoneyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SystemModuleInterest {
            get {
                return this.SystemModuleInterestField;
            }
            set {
                this.SystemModuleInterestField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SystemModuleMoney {
            get {
                return this.SystemModuleMoneyField;
            }
            set {
                this.SystemModuleMoneyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaAccountCode {
            get {
                return this.TaAccountCodeField;
            }
            set {
                this.TaAccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradeCharge {
            get {
                return this.TradeChargeField;
            }
            set {
                this.TradeChargeField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal UsedMargin {
            get {
                return this.UsedMarginField;
            }
            set {
                this.UsedMarginField = value;
            }
        }
    }
}
