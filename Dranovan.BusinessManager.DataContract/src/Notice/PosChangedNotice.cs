namespace Dranovan.BusinessManager.DataContract.Notice {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PosChangedNotice", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Notice" +
        "")]
    public class PosChangedNotice : ResponseBase {
        
        private Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSellField;
        
        private int FreezeQuantityField;
        
        private string GoodsCodeField;
        
        private int HoldQuantityField;
        
        private decimal HolderAmountField;
        
        private decimal ReckonPlField;
        
        private decimal TradeAmountField;
        
        private decimal UsedMarginField;
        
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
        public int FreezeQuantity {
            get {
                return this.FreezeQuantityField;
            }
            set {
                this.FreezeQuantityField = value;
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
        public int HoldQuantity {
            get {
                return this.HoldQuantityField;
            }
            set {
                this.HoldQuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal HolderAmount {
            get {
                return this.HolderAmountField;
            }
            set {
                this.HolderAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ReckonPl {
            get {
                return this.ReckonPlField;
            }
            set {
                this.ReckonPlField = value;
            }
        }
        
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
