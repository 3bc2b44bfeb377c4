#pragma warning disable 1591

namespace Dranovan.BusinessManager.DataContract.Entity {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Represents the Tas.BusinessManager.DataContract.Entity.TradePosition class.
    /// </summary>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="TradePosition", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    [DebuggerStepThroughAttribute()]
    public class TradePosition : object, IExtensibleDataObject {
        private ExtensionDataObject extensionDataField;

        private decimal AvailQuantityField;

        private Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSellField;

        private decimal ClosePriceField;

        private decimal FreezeQuantityField;

        private string GoodsCodeField;

        private string GoodsNameField;

        private decimal HolderAmountField;

        private decimal HolderAvgPriceField;

        private decimal HolderQuantityField;

        private decimal OpenAvgPriceField;

        private decimal ReckonPLField;

        private decimal TradeAmountField;

        private string TradeCodeField;

        private decimal UsedMarginField;
        
        public ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal AvailQuantity {
            get {
                return this.AvailQuantityField;
            }
            set {
                this.AvailQuantityField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSell {
            get {
                return this.BuyOrSellField;
            }
            set {
                this.BuyOrSellField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal ClosePrice {
            get {
                return this.ClosePriceField;
            }
            set {
                this.ClosePriceField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal FreezeQuantity {
            get {
                return this.FreezeQuantityField;
            }
            set {
                this.FreezeQuantityField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string GoodsCode {
            get {
                return this.GoodsCodeField;
            }
            set {
                this.GoodsCodeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal HolderAmount {
            get {
                return this.HolderAmountField;
            }
            set {
                this.HolderAmountField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal HolderAvgPrice {
            get {
                return this.HolderAvgPriceField;
            }
            set {
                this.HolderAvgPriceField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal HolderQuantity {
            get {
                return this.HolderQuantityField;
            }
            set {
                this.HolderQuantityField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal OpenAvgPrice {
            get {
                return this.OpenAvgPriceField;
            }
            set {
                this.OpenAvgPriceField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal ReckonPL {
            get {
                return this.ReckonPLField;
            }
            set {
                this.ReckonPLField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal TradeAmount {
            get {
                return this.TradeAmountField;
            }
            set {
                this.TradeAmountField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string TradeCode {
            get {
                return this.TradeCodeField;
            }
            set {
                this.TradeCodeField = value;
            }
        }
        
        [DataMemberAttribute()]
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

#pragma warning restore 1591
