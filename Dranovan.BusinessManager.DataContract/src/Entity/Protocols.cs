namespace Dranovan.BusinessManager.DataContract.Entity
{


    /// <summary>
    /// 平仓明细表
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CloseDetailRpt", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class CloseDetailRpt : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int AgreeUnitField;

        private int AreaIDField;

        private string AreaNameField;

        private Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSellField;

        private decimal ChargeField;

        private decimal ClosePLField;

        private decimal ClosePriceField;

        private string CloseTimeField;

        private string GoodsCodeField;

        private string GoodsNameField;

        private decimal HolderPriceField;

        private int MarketIDField;

        private string MarketNameField;

        private string MemberCodeField;

        private double OpenPriceField;

        private double OpenQtyField;

        private string OpenTimeField;

        private long OrderIDField;

        private Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum OrderTypeField;

        private long RelationIDField;

        private string SpecialAccountField;

        private string SpecialNameField;

        private decimal StorageChargeField;

        private decimal TradeAmountField;

        private string TradeCodeField;

        private string TradeDateField;

        private decimal TradePriceField;

        private decimal TradeQtyField;

        private string TradeTimeField;

        private long autoIDField;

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
        public int AgreeUnit
        {
            get
            {
                return this.AgreeUnitField;
            }
            set
            {
                this.AgreeUnitField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AreaID
        {
            get
            {
                return this.AreaIDField;
            }
            set
            {
                this.AreaIDField = value;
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
        public Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSell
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
        public decimal Charge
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
        public decimal ClosePL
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
        public decimal ClosePrice
        {
            get
            {
                return this.ClosePriceField;
            }
            set
            {
                this.ClosePriceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CloseTime
        {
            get
            {
                return this.CloseTimeField;
            }
            set
            {
                this.CloseTimeField = value;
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
        public decimal HolderPrice
        {
            get
            {
                return this.HolderPriceField;
            }
            set
            {
                this.HolderPriceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketID
        {
            get
            {
                return this.MarketIDField;
            }
            set
            {
                this.MarketIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MarketName
        {
            get
            {
                return this.MarketNameField;
            }
            set
            {
                this.MarketNameField = value;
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
        public double OpenQty
        {
            get
            {
                return this.OpenQtyField;
            }
            set
            {
                this.OpenQtyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OpenTime
        {
            get
            {
                return this.OpenTimeField;
            }
            set
            {
                this.OpenTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderID
        {
            get
            {
                return this.OrderIDField;
            }
            set
            {
                this.OrderIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum OrderType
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
        public long RelationID
        {
            get
            {
                return this.RelationIDField;
            }
            set
            {
                this.RelationIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialAccount
        {
            get
            {
                return this.SpecialAccountField;
            }
            set
            {
                this.SpecialAccountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialName
        {
            get
            {
                return this.SpecialNameField;
            }
            set
            {
                this.SpecialNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal StorageCharge
        {
            get
            {
                return this.StorageChargeField;
            }
            set
            {
                this.StorageChargeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradeAmount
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
        public string TradeCode
        {
            get
            {
                return this.TradeCodeField;
            }
            set
            {
                this.TradeCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradeDate
        {
            get
            {
                return this.TradeDateField;
            }
            set
            {
                this.TradeDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradePrice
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
        public decimal TradeQty
        {
            get
            {
                return this.TradeQtyField;
            }
            set
            {
                this.TradeQtyField = value;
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long autoID
        {
            get
            {
                return this.autoIDField;
            }
            set
            {
                this.autoIDField = value;
            }
        }
    }



    /// <summary>
    /// 交割明细
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DeliveryDetailRpt", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class DeliveryDetailRpt : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSellField;

        private decimal DeliveryAmountField;

        private decimal DeliveryChargeField;

        private long DeliveryIDField;

        private decimal DeliveryPriceField;

        private decimal DeliveryQtyField;

        private string DeliveryTimeField;

        private string GoodsCodeField;

        private string GoodsNameField;

        private int MarketIDField;

        private string MarketNameField;

        private string RelatedIDsField;

        private string TradeCodeField;

        private long autoIDField;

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
        public Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSell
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
        public decimal DeliveryAmount
        {
            get
            {
                return this.DeliveryAmountField;
            }
            set
            {
                this.DeliveryAmountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DeliveryCharge
        {
            get
            {
                return this.DeliveryChargeField;
            }
            set
            {
                this.DeliveryChargeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DeliveryID
        {
            get
            {
                return this.DeliveryIDField;
            }
            set
            {
                this.DeliveryIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DeliveryPrice
        {
            get
            {
                return this.DeliveryPriceField;
            }
            set
            {
                this.DeliveryPriceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DeliveryQty
        {
            get
            {
                return this.DeliveryQtyField;
            }
            set
            {
                this.DeliveryQtyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeliveryTime
        {
            get
            {
                return this.DeliveryTimeField;
            }
            set
            {
                this.DeliveryTimeField = value;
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
        public int MarketID
        {
            get
            {
                return this.MarketIDField;
            }
            set
            {
                this.MarketIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MarketName
        {
            get
            {
                return this.MarketNameField;
            }
            set
            {
                this.MarketNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelatedIDs
        {
            get
            {
                return this.RelatedIDsField;
            }
            set
            {
                this.RelatedIDsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradeCode
        {
            get
            {
                return this.TradeCodeField;
            }
            set
            {
                this.TradeCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long autoID
        {
            get
            {
                return this.autoIDField;
            }
            set
            {
                this.autoIDField = value;
            }
        }
    }


    /// <summary>
    /// 委托明细流水表
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "OrderDetailLogRpt", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class OrderDetailLogRpt : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int AreaIDField;

        private string AreaNameField;

        private long AutoIDField;

        private Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSellField;

        private decimal ChargeField;

        private string GoodsCodeField;

        private string GoodsNameField;

        private int MarketIDField;

        private string MarketNameField;

        private string MemberCodeField;

        private int OpenCloseField;

        private long OrderIDField;

        private Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum OrderTypeField;

        private string SpecialAccountField;

        private decimal StorageChargeField;

        private decimal TradeAmountField;

        private string TradeCodeField;

        private long TradeIDField;

        private decimal TradePriceField;

        private decimal TradeQtyField;

        private System.DateTime TradeTimeField;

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
        public int AreaID
        {
            get
            {
                return this.AreaIDField;
            }
            set
            {
                this.AreaIDField = value;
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
        public long AutoID
        {
            get
            {
                return this.AutoIDField;
            }
            set
            {
                this.AutoIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSell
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
        public decimal Charge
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
        public int MarketID
        {
            get
            {
                return this.MarketIDField;
            }
            set
            {
                this.MarketIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MarketName
        {
            get
            {
                return this.MarketNameField;
            }
            set
            {
                this.MarketNameField = value;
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
        public int OpenClose
        {
            get
            {
                return this.OpenCloseField;
            }
            set
            {
                this.OpenCloseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderID
        {
            get
            {
                return this.OrderIDField;
            }
            set
            {
                this.OrderIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum OrderType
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
        public string SpecialAccount
        {
            get
            {
                return this.SpecialAccountField;
            }
            set
            {
                this.SpecialAccountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal StorageCharge
        {
            get
            {
                return this.StorageChargeField;
            }
            set
            {
                this.StorageChargeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradeAmount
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
        public string TradeCode
        {
            get
            {
                return this.TradeCodeField;
            }
            set
            {
                this.TradeCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TradeID
        {
            get
            {
                return this.TradeIDField;
            }
            set
            {
                this.TradeIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradePrice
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
        public decimal TradeQty
        {
            get
            {
                return this.TradeQtyField;
            }
            set
            {
                this.TradeQtyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TradeTime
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



    /// <summary>
    /// 委托订单表
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "OrderDetailRpt", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class OrderDetailRpt : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int AreaIDField;

        private string AreaNameField;

        private Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSellField;

        private decimal CancelQtyField;

        private decimal EntrustPriceField;

        private decimal EntrustQtyField;

        private System.DateTime EntrustTimeField;

        private decimal FreezeMarginField;

        private string GoodsCodeField;

        private string GoodsNameField;

        private int MarketIDField;

        private string MarketNameField;

        private string MemberCodeField;

        private int OpenCloseField;

        private long OrderIDField;

        private int OrderStatusField;

        private Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum OrderTypeField;

        private decimal SlPriceField;

        private decimal SpPriceField;

        private string SpecialAccountField;

        private string TradeCodeField;

        private decimal TradeQtyField;

        private string ValidTimeField;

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
        public int AreaID
        {
            get
            {
                return this.AreaIDField;
            }
            set
            {
                this.AreaIDField = value;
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
        public Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSell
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
        public decimal CancelQty
        {
            get
            {
                return this.CancelQtyField;
            }
            set
            {
                this.CancelQtyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal EntrustPrice
        {
            get
            {
                return this.EntrustPriceField;
            }
            set
            {
                this.EntrustPriceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal EntrustQty
        {
            get
            {
                return this.EntrustQtyField;
            }
            set
            {
                this.EntrustQtyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EntrustTime
        {
            get
            {
                return this.EntrustTimeField;
            }
            set
            {
                this.EntrustTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FreezeMargin
        {
            get
            {
                return this.FreezeMarginField;
            }
            set
            {
                this.FreezeMarginField = value;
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
        public int MarketID
        {
            get
            {
                return this.MarketIDField;
            }
            set
            {
                this.MarketIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MarketName
        {
            get
            {
                return this.MarketNameField;
            }
            set
            {
                this.MarketNameField = value;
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
        public int OpenClose
        {
            get
            {
                return this.OpenCloseField;
            }
            set
            {
                this.OpenCloseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderID
        {
            get
            {
                return this.OrderIDField;
            }
            set
            {
                this.OrderIDField = value;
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
        public Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum OrderType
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
        public decimal SlPrice
        {
            get
            {
                return this.SlPriceField;
            }
            set
            {
                this.SlPriceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SpPrice
        {
            get
            {
                return this.SpPriceField;
            }
            set
            {
                this.SpPriceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialAccount
        {
            get
            {
                return this.SpecialAccountField;
            }
            set
            {
                this.SpecialAccountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradeCode
        {
            get
            {
                return this.TradeCodeField;
            }
            set
            {
                this.TradeCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradeQty
        {
            get
            {
                return this.TradeQtyField;
            }
            set
            {
                this.TradeQtyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValidTime
        {
            get
            {
                return this.ValidTimeField;
            }
            set
            {
                this.ValidTimeField = value;
            }
        }
    }


    /// <summary>
    /// 交易账户表
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "TaaccountRpt", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class TaaccountRpt : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private decimal AdjustField;

        private int AreaIDField;

        private string AreaNameField;

        private decimal AvailMarginField;

        private decimal AvailMarginLimitField;

        private decimal BalanceField;

        private decimal BalanceInterestField;

        private decimal ClosePLField;

        private string CurrencyField;

        private decimal CurrentBalanceField;

        private decimal CurrentNetWorthField;

        private string CustomerNameField;

        private decimal DeliveryChargeField;

        private decimal DeliveryMarginField;

        private string EndDateField;

        private decimal FloatPLField;

        private decimal FreezeMarginField;

        private decimal InAmountField;

        private decimal InterestField;

        private string MemberCodeField;

        private decimal OutAmountField;

        private decimal ReckonPLField;

        private string SpecialAccountField;

        private string StartDateField;

        private decimal StorageChargeField;

        private decimal TradeChargeField;

        private string TradeCodeField;

        private decimal UsedMarginField;

        private long autoIDField;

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
        public decimal Adjust
        {
            get
            {
                return this.AdjustField;
            }
            set
            {
                this.AdjustField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AreaID
        {
            get
            {
                return this.AreaIDField;
            }
            set
            {
                this.AreaIDField = value;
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
        public decimal AvailMargin
        {
            get
            {
                return this.AvailMarginField;
            }
            set
            {
                this.AvailMarginField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AvailMarginLimit
        {
            get
            {
                return this.AvailMarginLimitField;
            }
            set
            {
                this.AvailMarginLimitField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Balance
        {
            get
            {
                return this.BalanceField;
            }
            set
            {
                this.BalanceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BalanceInterest
        {
            get
            {
                return this.BalanceInterestField;
            }
            set
            {
                this.BalanceInterestField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ClosePL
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
        public string Currency
        {
            get
            {
                return this.CurrencyField;
            }
            set
            {
                this.CurrencyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CurrentBalance
        {
            get
            {
                return this.CurrentBalanceField;
            }
            set
            {
                this.CurrentBalanceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CurrentNetWorth
        {
            get
            {
                return this.CurrentNetWorthField;
            }
            set
            {
                this.CurrentNetWorthField = value;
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
        public decimal DeliveryCharge
        {
            get
            {
                return this.DeliveryChargeField;
            }
            set
            {
                this.DeliveryChargeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DeliveryMargin
        {
            get
            {
                return this.DeliveryMarginField;
            }
            set
            {
                this.DeliveryMarginField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndDate
        {
            get
            {
                return this.EndDateField;
            }
            set
            {
                this.EndDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FloatPL
        {
            get
            {
                return this.FloatPLField;
            }
            set
            {
                this.FloatPLField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FreezeMargin
        {
            get
            {
                return this.FreezeMarginField;
            }
            set
            {
                this.FreezeMarginField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InAmount
        {
            get
            {
                return this.InAmountField;
            }
            set
            {
                this.InAmountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Interest
        {
            get
            {
                return this.InterestField;
            }
            set
            {
                this.InterestField = value;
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
        public decimal OutAmount
        {
            get
            {
                return this.OutAmountField;
            }
            set
            {
                this.OutAmountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ReckonPL
        {
            get
            {
                return this.ReckonPLField;
            }
            set
            {
                this.ReckonPLField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialAccount
        {
            get
            {
                return this.SpecialAccountField;
            }
            set
            {
                this.SpecialAccountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StartDate
        {
            get
            {
                return this.StartDateField;
            }
            set
            {
                this.StartDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal StorageCharge
        {
            get
            {
                return this.StorageChargeField;
            }
            set
            {
                this.StorageChargeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradeCharge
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
        public string TradeCode
        {
            get
            {
                return this.TradeCodeField;
            }
            set
            {
                this.TradeCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal UsedMargin
        {
            get
            {
                return this.UsedMarginField;
            }
            set
            {
                this.UsedMarginField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long autoID
        {
            get
            {
                return this.autoIDField;
            }
            set
            {
                this.autoIDField = value;
            }
        }
    }
}
