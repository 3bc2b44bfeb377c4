namespace Dranovan.BusinessManager.DataContract.Entity
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="ArrayTaAccount", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class ArrayTaAccount : object, IExtensibleDataObject
    {
        
        private ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private int AccountTypeField;
        
        private string AreaCodeField;

        private string AreaNameField;
        
        private double AvailMarginField;
        
        private double ChargeDividField;
        
        private double CloseChargeField;
        
        private double ClosePLField;
        
        private double CurrentNetWorthField;
        
        private double DeliveryChargeField;
        
        private double FreezeMarginField;
        
        private double InAmountField;
        
        private double InterestField;
        
        private double InterestDividField;
        
        private string MemberCodeField;

        private string MemberNameField;
        
        private int MemberTypeField;
        
        private double NetWorthField;
        
        private double OpenChargeField;
        
        private double OtherDividField;
        
        private double OutAmountField;
        
        private double OutMoneyThresholdField;
        
        private double PLDividField;
        
        private string ReckonDateField;

        private double ReckonPLField;
        
        private double RiskRateField;
        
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
        /// 账号类型
        /// </summary>
        [DataMemberAttribute()]
        public int AccountType
        {
            get
            {
                return this.AccountTypeField;
            }
            set
            {
                this.AccountTypeField = value;
            }
        }

        /// <summary>
        /// 地区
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
        /// 地区名称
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
        /// 可用金额
        /// </summary>
        [DataMemberAttribute()]
        public double AvailMargin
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

        /// <summary>
        /// 手续费分红
        /// </summary>
        [DataMemberAttribute()]
        public double ChargeDivid
        {
            get
            {
                return this.ChargeDividField;
            }
            set
            {
                this.ChargeDividField = value;
            }
        }

        /// <summary>
        /// 已消耗手续费
        /// </summary>
        [DataMemberAttribute()]
        public double CloseCharge
        {
            get
            {
                return this.CloseChargeField;
            }
            set
            {
                this.CloseChargeField = value;
            }
        }

        /// <summary>
        /// 平仓盈亏
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// 当前净值
        /// </summary>
        [DataMemberAttribute()]
        public double CurrentNetWorth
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

        /// <summary>
        /// 交收手续费
        /// </summary>
        [DataMemberAttribute()]
        public double DeliveryCharge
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

        /// <summary>
        /// 冻结资金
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
        /// 转入
        /// </summary>
        [DataMemberAttribute()]
        public double InAmount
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

        /// <summary>
        /// 利息支出
        /// </summary>
        [DataMemberAttribute()]
        public double Interest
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

        /// <summary>
        /// 利息分红
        /// </summary>
        [DataMemberAttribute()]
        public double InterestDivid
        {
            get
            {
                return this.InterestDividField;
            }
            set
            {
                this.InterestDividField = value;
            }
        }

        /// <summary>
        /// 会员ID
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
        /// 会员类型
        /// </summary>
        [DataMemberAttribute()]
        public int MemberType
        {
            get
            {
                return this.MemberTypeField;
            }
            set
            {
                this.MemberTypeField = value;
            }
        }

        /// <summary>
        /// 净值
        /// </summary>
        [DataMemberAttribute()]
        public double NetWorth
        {
            get
            {
                return this.NetWorthField;
            }
            set
            {
                this.NetWorthField = value;
            }
        }

        /// <summary>
        /// 已付开市手续费
        /// </summary>
        [DataMemberAttribute()]
        public double OpenCharge
        {
            get
            {
                return this.OpenChargeField;
            }
            set
            {
                this.OpenChargeField = value;
            }
        }

        /// <summary>
        /// 其他分红
        /// </summary>
        [DataMemberAttribute()]
        public double OtherDivid
        {
            get
            {
                return this.OtherDividField;
            }
            set
            {
                this.OtherDividField = value;
            }
        }

        /// <summary>
        /// 转出
        /// </summary>
        [DataMemberAttribute()]
        public double OutAmount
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

        /// <summary>
        /// 转出金额门限
        /// </summary>
        [DataMemberAttribute()]
        public double OutMoneyThreshold
        {
            get
            {
                return this.OutMoneyThresholdField;
            }
            set
            {
                this.OutMoneyThresholdField = value;
            }
        }

        /// <summary>
        /// 盈亏分红
        /// </summary>
        [DataMemberAttribute()]
        public double PLDivid
        {
            get
            {
                return this.PLDividField;
            }
            set
            {
                this.PLDividField = value;
            }
        }

        /// <summary>
        /// 清算日期
        /// </summary>
        [DataMemberAttribute()]
        public string ReckonDate
        {
            get
            {
                return this.ReckonDateField;
            }
            set
            {
                this.ReckonDateField = value;
            }
        }
        
        /// <summary>
        /// 清算盈亏
        /// </summary>
        [DataMemberAttribute()]
        public double ReckonPL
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

        /// <summary>
        /// 风险度
        /// </summary>
        [DataMemberAttribute()]
        public double RiskRate
        {
            get
            {
                return this.RiskRateField;
            }
            set
            {
                this.RiskRateField = value;
            }
        }

        /// <summary>
        /// 已占用资金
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
    [DataContractAttribute(Name="ArrayTaAmountLog", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]

    public class ArrayTaAmountLog : object, IExtensibleDataObject
    {
        
        private ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private decimal AmountField;
        
        private long AmountTicketField;
        
        private string CreateTimeField;
        
        private decimal CurrentBalanceField;
        
        private int OperatorTypeField;

        private string ReckonDateField;
        
        private long RelationTicketField;
        
        private string RemarkField;
        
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
        /// 账号代码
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
        /// 金额
        /// </summary>
        [DataMemberAttribute()]
        public decimal Amount
        {
            get
            {
                return this.AmountField;
            }
            set
            {
                this.AmountField = value;
            }
        }
        
        /// <summary>
        /// 资金单号
        /// </summary>
        [DataMemberAttribute()]
        public long AmountTicket
        {
            get
            {
                return this.AmountTicketField;
            }
            set
            {
                this.AmountTicketField = value;
            }
        }
        
        /// <summary>
        /// 创建时间
        /// </summary>
        [DataMemberAttribute()]
        public string CreateTime
        {
            get
            {
                return this.CreateTimeField;
            }
            set
            {
                this.CreateTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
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

        /// <summary>
        /// 类型
        /// </summary>
        [DataMemberAttribute()]
        public int OperatorType
        {
            get
            {
                return this.OperatorTypeField;
            }
            set
            {
                this.OperatorTypeField = value;
            }
        }

        [DataMemberAttribute()]
        public string ReckonDate
        {
            get
            {
                return this.ReckonDateField;
            }
            set
            {
                this.ReckonDateField = value;
            }
        }
        
        /// <summary>
        /// 相关资金单号
        /// </summary>
        [DataMemberAttribute()]
        public long RelationTicket
        {
            get
            {
                return this.RelationTicketField;
            }
            set
            {
                this.RelationTicketField = value;
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [DataMemberAttribute()]
        public string Remark
        {
            get
            {
                return this.RemarkField;
            }
            set
            {
                this.RemarkField = value;
            }
        }
   }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "ArrayTaAccountColumn", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class ArrayTaAccountColumn : object, IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        
        private double AmountField;
        
        private int OperateTypeField;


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
        /// 资金
        /// </summary>
        [DataMemberAttribute()]
        public double Amount
        {
            get
            {
                return this.AmountField;
            }
            set
            {
                this.AmountField = value;
            }
        }

        /// <summary>
        /// 资金类型 1：出金，2：盈亏分红，3：利息分红，4：手续费分红，5：其他分红
        /// </summary>
        [DataMemberAttribute()]
        public int OperateType
        {
            get
            {
                return this.OperateTypeField;
            }
            set
            {
                this.OperateTypeField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="DeliveryMatch", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    [DebuggerStepThroughAttribute()]
    public class DeliveryMatch : object, IExtensibleDataObject
    {
        
        private ExtensionDataObject extensionDataField;
        
        private string BuyAccountCodeField;
                
        private string GoodsClassCodeField;

        private string GoodsClassNameField;
        
        private string GoodsCodeField;

        private string GoodsNameField;
        
        private int MarketTypeField;
        
        private int MatchQtyField;

        private string SellAccountCodeField;

        private string WarehouseCodeField;

        private string WarehouseNameField;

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
        /// 买方账号
        /// </summary>
        [DataMemberAttribute()]
        public string BuyAccountCode
        {
            get
            {
                return this.BuyAccountCodeField;
            }
            set
            {
                this.BuyAccountCodeField = value;
            }
        }

        /// <summary>
        /// 商品类别代码
        /// </summary>
        [DataMemberAttribute()]
        public string GoodsClassCode
        {
            get
            {
                return this.GoodsClassCodeField;
            }
            set
            {
                this.GoodsClassCodeField = value;
            }
        }

        /// <summary>
        /// 商品类别名称
        /// </summary>
        [DataMemberAttribute()]
        public string GoodsClassName
        {
            get
            {
                return this.GoodsClassNameField;
            }
            set
            {
                this.GoodsClassNameField = value;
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
        /// 市场代码
        /// </summary>
        [DataMemberAttribute()]
        public int MarketType
        {
            get
            {
                return this.MarketTypeField;
            }
            set
            {
                this.MarketTypeField = value;
            }
        }
        
        /// <summary>
        /// 交收匹配数量
        /// </summary>
        [DataMemberAttribute()]
        public int MatchQty
        {
            get
            {
                return this.MatchQtyField;
            }
            set
            {
                this.MatchQtyField = value;
            }
        }

        /// <summary>
        /// 卖方账号
        /// </summary>
        [DataMemberAttribute()]
        public string SellAccountCode
        {
            get
            {
                return this.SellAccountCodeField;
            }
            set
            {
                this.SellAccountCodeField = value;
            }
        }

        /// <summary>
        /// 仓库代码
        /// </summary>
        [DataMemberAttribute()]
        public string WarehouseCode
        {
            get
            {
                return this.WarehouseCodeField;
            }
            set
            {
                this.WarehouseCodeField = value;
            }
        }

        /// <summary>
        /// 仓库名称
        /// </summary>
        [DataMemberAttribute()]
        public string WarehouseName
        {
            get
            {
                return this.WarehouseNameField;
            }
            set
            {
                this.WarehouseNameField = value;
            }
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="StrategicInvestorInfo", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class StrategicInvestorInfo : object, IExtensibleDataObject
    {
        
        private ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private string GoodsCodeField;
                
        private string LockupPeriodField;

        private int LockupQtyField;
        
        private int MarketIDField;

        private int PlacingQtyField;
        
        private double SalePriceField;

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
        /// 客户账号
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
        /// 锁仓期
        /// </summary>
        [DataMemberAttribute()]
        public string LockupPeriod
        {
            get
            {
                return this.LockupPeriodField;
            }
            set
            {
                this.LockupPeriodField = value;
            }
        }
        
        /// <summary>
        /// 锁仓量
        /// </summary>
        [DataMemberAttribute()]
        public int LockupQty
        {
            get
            {
                return this.LockupQtyField;
            }
            set
            {
                this.LockupQtyField = value;
            }
        }
        
        /// <summary>
        /// 市场
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// 配额量
        /// </summary>
        [DataMemberAttribute()]
        public int PlacingQty
        {
            get
            {
                return this.PlacingQtyField;
            }
            set
            {
                this.PlacingQtyField = value;
            }
        }

        /// <summary>
        /// 配售价
        /// </summary>
        [DataMemberAttribute()]
        public double SalePrice
        {
            get
            {
                return this.SalePriceField;
            }
            set
            {
                this.SalePriceField = value;
            }
        }
    }
}
