namespace Dranovan.BusinessManager.DataContract.Entity
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="BidOrderDetail", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]

    public class BidOrderDetail : object, IExtensibleDataObject
    {
        
        private ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private string AreaCodeField;

        private string AreaNameField;
        
        private int BuyOrSellField;
        
        private double CancelQtyField;
        
        private string CustomerNameField;

        private double EntrustPriceField;

        private double EntrustQtyField;
        
        private string EntrustTimeField;
        
        private double FreezeMarginField;
        
        private string GoodsCodeField;

        private string GoodsNameField;

        private string LoginCodeField;

        private string MemberCodeField;

        private string MemberNameField;

        private string OperatorCodeField;
        
        private long OrderIDField;
        
        private int OrderStatusField;
        
        private int OrderTypeField;
        
        private double SlPriceField;
        
        private double SpPriceField;
        
        private double TradeQtyField;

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
        /// 1.买入,2.卖出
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
        
        [DataMemberAttribute()]
        public double CancelQty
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
        /// 委托价
        /// </summary>
        [DataMemberAttribute()]
        public double EntrustPrice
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
        
        /// <summary>
        /// 委托量
        /// </summary>
        [DataMemberAttribute()]
        public double EntrustQty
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
        
        /// <summary>
        /// 委托建仓时间
        /// </summary>
        [DataMemberAttribute()]
        public string EntrustTime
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
        
        /// <summary>
        /// 冻结保证金
        /// </summary>
        [DataMemberAttribute()]
        public double FreezeMargin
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
        /// 会话编号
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
        /// 会员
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
        /// 操作员
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// 委托定单号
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
        /// 委托状态
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// 委托类型
        /// </summary>
        [DataMemberAttribute()]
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

        /// <summary>
        /// 止损价
        /// </summary>
        [DataMemberAttribute()]
        public double SlPrice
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

        /// <summary>
        /// 止赢价
        /// </summary>
        [DataMemberAttribute()]
        public double SpPrice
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

        /// <summary>
        /// 成交量
        /// </summary>
        [DataMemberAttribute()]
        public double TradeQty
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
    }
}
