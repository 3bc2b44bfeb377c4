namespace Dranovan.BusinessManager.DataContract.Notice {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HoldsChangedNotice", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Notice" +
        "")]
    public class HoldsChangedNotice : ResponseBase {
        
        private Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSellField;
        
        private string GoodsCodeField;
        
        private decimal HolderPriceField;
        
        private int HolderQuantityField;
        
        private long OrderIdField;
        
        private decimal TradePriceField;
        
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
        public string GoodsCode {
            get {
                return this.GoodsCodeField;
            }
            set {
                this.GoodsCodeField = value;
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
        public int HolderQuantity {
            get {
                return this.HolderQuantityField;
            }
            set {
                this.HolderQuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderId {
            get {
                return this.OrderIdField;
            }
            set {
                this.OrderIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradePrice {
            get {
                return this.TradePriceField;
            }
            set {
                this.TradePriceField = value;
            }
        }
    }
}
