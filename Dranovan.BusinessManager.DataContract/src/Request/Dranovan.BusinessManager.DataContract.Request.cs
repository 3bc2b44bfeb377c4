namespace Dranovan.BusinessManager.DataContract.Request {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryFinancingMoneyFlowRptRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Reque" +
        "st")]
    public partial class QueryFinancingMoneyFlowRptRequest : RequestBase {
        
        private string AreaCodeField;
        
        private int AreaCodeFlagField;
        
        private int BusinessTypeField;
        
        private int BusinessTypeFlagField;
        
        private string CustomerNameField;
        
        private int CustomerNameFlagField;
        
        private string LoginCodeField;
        
        private int LoginCodeFlagField;
        
        private string MemberCodeField;
        
        private int MemberCodeFlagField;
        
        private RequestPageInfo PageInfoField;
        
        private string PayDateMaxField;
        
        private int PayDateMaxFlagField;
        
        private string PayDateMinField;
        
        private int PayDateMinFlagField;
        
        private int PayDirectionField;
        
        private int PayDirectionFlagField;
        
        private int ReportTypeField;
        
        private int ReportTypeFlagField;
        
        private string TaAccountCodeField;
        
        private int TaAccountCodeFlagField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaCode {
            get {
                return this.AreaCodeField;
            }
            set {
                this.AreaCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AreaCodeFlag {
            get {
                return this.AreaCodeFlagField;
            }
            set {
                this.AreaCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BusinessType {
            get {
                return this.BusinessTypeField;
            }
            set {
                this.BusinessTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BusinessTypeFlag {
            get {
                return this.BusinessTypeFlagField;
            }
            set {
                this.BusinessTypeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                this.CustomerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomerNameFlag {
            get {
                return this.CustomerNameFlagField;
            }
            set {
                this.CustomerNameFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginCode {
            get {
                return this.LoginCodeField;
            }
            set {
                this.LoginCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LoginCodeFlag {
            get {
                return this.LoginCodeFlagField;
            }
            set {
                this.LoginCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MemberCode {
            get {
                return this.MemberCodeField;
            }
            set {
                this.MemberCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemberCodeFlag {
            get {
                return this.MemberCodeFlagField;
            }
            set {
                this.MemberCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RequestPageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayDateMax {
            get {
                return this.PayDateMaxField;
            }
            set {
                this.PayDateMaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PayDateMaxFlag {
            get {
                return this.PayDateMaxFlagField;
            }
            set {
                this.PayDateMaxFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayDateMin {
            get {
                return this.PayDateMinField;
            }
            set {
                this.PayDateMinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PayDateMinFlag {
            get {
                return this.PayDateMinFlagField;
            }
            set {
                this.PayDateMinFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PayDirection {
            get {
                return this.PayDirectionField;
            }
            set {
                this.PayDirectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PayDirectionFlag {
            get {
                return this.PayDirectionFlagField;
            }
            set {
                this.PayDirectionFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReportType {
            get {
                return this.ReportTypeField;
            }
            set {
                this.ReportTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReportTypeFlag {
            get {
                return this.ReportTypeFlagField;
            }
            set {
                this.ReportTypeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaAccountCode {
            get {
                return this.TaAccountCodeField;
            }
            set {
                this.TaAccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TaAccountCodeFlag {
            get {
                return this.TaAccountCodeFlagField;
            }
            set {
                this.TaAccountCodeFlagField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryFinancingRptRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Reque" +
        "st")]
    public partial class QueryFinancingRptRequest : RequestBase {
        
        private string AccountCodeField;
        
        private int AccountCodeFlagField;
        
        private double AnnualRateMaxField;
        
        private int AnnualRateMaxFlagField;
        
        private double AnnualRateMinField;
        
        private int AnnualRateMinFlagField;
        
        private string BuyStartDateMaxField;
        
        private int BuyStartDateMaxFlagField;
        
        private string BuyStartDateMinField;
        
        private int BuyStartDateMinFlagField;
        
        private int DurationField;
        
        private int DurationFlagField;
        
        private int DurationMaxField;
        
        private int DurationMaxFlagField;
        
        private int GoodsStatusField;
        
        private int GoodsStatusFlagField;
        
        private RequestPageInfo PageInfoField;
        
        private string ReportTypeField;
        
        private int ReportTypeFlagField;
        
        private string SellStartDateMaxField;
        
        private int SellStartDateMaxFlagField;
        
        private string SellStartDateMinField;
        
        private int SellStartDateMinFlagField;
        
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
        public int AccountCodeFlag {
            get {
                return this.AccountCodeFlagField;
            }
            set {
                this.AccountCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AnnualRateMax {
            get {
                return this.AnnualRateMaxField;
            }
            set {
                this.AnnualRateMaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AnnualRateMaxFlag {
            get {
                return this.AnnualRateMaxFlagField;
            }
            set {
                this.AnnualRateMaxFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AnnualRateMin {
            get {
                return this.AnnualRateMinField;
            }
            set {
                this.AnnualRateMinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AnnualRateMinFlag {
            get {
                return this.AnnualRateMinFlagField;
            }
            set {
                this.AnnualRateMinFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BuyStartDateMax {
            get {
                return this.BuyStartDateMaxField;
            }
            set {
                this.BuyStartDateMaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BuyStartDateMaxFlag {
            get {
                return this.BuyStartDateMaxFlagField;
            }
            set {
                this.BuyStartDateMaxFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BuyStartDateMin {
            get {
                return this.BuyStartDateMinField;
            }
            set {
                this.BuyStartDateMinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BuyStartDateMinFlag {
            get {
                return this.BuyStartDateMinFlagField;
            }
            set {
                this.BuyStartDateMinFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Duration {
            get {
                return this.DurationField;
            }
            set {
                this.DurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DurationFlag {
            get {
                return this.DurationFlagField;
            }
            set {
                this.DurationFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DurationMax {
            get {
                return this.DurationMaxField;
            }
            set {
                this.DurationMaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DurationMaxFlag {
            get {
                return this.DurationMaxFlagField;
            }
            set {
                this.DurationMaxFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsStatus {
            get {
                return this.GoodsStatusField;
            }
            set {
                this.GoodsStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsStatusFlag {
            get {
                return this.GoodsStatusFlagField;
            }
            set {
                this.GoodsStatusFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RequestPageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportType {
            get {
                return this.ReportTypeField;
            }
            set {
                this.ReportTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReportTypeFlag {
            get {
                return this.ReportTypeFlagField;
            }
            set {
                this.ReportTypeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellStartDateMax {
            get {
                return this.SellStartDateMaxField;
            }
            set {
                this.SellStartDateMaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SellStartDateMaxFlag {
            get {
                return this.SellStartDateMaxFlagField;
            }
            set {
                this.SellStartDateMaxFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellStartDateMin {
            get {
                return this.SellStartDateMinField;
            }
            set {
                this.SellStartDateMinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SellStartDateMinFlag {
            get {
                return this.SellStartDateMinFlagField;
            }
            set {
                this.SellStartDateMinFlagField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryAccountModuleInfoRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Reque" +
        "st")]
    public partial class QueryAccountModuleInfoRequest : RequestBase {
        
        private string AccountCodeField;
        
        private int AccountCodeFlagField;
        
        private int AccountTypeField;
        
        private int AccountTypeFlagField;
        
        private string AreaCodeField;
        
        private int AreaCodeFlagField;
        
        private int BrokerIDField;
        
        private int BrokerIDFlagField;
        
        private string CreateEndDateField;
        
        private int CreateEndDateFlagField;
        
        private string CreateStartDateField;
        
        private int CreateStartDateFlagField;
        
        private string CustomerNameField;
        
        private int CustomerNameFlagField;
        
        private string LoginCodeField;
        
        private int LoginCodeFlagField;
        
        private string MemberCodeField;
        
        private int MemberCodeFlagField;
        
        private string ModifyEndDateField;
        
        private int ModifyEndDateFlagField;
        
        private string ModifyStartDateField;
        
        private int ModifyStartDateFlagField;
        
        private int ModuleAccountRoleStatusField;
        
        private int ModuleAccountRoleStatusFlagField;
        
        private int ModuleContRightCodeField;
        
        private int ModuleContRightCodeFlagField;
        
        private int ModuleFuncRightCodeField;
        
        private int ModuleFuncRightCodeFlagField;
        
        private int OnlyModuleAccountField;
        
        private int OnlyModuleAccountFlagField;
        
        private RequestPageInfo PageInfoField;
        
        private int RoleIDField;
        
        private int RoleIDFlagField;
        
        private int SystemIDField;
        
        private int SystemIDFlagField;
        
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
        public int AccountCodeFlag {
            get {
                return this.AccountCodeFlagField;
            }
            set {
                this.AccountCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                this.AccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountTypeFlag {
            get {
                return this.AccountTypeFlagField;
            }
            set {
                this.AccountTypeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaCode {
            get {
                return this.AreaCodeField;
            }
            set {
                this.AreaCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AreaCodeFlag {
            get {
                return this.AreaCodeFlagField;
            }
            set {
                this.AreaCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BrokerID {
            get {
                return this.BrokerIDField;
            }
            set {
                this.BrokerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BrokerIDFlag {
            get {
                return this.BrokerIDFlagField;
            }
            set {
                this.BrokerIDFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreateEndDate {
            get {
                return this.CreateEndDateField;
            }
            set {
                this.CreateEndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CreateEndDateFlag {
            get {
                return this.CreateEndDateFlagField;
            }
            set {
                this.CreateEndDateFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreateStartDate {
            get {
                return this.CreateStartDateField;
            }
            set {
                this.CreateStartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CreateStartDateFlag {
            get {
                return this.CreateStartDateFlagField;
            }
            set {
                this.CreateStartDateFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                this.CustomerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomerNameFlag {
            get {
                return this.CustomerNameFlagField;
            }
            set {
                this.CustomerNameFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginCode {
            get {
                return this.LoginCodeField;
            }
            set {
                this.LoginCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LoginCodeFlag {
            get {
                return this.LoginCodeFlagField;
            }
            set {
                this.LoginCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MemberCode {
            get {
                return this.MemberCodeField;
            }
            set {
                this.MemberCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemberCodeFlag {
            get {
                return this.MemberCodeFlagField;
            }
            set {
                this.MemberCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModifyEndDate {
            get {
                return this.ModifyEndDateField;
            }
            set {
                this.ModifyEndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ModifyEndDateFlag {
            get {
                return this.ModifyEndDateFlagField;
            }
            set {
                this.ModifyEndDateFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModifyStartDate {
            get {
                return this.ModifyStartDateField;
            }
            set {
                this.ModifyStartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ModifyStartDateFlag {
            get {
                return this.ModifyStartDateFlagField;
            }
            set {
                this.ModifyStartDateFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ModuleAccountRoleStatus {
            get {
                return this.ModuleAccountRoleStatusField;
            }
            set {
                this.ModuleAccountRoleStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ModuleAccountRoleStatusFlag {
            get {
                return this.ModuleAccountRoleStatusFlagField;
            }
            set {
                this.ModuleAccountRoleStatusFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ModuleContRightCode {
            get {
                return this.ModuleContRightCodeField;
            }
            set {
                this.ModuleContRightCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ModuleContRightCodeFlag {
            get {
                return this.ModuleContRightCodeFlagField;
            }
            set {
                this.ModuleContRightCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ModuleFuncRightCode {
            get {
                return this.ModuleFuncRightCodeField;
            }
            set {
                this.ModuleFuncRightCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ModuleFuncRightCodeFlag {
            get {
                return this.ModuleFuncRightCodeFlagField;
            }
            set {
                this.ModuleFuncRightCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OnlyModuleAccount {
            get {
                return this.OnlyModuleAccountField;
            }
            set {
                this.OnlyModuleAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OnlyModuleAccountFlag {
            get {
                return this.OnlyModuleAccountFlagField;
            }
            set {
                this.OnlyModuleAccountFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RequestPageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RoleID {
            get {
                return this.RoleIDField;
            }
            set {
                this.RoleIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RoleIDFlag {
            get {
                return this.RoleIDFlagField;
            }
            set {
                this.RoleIDFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SystemID {
            get {
                return this.SystemIDField;
            }
            set {
                this.SystemIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SystemIDFlag {
            get {
                return this.SystemIDFlagField;
            }
            set {
                this.SystemIDFlagField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryParameterConfigRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Reque" +
        "st")]
    public partial class QueryParameterConfigRequest : RequestBase {
        
        private int ClientTypeField;
        
        private int ClientTypeFlagField;
        
        private RequestPageInfo PageInfoField;
        
        private int ParamIdField;
        
        private int ParamIdFlagField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ClientType {
            get {
                return this.ClientTypeField;
            }
            set {
                this.ClientTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ClientTypeFlag {
            get {
                return this.ClientTypeFlagField;
            }
            set {
                this.ClientTypeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RequestPageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParamId {
            get {
                return this.ParamIdField;
            }
            set {
                this.ParamIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParamIdFlag {
            get {
                return this.ParamIdFlagField;
            }
            set {
                this.ParamIdFlagField = value;
            }
        }
    }
}
