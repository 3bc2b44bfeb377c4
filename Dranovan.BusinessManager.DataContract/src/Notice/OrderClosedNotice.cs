namespace Dranovan.BusinessManager.DataContract.Notice {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderClosedNotice", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Notice" +
        "")]
    public class OrderClosedNotice : ResponseBase {
        
        private int ActiveQuantityField;
        
        private decimal AmountField;
        
        private long OrderIdField;
        
        private Dranovan.BusinessManager.DataContract.Enum.OrderStatusType OrderStatusField;
        
        private long SecEntrustIdField;
        
        private decimal TradeQuantityField;
        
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
        public long SecEntrustId {
            get {
                return this.SecEntrustIdField;
            }
            set {
                this.SecEntrustIdField = value;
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
    }
}
