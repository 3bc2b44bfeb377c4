namespace Dranovan.BusinessManager.DataContract.Notice {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderDealedNotice", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Notice" +
        "")]
    public class OrderDealedNotice : ResponseBase {

        private string AccountCodeField;

        private int ActiveQuantityField;

        private decimal AmountField;

        private int BuyOrSellField;

        private Dranovan.BusinessManager.DataContract.Entity.ArrayCloseInfo[] CloseInfosField;

        private double EntrustQtyField;

        private string GoodsCodeField;

        private string OperatorCodeField;

        private long OrderIdField;

        private Dranovan.BusinessManager.DataContract.Enum.OrderStatusType OrderStatusField;

        private int OrderTypeField;

        private long SecEntrustIdField;

        private string SpecialAccountField;

        private double TradeChargeField;

        private long TradeIDField;

        private double TradePriceField;

        private decimal TradeQuantityField;

        private string TradeTimeField;

        private double UsedMarginField;

        private double WareHouseChargeField;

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
        public int ActiveQuantity {
            get {
                return this.ActiveQuantityField;
            }
            set {
                this.ActiveQuantityField = value;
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
        public int BuyOrSell {
            get {
                return this.BuyOrSellField;
            }
            set {
                this.BuyOrSellField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.ArrayCloseInfo[] CloseInfos {
            get {
                return this.CloseInfosField;
            }
            set {
                this.CloseInfosField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double EntrustQty {
            get {
                return this.EntrustQtyField;
            }
            set {
                this.EntrustQtyField = value;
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
        public string OperatorCode {
            get {
                return this.OperatorCodeField;
            }
            set {
                this.OperatorCodeField = value;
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
        public Dranovan.BusinessManager.DataContract.Enum.OrderStatusType OrderStatus {
            get {
                return this.OrderStatusField;
            }
            set {
                this.OrderStatusField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderType {
            get {
                return this.OrderTypeField;
            }
            set {
                this.OrderTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SecEntrustId {
            get {
                return this.SecEntrustIdField;
            }
            set {
                this.SecEntrustIdField = value;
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TradeCharge {
            get {
                return this.TradeChargeField;
            }
            set {
                this.TradeChargeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TradeID {
            get {
                return this.TradeIDField;
            }
            set {
                this.TradeIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TradePrice {
            get {
                return this.TradePriceField;
            }
            set {
                this.TradePriceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradeQuantity {
            get {
                return this.TradeQuantityField;
            }
            set {
                this.TradeQuantityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradeTime {
            get {
                return this.TradeTimeField;
            }
            set {
                this.TradeTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double UsedMargin {
            get {
                return this.UsedMarginField;
            }
            set {
                this.UsedMarginField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double WareHouseCharge {
            get {
                return this.WareHouseChargeField;
            }
            set {
                this.WareHouseChargeField = value;
            }
        }
    }
}
