using System.Runtime.Serialization;
using Dranovan.BusinessManager.DataContract.Entity;
namespace Dranovan.BusinessManager.DataContract.Entity
{
    /// <summary>
    /// 平仓信息
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ArrayCloseInfo", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class ArrayCloseInfo : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private double ClosePLField;
        
        private long ClosedOrderIDField;
        
        private double ClosedQtyField;
        
        private double RlsUsedMarginField;
        
        private double TradeAmountField;
        
        private double TradeChargeField;
        
        private double WareHouseChargeField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ClosePL
        {
            get
            {
                return this.ClosePLField;
            }
            set
            {
                this.ClosePLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ClosedOrderID
        {
            get
            {
                return this.ClosedOrderIDField;
            }
            set
            {
                this.ClosedOrderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ClosedQty
        {
            get
            {
                return this.ClosedQtyField;
            }
            set
            {
                this.ClosedQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RlsUsedMargin
        {
            get
            {
                return this.RlsUsedMarginField;
            }
            set
            {
                this.RlsUsedMarginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TradeAmount
        {
            get
            {
                return this.TradeAmountField;
            }
            set
            {
                this.TradeAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TradeCharge
        {
            get
            {
                return this.TradeChargeField;
            }
            set
            {
                this.TradeChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double WareHouseCharge
        {
            get
            {
                return this.WareHouseChargeField;
            }
            set
            {
                this.WareHouseChargeField = value;
            }
        }
    }

    /// <summary>
    /// 共享平盘报单关闭明细
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "BidCloseDetail", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class BidCloseDetail : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private string AreaCodeField;
        
        private string AreaNameField;
        
        private int BuyOrSellField;
        
        private double ChargeField;
        
        private double ClosePlField;
        
        private string CustomerNameField;
        
        private long EntrustIDField;
        
        private string GoodsCodeField;
        
        private string GoodsNameField;
        
        private double HoldPriceField;
        
        private string LoginCodeField;
        
        private string MemberCodeField;
        
        private string MemberNameField;
        
        private double OpenPriceField;
        
        private string OperatorCodeField;
        
        private int OrderStatusField;
        
        private int OrderTypeField;
        
        private double QtyField;
        
        private double ReckonPlField;
        
        private long RelationIdField;
        
        private double TotalInterestField;
        
        private double TotalWhExpenseField;
        
        private double TradeAmountField;
        
        private double TradePriceField;
        
        private string TradeTimeField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountCode
        {
            get
            {
                return this.AccountCodeField;
            }
            set
            {
                this.AccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaCode
        {
            get
            {
                return this.AreaCodeField;
            }
            set
            {
                this.AreaCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaName
        {
            get
            {
                return this.AreaNameField;
            }
            set
            {
                this.AreaNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BuyOrSell
        {
            get
            {
                return this.BuyOrSellField;
            }
            set
            {
                this.BuyOrSellField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Charge
        {
            get
            {
                return this.ChargeField;
            }
            set
            {
                this.ChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ClosePl
        {
            get
            {
                return this.ClosePlField;
            }
            set
            {
                this.ClosePlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerName
        {
            get
            {
                return this.CustomerNameField;
            }
            set
            {
                this.CustomerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EntrustID
        {
            get
            {
                return this.EntrustIDField;
            }
            set
            {
                this.EntrustIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsCode
        {
            get
            {
                return this.GoodsCodeField;
            }
            set
            {
                this.GoodsCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsName
        {
            get
            {
                return this.GoodsNameField;
            }
            set
            {
                this.GoodsNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double HoldPrice
        {
            get
            {
                return this.HoldPriceField;
            }
            set
            {
                this.HoldPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginCode
        {
            get
            {
                return this.LoginCodeField;
            }
            set
            {
                this.LoginCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MemberCode
        {
            get
            {
                return this.MemberCodeField;
            }
            set
            {
                this.MemberCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MemberName
        {
            get
            {
                return this.MemberNameField;
            }
            set
            {
                this.MemberNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OpenPrice
        {
            get
            {
                return this.OpenPriceField;
            }
            set
            {
                this.OpenPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OperatorCode
        {
            get
            {
                return this.OperatorCodeField;
            }
            set
            {
                this.OperatorCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderStatus
        {
            get
            {
                return this.OrderStatusField;
            }
            set
            {
                this.OrderStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderType
        {
            get
            {
                return this.OrderTypeField;
            }
            set
            {
                this.OrderTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Qty
        {
            get
            {
                return this.QtyField;
            }
            set
            {
                this.QtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ReckonPl
        {
            get
            {
                return this.ReckonPlField;
            }
            set
            {
                this.ReckonPlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RelationId
        {
            get
            {
                return this.RelationIdField;
            }
            set
            {
                this.RelationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalInterest
        {
            get
            {
                return this.TotalInterestField;
            }
            set
            {
                this.TotalInterestField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalWhExpense
        {
            get
            {
                return this.TotalWhExpenseField;
            }
            set
            {
                this.TotalWhExpenseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TradeAmount
        {
            get
            {
                return this.TradeAmountField;
            }
            set
            {
                this.TradeAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TradePrice
        {
            get
            {
                return this.TradePriceField;
            }
            set
            {
                this.TradePriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradeTime
        {
            get
            {
                return this.TradeTimeField;
            }
            set
            {
                this.TradeTimeField = value;
            }
        }
    }
}
