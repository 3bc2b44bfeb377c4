namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// 持仓详情
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="HolderDetailRpt", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.E" +
        "ntity")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class HolderDetailRpt : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int AgreeUnitField;
        
        private int AreaIDField;
        
        private string AreaNameField;
        
        private Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSellField;
        
        private decimal ChargeField;
        
        private decimal ClosePriceField;
        
        private string GoodsCodeField;
        
        private string GoodsNameField;
        
        private decimal HolderPriceField;
        
        private decimal InterestField;
        
        private int MarketIDField;
        
        private string MarketNameField;
        
        private string MemberCodeField;
        
        private string OpenTimeField;
        
        private long OrderIDField;
        
        private Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum OrderTypeField;
        
        private decimal ReckonPLField;
        
        private decimal SlPriceField;
        
        private decimal SpPriceField;
        
        private string SpecialAccountField;
        
        private decimal TradeAmountField;
        
        private string TradeCodeField;
        
        private decimal TradePriceField;
        
        private decimal TradeQtyField;
        
        private System.DateTime TradeTimeField;
        
        private decimal UsedMarginField;
        
        private long autoIDField;
        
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
        public int AgreeUnit {
            get {
                return this.AgreeUnitField;
            }
            set {
                this.AgreeUnitField = value;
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
        
        /// <summary>
        ///买卖方向
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSell {
            get {
                return this.BuyOrSellField;
            }
            set {
                this.BuyOrSellField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Charge {
            get {
                return this.ChargeField;
            }
            set {
                this.ChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ClosePrice {
            get {
                return this.ClosePriceField;
            }
            set {
                this.ClosePriceField = value;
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
        public decimal HolderPrice {
            get {
                return this.HolderPriceField;
            }
            set {
                this.HolderPriceField = value;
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
        public int MarketID {
            get {
                return this.MarketIDField;
            }
            set {
                this.MarketIDField = value;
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
        public string MemberCode {
            get {
                return this.MemberCodeField;
            }
            set {
                this.MemberCodeField = value;
            }
        }
        
        /// <summary>
        ///进场时间
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OpenTime {
            get {
                return this.OpenTimeField;
            }
            set {
                this.OpenTimeField = value;
            }
        }
        
        /// <summary>
        ///委托单号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderID {
            get {
                return this.OrderIDField;
            }
            set {
                this.OrderIDField = value;
            }
        }
        
        /// <summary>
        ///订单类型
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum OrderType {
            get {
                return this.OrderTypeField;
            }
            set {
                this.OrderTypeField = value;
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
        public decimal SlPrice {
            get {
                return this.SlPriceField;
            }
            set {
                this.SlPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SpPrice {
            get {
                return this.SpPriceField;
            }
            set {
                this.SpPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialAccount {
            get {
                return this.SpecialAccountField;
            }
            set {
                this.SpecialAccountField = value;
            }
        }
        
        /// <summary>
        ///成交金额
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradeAmount {
            get {
                return this.TradeAmountField;
            }
            set {
                this.TradeAmountField = value;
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
        
        /// <summary>
        ///成交价格
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradePrice {
            get {
                return this.TradePriceField;
            }
            set {
                this.TradePriceField = value;
            }
        }
        
        /// <summary>
        ///成交手数
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradeQty {
            get {
                return this.TradeQtyField;
            }
            set {
                this.TradeQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TradeTime {
            get {
                return this.TradeTimeField;
            }
            set {
                this.TradeTimeField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long autoID {
            get {
                return this.autoIDField;
            }
            set {
                this.autoIDField = value;
            }
        }
    }
}
