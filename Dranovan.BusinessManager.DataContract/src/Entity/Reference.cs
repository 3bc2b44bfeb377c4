namespace Dranovan.BusinessManager.DataContract.Entity
{
    /// <summary>
    /// FinancingMoneyFlowRpt
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FinancingMoneyFlowRpt", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class FinancingMoneyFlowRpt : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private long BusinessNOField;

        private int BusinessTypeField;

        private string GoodNameContractIDField;

        private string PayDateField;

        private int PayDirectionField;

        private double PayMoneyField;

        private int PayTypeField;

        private string RemarkField;

        /// <summary>
        /// The ExtensionData property.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return extensionDataField;
            }
            set
            {
                extensionDataField = value;
            }
        }

        /// <summary>
        /// The BusinessNO property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long BusinessNO
        {
            get
            {
                return BusinessNOField;
            }
            set
            {
                BusinessNOField = value;
            }
        }

        /// <summary>
        /// The BusinessType property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BusinessType
        {
            get
            {
                return BusinessTypeField;
            }
            set
            {
                BusinessTypeField = value;
            }
        }

        /// <summary>
        /// The GoodNameContractID property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodNameContractID
        {
            get
            {
                return GoodNameContractIDField;
            }
            set
            {
                GoodNameContractIDField = value;
            }
        }

        /// <summary>
        /// The PayDate property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayDate
        {
            get
            {
                return PayDateField;
            }
            set
            {
                PayDateField = value;
            }
        }

        /// <summary>
        /// The PayDirection property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PayDirection
        {
            get
            {
                return PayDirectionField;
            }
            set
            {
                PayDirectionField = value;
            }
        }

        /// <summary>
        /// The PayMoney property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PayMoney
        {
            get
            {
                return PayMoneyField;
            }
            set
            {
                PayMoneyField = value;
            }
        }

        /// <summary>
        /// The PayType property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PayType
        {
            get
            {
                return PayTypeField;
            }
            set
            {
                PayTypeField = value;
            }
        }

        /// <summary>
        /// The Remark property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Remark
        {
            get
            {
                return RemarkField;
            }
            set
            {
                RemarkField = value;
            }
        }
    }
}


namespace Dranovan.BusinessManager.DataContract.Entity
{
    /// <summary>
    /// AccountModuleInfo
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountModuleInfo", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class AccountModuleInfo : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string AccountCodeField;

        private int AccountStatusField;

        private int AccountTypeField;

        private string AreaCodeField;

        private string AreaNameField;

        private int BrokerIDField;

        private string CreateDateField;

        private int CustomerIdField;

        private string CustomerNameField;

        private int FinanceModuleUserField;

        private ArrayFinancingParameterRule[] FinancingParameterRuleField;

        private string FinancingRoleCreateDateField;

        private int FinancingRoleIDField;

        private int FinancingRoleStatusField;

        private double LastProfitsField;

        private string LoginCodeField;

        private string MemberCodeField;

        private string MemberNameField;

        private string ModifyDateField;

        private int ModuleContRightCodeField;

        private int ModuleFuncRightCodeField;

        private string RemarkField;

        private int SystemIDField;

        private double TotalProfitsField;

        /// <summary>
        /// The ExtensionData property.
        /// </summary>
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

        /// <summary>
        /// The AccountCode property.
        /// </summary>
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

        /// <summary>
        /// The AccountStatus property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountStatus
        {
            get
            {
                return this.AccountStatusField;
            }
            set
            {
                this.AccountStatusField = value;
            }
        }

        /// <summary>
        /// The AccountType property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        /// The AreaCode property.
        /// </summary>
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

        /// <summary>
        /// The AreaName property.
        /// </summary>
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

        /// <summary>
        /// The BrokerID property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BrokerID
        {
            get
            {
                return this.BrokerIDField;
            }
            set
            {
                this.BrokerIDField = value;
            }
        }

        /// <summary>
        /// The CreateDate property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreateDate
        {
            get
            {
                return this.CreateDateField;
            }
            set
            {
                this.CreateDateField = value;
            }
        }

        /// <summary>
        /// The CustomerId property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomerId
        {
            get
            {
                return this.CustomerIdField;
            }
            set
            {
                this.CustomerIdField = value;
            }
        }

        /// <summary>
        /// The CustomerName property.
        /// </summary>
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

        /// <summary>
        /// The FinanceModuleUser property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FinanceModuleUser
        {
            get
            {
                return this.FinanceModuleUserField;
            }
            set
            {
                this.FinanceModuleUserField = value;
            }
        }

        /// <summary>
        /// The FinancingParameterRule property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ArrayFinancingParameterRule[] FinancingParameterRule
        {
            get
            {
                return this.FinancingParameterRuleField;
            }
            set
            {
                this.FinancingParameterRuleField = value;
            }
        }

        /// <summary>
        /// The FinancingRoleCreateDate property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinancingRoleCreateDate
        {
            get
            {
                return this.FinancingRoleCreateDateField;
            }
            set
            {
                this.FinancingRoleCreateDateField = value;
            }
        }

        /// <summary>
        /// The FinancingRoleID property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FinancingRoleID
        {
            get
            {
                return this.FinancingRoleIDField;
            }
            set
            {
                this.FinancingRoleIDField = value;
            }
        }

        /// <summary>
        /// The FinancingRoleStatus property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FinancingRoleStatus
        {
            get
            {
                return this.FinancingRoleStatusField;
            }
            set
            {
                this.FinancingRoleStatusField = value;
            }
        }

        /// <summary>
        /// The LastProfits property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double LastProfits
        {
            get
            {
                return this.LastProfitsField;
            }
            set
            {
                this.LastProfitsField = value;
            }
        }

        /// <summary>
        /// The LoginCode property.
        /// </summary>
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

        /// <summary>
        /// The MemberCode property.
        /// </summary>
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

        /// <summary>
        /// The MemberName property.
        /// </summary>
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

        /// <summary>
        /// The ModifyDate property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModifyDate
        {
            get
            {
                return this.ModifyDateField;
            }
            set
            {
                this.ModifyDateField = value;
            }
        }

        /// <summary>
        /// The ModuleContRightCode property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ModuleContRightCode
        {
            get
            {
                return this.ModuleContRightCodeField;
            }
            set
            {
                this.ModuleContRightCodeField = value;
            }
        }

        /// <summary>
        /// The ModuleFuncRightCode property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ModuleFuncRightCode
        {
            get
            {
                return this.ModuleFuncRightCodeField;
            }
            set
            {
                this.ModuleFuncRightCodeField = value;
            }
        }

        /// <summary>
        /// The Remark property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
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

        /// <summary>
        /// The SystemID property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SystemID
        {
            get
            {
                return this.SystemIDField;
            }
            set
            {
                this.SystemIDField = value;
            }
        }

        /// <summary>
        /// The TotalProfits property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalProfits
        {
            get
            {
                return this.TotalProfitsField;
            }
            set
            {
                this.TotalProfitsField = value;
            }
        }
    }
}


namespace Dranovan.BusinessManager.DataContract.Entity
{
    /// <summary>
    /// ArrayFinancingParameterRule
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArrayFinancingParameterRule", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class ArrayFinancingParameterRule : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int AUTOBREAKCONTDAYSField;

        private double BUYCHARGESETField;

        private int BUYCHARGETYPEField;

        private int IsShowField;

        private int MARKETIDField;

        private string MarketNameField;

        private string OrderTypeRightField;

        private double SELLCHARGESETField;

        private int SELLCHARGETYPEField;

        private double SUBSCRIBECHARGESETField;

        private int SUBSCRIBECHARGETYPEField;

        private double TRANSFERCHARGESETField;

        private int TRANSFERCHARGETYPEField;

        /// <summary>
        /// The ExtensionData property.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return extensionDataField;
            }
            set
            {
                extensionDataField = value;
            }
        }

        /// <summary>
        /// The AUTOBREAKCONTDAYS property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AUTOBREAKCONTDAYS
        {
            get
            {
                return AUTOBREAKCONTDAYSField;
            }
            set
            {
                AUTOBREAKCONTDAYSField = value;
            }
        }

        /// <summary>
        /// The BUYCHARGESET property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double BUYCHARGESET
        {
            get
            {
                return BUYCHARGESETField;
            }
            set
            {
                BUYCHARGESETField = value;
            }
        }

        /// <summary>
        /// The BUYCHARGETYPE property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BUYCHARGETYPE
        {
            get
            {
                return BUYCHARGETYPEField;
            }
            set
            {
                BUYCHARGETYPEField = value;
            }
        }

        /// <summary>
        /// The IsShow property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsShow
        {
            get
            {
                return IsShowField;
            }
            set
            {
                IsShowField = value;
            }
        }

        /// <summary>
        /// The MARKETID property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MARKETID
        {
            get
            {
                return MARKETIDField;
            }
            set
            {
                MARKETIDField = value;
            }
        }

        /// <summary>
        /// The MarketName property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MarketName
        {
            get
            {
                return MarketNameField;
            }
            set
            {
                MarketNameField = value;
            }
        }

        /// <summary>
        /// The OrderTypeRight property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderTypeRight
        {
            get
            {
                return OrderTypeRightField;
            }
            set
            {
                OrderTypeRightField = value;
            }
        }

        /// <summary>
        /// The SELLCHARGESET property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SELLCHARGESET
        {
            get
            {
                return SELLCHARGESETField;
            }
            set
            {
                SELLCHARGESETField = value;
            }
        }

        /// <summary>
        /// The SELLCHARGETYPE property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SELLCHARGETYPE
        {
            get
            {
                return SELLCHARGETYPEField;
            }
            set
            {
                SELLCHARGETYPEField = value;
            }
        }

        /// <summary>
        /// The SUBSCRIBECHARGESET property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SUBSCRIBECHARGESET
        {
            get
            {
                return SUBSCRIBECHARGESETField;
            }
            set
            {
                SUBSCRIBECHARGESETField = value;
            }
        }

        /// <summary>
        /// The SUBSCRIBECHARGETYPE property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SUBSCRIBECHARGETYPE
        {
            get
            {
                return SUBSCRIBECHARGETYPEField;
            }
            set
            {
                SUBSCRIBECHARGETYPEField = value;
            }
        }

        /// <summary>
        /// The TRANSFERCHARGESET property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TRANSFERCHARGESET
        {
            get
            {
                return TRANSFERCHARGESETField;
            }
            set
            {
                TRANSFERCHARGESETField = value;
            }
        }

        /// <summary>
        /// The TRANSFERCHARGETYPE property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TRANSFERCHARGETYPE
        {
            get
            {
                return TRANSFERCHARGETYPEField;
            }
            set
            {
                TRANSFERCHARGETYPEField = value;
            }
        }
    }
}


namespace Dranovan.BusinessManager.DataContract.Entity
{
    /// <summary>
    /// ParameterConfig
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ParameterConfig", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class ParameterConfig : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int ParamIdField;

        private string ParamNameField;

        private string ParamValueField;

        private string RemarkField;

        /// <summary>
        /// The ExtensionData property.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return extensionDataField;
            }
            set
            {
                extensionDataField = value;
            }
        }

        /// <summary>
        /// The ParamId property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParamId
        {
            get
            {
                return ParamIdField;
            }
            set
            {
                ParamIdField = value;
            }
        }

        /// <summary>
        /// The ParamName property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParamName
        {
            get
            {
                return ParamNameField;
            }
            set
            {
                ParamNameField = value;
            }
        }

        /// <summary>
        /// The ParamValue property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParamValue
        {
            get
            {
                return ParamValueField;
            }
            set
            {
                ParamValueField = value;
            }
        }

        /// <summary>
        /// The Remark property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Remark
        {
            get
            {
                return RemarkField;
            }
            set
            {
                RemarkField = value;
            }
        }
    }
}


namespace Dranovan.BusinessManager.DataContract.Entity
{
    /// <summary>
    /// FinancingTransferShowingContract
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FinancingTransferShowingContract", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class FinancingTransferShowingContract : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private double AnnualRateField;

        private double AvailableQTYField;

        private double BoughtQTYField;

        private double ContractBuyQTYField;

        private string ContractDateField;

        private string ContractEndDateField;

        private long ContractIDField;

        private double DayRateField;

        private int DurationField;

        private double FinancingTotalPriceField;

        private string GoodsCodeField;

        private int GoodsIDField;

        private string GoodsNameField;

        private int GoodsStatusField;

        private string InterestEndDateField;

        private string InterestStartDateField;

        private string InvestorLoginAccountField;

        private string InvestorNameField;

        private int IsCanTransferField;

        private int MarketIDField;

        private double PriceField;

        private double RemainQTYField;

        private string SellEndDateField;

        private string SellStartDateField;

        private string SellerLoginAccountField;

        private string SellerNameField;

        private double TotalQTYField;

        private long TransferContractIDField;

        private string TransferEndDateField;

        private double TransferPriceField;

        private double TransferQTYField;

        private string TransferStartDateField;

        private int TransferStatusField;

        private double TransferTotalAmountField;

        /// <summary>
        /// The ExtensionData property.
        /// </summary>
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

        /// <summary>
        /// The AnnualRate property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AnnualRate
        {
            get
            {
                return this.AnnualRateField;
            }
            set
            {
                this.AnnualRateField = value;
            }
        }

        /// <summary>
        /// The AvailableQTY property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AvailableQTY
        {
            get
            {
                return this.AvailableQTYField;
            }
            set
            {
                this.AvailableQTYField = value;
            }
        }

        /// <summary>
        /// The BoughtQTY property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double BoughtQTY
        {
            get
            {
                return this.BoughtQTYField;
            }
            set
            {
                this.BoughtQTYField = value;
            }
        }

        /// <summary>
        /// The ContractBuyQTY property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ContractBuyQTY
        {
            get
            {
                return this.ContractBuyQTYField;
            }
            set
            {
                this.ContractBuyQTYField = value;
            }
        }

        /// <summary>
        /// The ContractDate property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContractDate
        {
            get
            {
                return this.ContractDateField;
            }
            set
            {
                this.ContractDateField = value;
            }
        }

        /// <summary>
        /// The ContractEndDate property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContractEndDate
        {
            get
            {
                return this.ContractEndDateField;
            }
            set
            {
                this.ContractEndDateField = value;
            }
        }

        /// <summary>
        /// The ContractID property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ContractID
        {
            get
            {
                return this.ContractIDField;
            }
            set
            {
                this.ContractIDField = value;
            }
        }

        /// <summary>
        /// The DayRate property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DayRate
        {
            get
            {
                return this.DayRateField;
            }
            set
            {
                this.DayRateField = value;
            }
        }

        /// <summary>
        /// The Duration property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Duration
        {
            get
            {
                return this.DurationField;
            }
            set
            {
                this.DurationField = value;
            }
        }

        /// <summary>
        /// The FinancingTotalPrice property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FinancingTotalPrice
        {
            get
            {
                return this.FinancingTotalPriceField;
            }
            set
            {
                this.FinancingTotalPriceField = value;
            }
        }

        /// <summary>
        /// The GoodsCode property.
        /// </summary>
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

        /// <summary>
        /// The GoodsID property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsID
        {
            get
            {
                return this.GoodsIDField;
            }
            set
            {
                this.GoodsIDField = value;
            }
        }

        /// <summary>
        /// The GoodsName property.
        /// </summary>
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

        /// <summary>
        /// The GoodsStatus property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsStatus
        {
            get
            {
                return this.GoodsStatusField;
            }
            set
            {
                this.GoodsStatusField = value;
            }
        }

        /// <summary>
        /// The InterestEndDate property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterestEndDate
        {
            get
            {
                return this.InterestEndDateField;
            }
            set
            {
                this.InterestEndDateField = value;
            }
        }

        /// <summary>
        /// The InterestStartDate property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterestStartDate
        {
            get
            {
                return this.InterestStartDateField;
            }
            set
            {
                this.InterestStartDateField = value;
            }
        }

        /// <summary>
        /// The InvestorLoginAccount property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestorLoginAccount
        {
            get
            {
                return this.InvestorLoginAccountField;
            }
            set
            {
                this.InvestorLoginAccountField = value;
            }
        }

        /// <summary>
        /// The InvestorName property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestorName
        {
            get
            {
                return this.InvestorNameField;
            }
            set
            {
                this.InvestorNameField = value;
            }
        }

        /// <summary>
        /// The IsCanTransfer property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsCanTransfer
        {
            get
            {
                return this.IsCanTransferField;
            }
            set
            {
                this.IsCanTransferField = value;
            }
        }

        /// <summary>
        /// The MarketID property.
        /// </summary>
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

        /// <summary>
        /// The Price property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Price
        {
            get
            {
                return this.PriceField;
            }
            set
            {
                this.PriceField = value;
            }
        }

        /// <summary>
        /// The RemainQTY property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RemainQTY
        {
            get
            {
                return this.RemainQTYField;
            }
            set
            {
                this.RemainQTYField = value;
            }
        }

        /// <summary>
        /// The SellEndDate property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellEndDate
        {
            get
            {
                return this.SellEndDateField;
            }
            set
            {
                this.SellEndDateField = value;
            }
        }

        /// <summary>
        /// The SellStartDate property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellStartDate
        {
            get
            {
                return this.SellStartDateField;
            }
            set
            {
                this.SellStartDateField = value;
            }
        }

        /// <summary>
        /// The SellerLoginAccount property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellerLoginAccount
        {
            get
            {
                return this.SellerLoginAccountField;
            }
            set
            {
                this.SellerLoginAccountField = value;
            }
        }

        /// <summary>
        /// The SellerName property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellerName
        {
            get
            {
                return this.SellerNameField;
            }
            set
            {
                this.SellerNameField = value;
            }
        }

        /// <summary>
        /// The TotalQTY property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalQTY
        {
            get
            {
                return this.TotalQTYField;
            }
            set
            {
                this.TotalQTYField = value;
            }
        }

        /// <summary>
        /// The TransferContractID property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TransferContractID
        {
            get
            {
                return this.TransferContractIDField;
            }
            set
            {
                this.TransferContractIDField = value;
            }
        }

        /// <summary>
        /// The TransferEndDate property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransferEndDate
        {
            get
            {
                return this.TransferEndDateField;
            }
            set
            {
                this.TransferEndDateField = value;
            }
        }

        /// <summary>
        /// The TransferPrice property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransferPrice
        {
            get
            {
                return this.TransferPriceField;
            }
            set
            {
                this.TransferPriceField = value;
            }
        }

        /// <summary>
        /// The TransferQTY property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransferQTY
        {
            get
            {
                return this.TransferQTYField;
            }
            set
            {
                this.TransferQTYField = value;
            }
        }

        /// <summary>
        /// The TransferStartDate property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransferStartDate
        {
            get
            {
                return this.TransferStartDateField;
            }
            set
            {
                this.TransferStartDateField = value;
            }
        }

        /// <summary>
        /// The TransferStatus property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransferStatus
        {
            get
            {
                return this.TransferStatusField;
            }
            set
            {
                this.TransferStatusField = value;
            }
        }

        /// <summary>
        /// The TransferTotalAmount property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransferTotalAmount
        {
            get
            {
                return this.TransferTotalAmountField;
            }
            set
            {
                this.TransferTotalAmountField = value;
            }
        }
    }
}


namespace Dranovan.BusinessManager.DataContract.Entity
{
    /// <summary>
    /// AccountRole
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountRole", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class AccountRole : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string LoginCodeField;

        private string[] RoleCodeField;

        /// <summary>
        /// The ExtensionData property.
        /// </summary>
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

        /// <summary>
        /// The LoginCode property.
        /// </summary>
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

        /// <summary>
        /// The RoleCode property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] RoleCode
        {
            get
            {
                return this.RoleCodeField;
            }
            set
            {
                this.RoleCodeField = value;
            }
        }
    }
}


namespace Dranovan.BusinessManager.DataContract.Entity
{
    /// <summary>
    /// AccountSaleGoods
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountSaleGoods", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entit" +
        "y")]
    public partial class AccountSaleGoods : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private SaleGoodsArgues SaleGoodsInfoField;

        private int SumQtyField;

        /// <summary>
        /// The ExtensionData property.
        /// </summary>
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

        /// <summary>
        /// The SaleGoodsInfo property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SaleGoodsArgues SaleGoodsInfo
        {
            get
            {
                return this.SaleGoodsInfoField;
            }
            set
            {
                this.SaleGoodsInfoField = value;
            }
        }

        /// <summary>
        /// The SumQty property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SumQty
        {
            get
            {
                return this.SumQtyField;
            }
            set
            {
                this.SumQtyField = value;
            }
        }
    }
}
