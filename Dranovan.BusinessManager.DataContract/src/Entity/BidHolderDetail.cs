namespace Dranovan.BusinessManager.DataContract.Entity
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="BidHolderDetailSum", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class BidHolderDetailSum : object, IExtensibleDataObject
    {
        
        private ExtensionDataObject extensionDataField;
        
        private int BuyQtyField;

        private double FloatPlField;
        
        private double HolderAmountField;
        
        private double ReckonPlField;
        
        private int SaleQtyField;

        private double UsedMarginField;

        public ExtensionDataObject ExtensionData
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

        /// <summary>
        /// 买持仓
        /// </summary>
        [DataMemberAttribute()]
        public int BuyQty
        {
            get
            {
                return this.BuyQtyField;
            }
            set
            {
                this.BuyQtyField = value;
            }
        }

        /// <summary>
        /// 浮动盈亏
        /// </summary>
        [DataMemberAttribute()]
        public double FloatPl
        {
            get
            {
                return this.FloatPlField;
            }
            set
            {
                this.FloatPlField = value;
            }
        }
        
        /// <summary>
        /// 持仓金额
        /// </summary>
        [DataMemberAttribute()]
        public double HolderAmount
        {
            get
            {
                return this.HolderAmountField;
            }
            set
            {
                this.HolderAmountField = value;
            }
        }

        /// <summary>
        /// 逐日盯市
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// 卖持仓
        /// </summary>
        [DataMemberAttribute()]
        public int SaleQty
        {
            get
            {
                return this.SaleQtyField;
            }
            set
            {
                this.SaleQtyField = value;
            }
        }
        
        /// <summary>
        /// 占用保证金
        /// </summary>
        [DataMemberAttribute()]
        public double UsedMargin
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
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "BidHolderDetail", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class BidHolderDetail : object, IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private string AreaCodeField;

        private string AreaNameField;
        
        private int BuyOrSellField;
        
        private double ChargeField;
        
        private string CustomerNameField;

        private double FloatPlField;
        
        private int FrozenQtyField;
        
        private string GoodsCodeField;

        private string GoodsNameField;
        
        private double HoldPriceField;
        
        private int HoldQtyField;
        
        private int HoldTypeField;
        
        private double HolderAmountField;
        
        private string LoginCodeField;

        private string MemberCodeField;

        private string MemberNameField;
        
        private double OpenPriceField;
        
        private string OpenTimeField;
        
        private long OrderIDField;
        
        private double ReckonPlField;
        
        private double TotalInterestField;
        
        private double TotalWhExpenseField;

        private double UsedMarginField;

        public ExtensionDataObject ExtensionData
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

        /// <summary>
        /// 账号
        /// </summary>
        [DataMemberAttribute()]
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

        /// <summary>
        /// 地区代码
        /// </summary>
        [DataMemberAttribute()]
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

        /// <summary>
        /// 地区
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// 1.买,2.卖
        /// </summary>
        [DataMemberAttribute()]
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

        /// <summary>
        /// 手续费
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// 客户
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// 浮动盈亏
        /// </summary>
        [DataMemberAttribute()]
        public double FloatPl
        {
            get
            {
                return this.FloatPlField;
            }
            set
            {
                this.FloatPlField = value;
            }
        }
        
        /// <summary>
        /// 冻结量
        /// </summary>
        [DataMemberAttribute()]
        public int FrozenQty
        {
            get
            {
                return this.FrozenQtyField;
            }
            set
            {
                this.FrozenQtyField = value;
            }
        }
        
        /// <summary>
        /// 商品代码
        /// </summary>
        [DataMemberAttribute()]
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

        /// <summary>
        /// 商品名称
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// 持仓均价
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// 持仓量
        /// </summary>
        [DataMemberAttribute()]
        public int HoldQty
        {
            get
            {
                return this.HoldQtyField;
            }
            set
            {
                this.HoldQtyField = value;
            }
        }
        
        /// <summary>
        /// 持仓类型
        /// </summary>
        [DataMemberAttribute()]
        public int HoldType
        {
            get
            {
                return this.HoldTypeField;
            }
            set
            {
                this.HoldTypeField = value;
            }
        }
        
        /// <summary>
        /// 持仓价值
        /// </summary>
        [DataMemberAttribute()]
        public double HolderAmount
        {
            get
            {
                return this.HolderAmountField;
            }
            set
            {
                this.HolderAmountField = value;
            }
        }
        
        /// <summary>
        /// 会话编码
        /// </summary>
        [DataMemberAttribute()]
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

        /// <summary>
        /// 会员代码
        /// </summary>
        [DataMemberAttribute()]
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

        /// <summary>
        /// 会员名称
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// 开仓价
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// 开仓时间
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// 订单号
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// 逐日盯市
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// 累计利息
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// 转仓费
        /// </summary>
        [DataMemberAttribute()]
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

        /// <summary>
        /// 占用保证金
        /// </summary>
        [DataMemberAttribute()]
        public double UsedMargin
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
    }
}
