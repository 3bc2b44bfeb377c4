namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MarketParameterRule", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataCont" +
        "ract.Entity")]
    public partial class MarketParameterRule : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private double BuyDeliverField;
        
        private int BuyDeliverTypeField;
        
        private double BuyInterestField;
        
        private int BuyInterestTypeField;
        
        private double BuyPtSubIncField;
        
        private double CloseChargeField;
        
        private int CloseChargeTypeField;
        
        private double CloseStorageChargeField;
        
        private int CloseStorageChargeTypeField;
        
        private string GoodsCodeField;
        
        private string GoodsNameField;
        
        private int GoodsStatusField;
        
        private int IsShowGoodsField;
        
        private int MarketIDField;
        
        private double MarketMarginField;
        
        private int MarketMarginTypeField;
        
        private string MarketNameField;
        
        private double MaxBuyHoldNumField;
        
        private double MaxOpenNumField;
        
        private double MaxSellHoldNumField;
        
        private string MemberCodeField;
        
        private int MemberIdField;
        
        private string MemberNameField;
        
        private double MinDeliverUnitField;
        
        private double MinOpenNumField;
        
        private double OpenChargeField;
        
        private int OpenChargeTypeField;
        
        private double OpenStorageChargeField;
        
        private int OpenStorageChargeTypeField;
        
        private string OrderTypeRightField;
        
        private int ParameterIDField;
        
        private double ReckonMarginField;
        
        private int ReckonMarginTypeField;
        
        private string RuleNameField;
        
        private double SellDeliverField;
        
        private int SellDeliverTypeField;
        
        private double SellInterestField;
        
        private int SellInterestTypeField;
        
        private double SellPtSubIncField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double BuyDeliver {
            get {
                return this.BuyDeliverField;
            }
            set {
                this.BuyDeliverField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BuyDeliverType {
            get {
                return this.BuyDeliverTypeField;
            }
            set {
                this.BuyDeliverTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double BuyInterest {
            get {
                return this.BuyInterestField;
            }
            set {
                this.BuyInterestField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BuyInterestType {
            get {
                return this.BuyInterestTypeField;
            }
            set {
                this.BuyInterestTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double BuyPtSubInc {
            get {
                return this.BuyPtSubIncField;
            }
            set {
                this.BuyPtSubIncField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double CloseCharge {
            get {
                return this.CloseChargeField;
            }
            set {
                this.CloseChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CloseChargeType {
            get {
                return this.CloseChargeTypeField;
            }
            set {
                this.CloseChargeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double CloseStorageCharge {
            get {
                return this.CloseStorageChargeField;
            }
            set {
                this.CloseStorageChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CloseStorageChargeType {
            get {
                return this.CloseStorageChargeTypeField;
            }
            set {
                this.CloseStorageChargeTypeField = value;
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
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsStatus {
            get {
                return this.GoodsStatusField;
            }
            set {
                this.GoodsStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsShowGoods {
            get {
                return this.IsShowGoodsField;
            }
            set {
                this.IsShowGoodsField = value;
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
        public double MarketMargin {
            get {
                return this.MarketMarginField;
            }
            set {
                this.MarketMarginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketMarginType {
            get {
                return this.MarketMarginTypeField;
            }
            set {
                this.MarketMarginTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MarketName {
            get {
                return this.MarketNameField;
            }
            set {
                this.MarketNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MaxBuyHoldNum {
            get {
                return this.MaxBuyHoldNumField;
            }
            set {
                this.MaxBuyHoldNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MaxOpenNum {
            get {
                return this.MaxOpenNumField;
            }
            set {
                this.MaxOpenNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MaxSellHoldNum {
            get {
                return this.MaxSellHoldNumField;
            }
            set {
                this.MaxSellHoldNumField = value;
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
        public int MemberId {
            get {
                return this.MemberIdField;
            }
            set {
                this.MemberIdField = value;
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
        public double MinDeliverUnit {
            get {
                return this.MinDeliverUnitField;
            }
            set {
                this.MinDeliverUnitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MinOpenNum {
            get {
                return this.MinOpenNumField;
            }
            set {
                this.MinOpenNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OpenCharge {
            get {
                return this.OpenChargeField;
            }
            set {
                this.OpenChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OpenChargeType {
            get {
                return this.OpenChargeTypeField;
            }
            set {
                this.OpenChargeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OpenStorageCharge {
            get {
                return this.OpenStorageChargeField;
            }
            set {
                this.OpenStorageChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OpenStorageChargeType {
            get {
                return this.OpenStorageChargeTypeField;
            }
            set {
                this.OpenStorageChargeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderTypeRight {
            get {
                return this.OrderTypeRightField;
            }
            set {
                this.OrderTypeRightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParameterID {
            get {
                return this.ParameterIDField;
            }
            set {
                this.ParameterIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ReckonMargin {
            get {
                return this.ReckonMarginField;
            }
            set {
                this.ReckonMarginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReckonMarginType {
            get {
                return this.ReckonMarginTypeField;
            }
            set {
                this.ReckonMarginTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RuleName {
            get {
                return this.RuleNameField;
            }
            set {
                this.RuleNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SellDeliver {
            get {
                return this.SellDeliverField;
            }
            set {
                this.SellDeliverField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SellDeliverType {
            get {
                return this.SellDeliverTypeField;
            }
            set {
                this.SellDeliverTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SellInterest {
            get {
                return this.SellInterestField;
            }
            set {
                this.SellInterestField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SellInterestType {
            get {
                return this.SellInterestTypeField;
            }
            set {
                this.SellInterestTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SellPtSubInc {
            get {
                return this.SellPtSubIncField;
            }
            set {
                this.SellPtSubIncField = value;
            }
        }
    }
}
