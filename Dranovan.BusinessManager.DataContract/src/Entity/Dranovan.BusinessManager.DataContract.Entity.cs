namespace Dranovan.BusinessManager.DataContract.Entity {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Member", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.E" +
        "ntity")]
    public partial class Member : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AddressField;
        
        private string BusinessLicenseField;
        
        private string BusinessNatureField;
        
        private string BusinessRangeField;
        
        private int ChargeDividIdField;
        
        private string ChargeDividNameField;
        
        private int ComMemOrderRightField;
        
        private string ContactNameField;
        
        private string EmailField;
        
        private int ExchIdField;
        
        private string FaxField;
        
        private string HighestAreaCodeField;
        
        private string LegalNameField;
        
        private string LegalPhoneField;
        
        private string MarketRightField;
        
        private int MaxSubLevelsField;
        
        private string MemberAreaCodeField;
        
        private string MemberCodeField;
        
        private int MemberIDField;
        
        private string MemberNameField;
        
        private string MemberPWDField;
        
        private int MemberTypeField;
        
        private double MinMarginField;
        
        private string OrganizationCodeField;
        
        private ArrayOutMoneyThreshold[] OutMoneyThresholdField;
        
        private string PhoneField;
        
        private string RelateSpecMemField;
        
        private int RelateSpecMemFlagField;
        
        private double RiskThresholdField;
        
        private ArrayRiskThreshold[] RiskThresholdInfoField;
        
        private string[] SignedComMemField;
        
        private string TaxRegisterNOField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusinessLicense {
            get {
                return this.BusinessLicenseField;
            }
            set {
                this.BusinessLicenseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusinessNature {
            get {
                return this.BusinessNatureField;
            }
            set {
                this.BusinessNatureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusinessRange {
            get {
                return this.BusinessRangeField;
            }
            set {
                this.BusinessRangeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ChargeDividId {
            get {
                return this.ChargeDividIdField;
            }
            set {
                this.ChargeDividIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeDividName {
            get {
                return this.ChargeDividNameField;
            }
            set {
                this.ChargeDividNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ComMemOrderRight {
            get {
                return this.ComMemOrderRightField;
            }
            set {
                this.ComMemOrderRightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactName {
            get {
                return this.ContactNameField;
            }
            set {
                this.ContactNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                this.EmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExchId {
            get {
                return this.ExchIdField;
            }
            set {
                this.ExchIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fax {
            get {
                return this.FaxField;
            }
            set {
                this.FaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HighestAreaCode {
            get {
                return this.HighestAreaCodeField;
            }
            set {
                this.HighestAreaCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegalName {
            get {
                return this.LegalNameField;
            }
            set {
                this.LegalNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegalPhone {
            get {
                return this.LegalPhoneField;
            }
            set {
                this.LegalPhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MarketRight {
            get {
                return this.MarketRightField;
            }
            set {
                this.MarketRightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxSubLevels {
            get {
                return this.MaxSubLevelsField;
            }
            set {
                this.MaxSubLevelsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MemberAreaCode {
            get {
                return this.MemberAreaCodeField;
            }
            set {
                this.MemberAreaCodeField = value;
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
        public int MemberID {
            get {
                return this.MemberIDField;
            }
            set {
                this.MemberIDField = value;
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
        public string MemberPWD {
            get {
                return this.MemberPWDField;
            }
            set {
                this.MemberPWDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemberType {
            get {
                return this.MemberTypeField;
            }
            set {
                this.MemberTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MinMargin {
            get {
                return this.MinMarginField;
            }
            set {
                this.MinMarginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrganizationCode {
            get {
                return this.OrganizationCodeField;
            }
            set {
                this.OrganizationCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ArrayOutMoneyThreshold[] OutMoneyThreshold {
            get {
                return this.OutMoneyThresholdField;
            }
            set {
                this.OutMoneyThresholdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone {
            get {
                return this.PhoneField;
            }
            set {
                this.PhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelateSpecMem {
            get {
                return this.RelateSpecMemField;
            }
            set {
                this.RelateSpecMemField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RelateSpecMemFlag {
            get {
                return this.RelateSpecMemFlagField;
            }
            set {
                this.RelateSpecMemFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RiskThreshold {
            get {
                return this.RiskThresholdField;
            }
            set {
                this.RiskThresholdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ArrayRiskThreshold[] RiskThresholdInfo {
            get {
                return this.RiskThresholdInfoField;
            }
            set {
                this.RiskThresholdInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] SignedComMem {
            get {
                return this.SignedComMemField;
            }
            set {
                this.SignedComMemField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxRegisterNO {
            get {
                return this.TaxRegisterNOField;
            }
            set {
                this.TaxRegisterNOField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArrayOutMoneyThreshold", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.E" +
        "ntity")]
    public partial class ArrayOutMoneyThreshold : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private double EndNetWorthField;
        
        private double StartNetWorthField;
        
        private double ThresholdRatioField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double EndNetWorth {
            get {
                return this.EndNetWorthField;
            }
            set {
                this.EndNetWorthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double StartNetWorth {
            get {
                return this.StartNetWorthField;
            }
            set {
                this.StartNetWorthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ThresholdRatio {
            get {
                return this.ThresholdRatioField;
            }
            set {
                this.ThresholdRatioField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArrayRiskThreshold", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.E" +
        "ntity")]
    public partial class ArrayRiskThreshold : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private double RiskThresholdRatioField;
        
        private int RiskThresholdTypeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RiskThresholdRatio {
            get {
                return this.RiskThresholdRatioField;
            }
            set {
                this.RiskThresholdRatioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RiskThresholdType {
            get {
                return this.RiskThresholdTypeField;
            }
            set {
                this.RiskThresholdTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ContentRight", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.E" +
        "ntity")]
    public partial class ContentRight : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int AccountTypeField;
        
        private int ContRightCodeField;
        
        private string ContRightNameField;
        
        private string ContRightTypeField;
        
        private string MemberCodeField;
        
        private string MemberNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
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
        public int ContRightCode {
            get {
                return this.ContRightCodeField;
            }
            set {
                this.ContRightCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContRightName {
            get {
                return this.ContRightNameField;
            }
            set {
                this.ContRightNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContRightType {
            get {
                return this.ContRightTypeField;
            }
            set {
                this.ContRightTypeField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Area", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.E" +
        "ntity")]
    public partial class Area : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AreaCodeField;
        
        private int AreaIDField;
        
        private int AreaLevelField;
        
        private string AreaNameField;
        
        private string BrokerMemberCodeField;
        
        private int MaxSubLevelsField;
        
        private string MemberCodeField;
        
        private int ParentAreaField;
        
        private string ParentAreaNameField;
        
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
        public int AreaID {
            get {
                return this.AreaIDField;
            }
            set {
                this.AreaIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AreaLevel {
            get {
                return this.AreaLevelField;
            }
            set {
                this.AreaLevelField = value;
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
        public string BrokerMemberCode {
            get {
                return this.BrokerMemberCodeField;
            }
            set {
                this.BrokerMemberCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxSubLevels {
            get {
                return this.MaxSubLevelsField;
            }
            set {
                this.MaxSubLevelsField = value;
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
        public int ParentArea {
            get {
                return this.ParentAreaField;
            }
            set {
                this.ParentAreaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentAreaName {
            get {
                return this.ParentAreaNameField;
            }
            set {
                this.ParentAreaNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AreaRights", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.E" +
        "ntity")]
    public partial class AreaRights : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private string AreaCodeField;
        
        private int AreaIDField;
        
        private int AreaLevelField;
        
        private string AreaNameField;
        
        private int ParentAreaField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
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
        public string AreaCode {
            get {
                return this.AreaCodeField;
            }
            set {
                this.AreaCodeField = value;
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
        public int AreaLevel {
            get {
                return this.AreaLevelField;
            }
            set {
                this.AreaLevelField = value;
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
        public int ParentArea {
            get {
                return this.ParentAreaField;
            }
            set {
                this.ParentAreaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountCount", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.E" +
        "ntity")]
    public partial class AccountCount : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int CountField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Count {
            get {
                return this.CountField;
            }
            set {
                this.CountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeliveryConfig", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.E" +
        "ntity")]
    public partial class DeliveryConfig : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AfterChangeGoodsField;
        
        private double AfterChangeQuantField;
        
        private double AfterChangeUnitField;
        
        private double AfterDeliveryPriceField;
        
        private string AreaCodeField;
        
        private string AreaNameField;
        
        private int AuditFlagField;
        
        private string CentraldeliveryapplybegintimeField;
        
        private string CentraldeliveryapplyendtimeField;
        
        private double ChangeUnitField;
        
        private double DeferdeliverycompensationField;
        
        private int DeferdeliverycompensationtypeField;
        
        private double DelayDeliveryCompensationField;
        
        private double DeliveryChargeField;
        
        private int DeliveryConfigSeqField;
        
        private int DeliveryCycleField;
        
        private double DeliveryDefaultPenaltyRatioField;
        
        private int DeliveryMonthField;
        
        private double DeliverypriceField;
        
        private int DeliverypricecalctypeField;
        
        private int EnableManualDeliveryField;
        
        private int EnableMaturityDeliveryField;
        
        private int EnableRollDeliveryField;
        
        private int ExchangeAuditFlagField;
        
        private string GoodsCodeField;
        
        private int GoodsPatternField;
        
        private string InvestorApplyBeginTimeField;
        
        private string InvestorApplyEndTimeField;
        
        private int IsCashDeliveryField;
        
        private int IsDefaultDeliveryGoodsField;
        
        private string LastDeliveryDateField;
        
        private int MarketIDField;
        
        private string MidbinApplyBeginTimeField;
        
        private string MidbinApplyEndTimeField;
        
        private double MinDeliveryNumField;
        
        private int PrechangevolumeField;
        
        private double PremiumField;
        
        private string RtdeliveryapplybegintimeField;
        
        private string RtdeliveryapplyendtimeField;
        
        private int StatusField;
        
        private string UpdatetimeField;
        
        private string deliverypriceUpdatetimeField;
        
        private int markettypeField;
        
        private string operatorcodeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AfterChangeGoods {
            get {
                return this.AfterChangeGoodsField;
            }
            set {
                this.AfterChangeGoodsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AfterChangeQuant {
            get {
                return this.AfterChangeQuantField;
            }
            set {
                this.AfterChangeQuantField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AfterChangeUnit {
            get {
                return this.AfterChangeUnitField;
            }
            set {
                this.AfterChangeUnitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AfterDeliveryPrice {
            get {
                return this.AfterDeliveryPriceField;
            }
            set {
                this.AfterDeliveryPriceField = value;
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
        public int AuditFlag {
            get {
                return this.AuditFlagField;
            }
            set {
                this.AuditFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Centraldeliveryapplybegintime {
            get {
                return this.CentraldeliveryapplybegintimeField;
            }
            set {
                this.CentraldeliveryapplybegintimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Centraldeliveryapplyendtime {
            get {
                return this.CentraldeliveryapplyendtimeField;
            }
            set {
                this.CentraldeliveryapplyendtimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ChangeUnit {
            get {
                return this.ChangeUnitField;
            }
            set {
                this.ChangeUnitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Deferdeliverycompensation {
            get {
                return this.DeferdeliverycompensationField;
            }
            set {
                this.DeferdeliverycompensationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Deferdeliverycompensationtype {
            get {
                return this.DeferdeliverycompensationtypeField;
            }
            set {
                this.DeferdeliverycompensationtypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DelayDeliveryCompensation {
            get {
                return this.DelayDeliveryCompensationField;
            }
            set {
                this.DelayDeliveryCompensationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DeliveryCharge {
            get {
                return this.DeliveryChargeField;
            }
            set {
                this.DeliveryChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeliveryConfigSeq {
            get {
                return this.DeliveryConfigSeqField;
            }
            set {
                this.DeliveryConfigSeqField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeliveryCycle {
            get {
                return this.DeliveryCycleField;
            }
            set {
                this.DeliveryCycleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DeliveryDefaultPenaltyRatio {
            get {
                return this.DeliveryDefaultPenaltyRatioField;
            }
            set {
                this.DeliveryDefaultPenaltyRatioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeliveryMonth {
            get {
                return this.DeliveryMonthField;
            }
            set {
                this.DeliveryMonthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Deliveryprice {
            get {
                return this.DeliverypriceField;
            }
            set {
                this.DeliverypriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Deliverypricecalctype {
            get {
                return this.DeliverypricecalctypeField;
            }
            set {
                this.DeliverypricecalctypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EnableManualDelivery {
            get {
                return this.EnableManualDeliveryField;
            }
            set {
                this.EnableManualDeliveryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EnableMaturityDelivery {
            get {
                return this.EnableMaturityDeliveryField;
            }
            set {
                this.EnableMaturityDeliveryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EnableRollDelivery {
            get {
                return this.EnableRollDeliveryField;
            }
            set {
                this.EnableRollDeliveryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExchangeAuditFlag {
            get {
                return this.ExchangeAuditFlagField;
            }
            set {
                this.ExchangeAuditFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsCode {
            get {
                return this.GoodsCodeField;
            }
            set {
                this.GoodsCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsPattern {
            get {
                return this.GoodsPatternField;
            }
            set {
                this.GoodsPatternField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestorApplyBeginTime {
            get {
                return this.InvestorApplyBeginTimeField;
            }
            set {
                this.InvestorApplyBeginTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestorApplyEndTime {
            get {
                return this.InvestorApplyEndTimeField;
            }
            set {
                this.InvestorApplyEndTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsCashDelivery {
            get {
                return this.IsCashDeliveryField;
            }
            set {
                this.IsCashDeliveryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsDefaultDeliveryGoods {
            get {
                return this.IsDefaultDeliveryGoodsField;
            }
            set {
                this.IsDefaultDeliveryGoodsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastDeliveryDate {
            get {
                return this.LastDeliveryDateField;
            }
            set {
                this.LastDeliveryDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketID {
            get {
                return this.MarketIDField;
            }
            set {
                this.MarketIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MidbinApplyBeginTime {
            get {
                return this.MidbinApplyBeginTimeField;
            }
            set {
                this.MidbinApplyBeginTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MidbinApplyEndTime {
            get {
                return this.MidbinApplyEndTimeField;
            }
            set {
                this.MidbinApplyEndTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MinDeliveryNum {
            get {
                return this.MinDeliveryNumField;
            }
            set {
                this.MinDeliveryNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Prechangevolume {
            get {
                return this.PrechangevolumeField;
            }
            set {
                this.PrechangevolumeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Premium {
            get {
                return this.PremiumField;
            }
            set {
                this.PremiumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Rtdeliveryapplybegintime {
            get {
                return this.RtdeliveryapplybegintimeField;
            }
            set {
                this.RtdeliveryapplybegintimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Rtdeliveryapplyendtime {
            get {
                return this.RtdeliveryapplyendtimeField;
            }
            set {
                this.RtdeliveryapplyendtimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Updatetime {
            get {
                return this.UpdatetimeField;
            }
            set {
                this.UpdatetimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string deliverypriceUpdatetime {
            get {
                return this.deliverypriceUpdatetimeField;
            }
            set {
                this.deliverypriceUpdatetimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int markettype {
            get {
                return this.markettypeField;
            }
            set {
                this.markettypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string operatorcode {
            get {
                return this.operatorcodeField;
            }
            set {
                this.operatorcodeField = value;
            }
        }
    }
}
