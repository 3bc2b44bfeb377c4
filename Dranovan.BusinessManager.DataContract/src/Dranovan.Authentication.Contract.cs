namespace Dranovan.BusinessManager.DataContract {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RequestBase", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryStorageWithdrawRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.DeliveryAudit))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.StorageAttornRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryDeliveryConfigRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryDeliveryPriceRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.TaOraderFloatPLRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.ExchangesRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.MarketRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryDeliveryOrderRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryBidParameterRuleRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryMarketParameterRuleRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryMarketGoodsArguesRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryBidGoodsArguesRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.BankOutInMoneyRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.BankInOutRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.BankSignRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.BankCancelSignRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryBankCustomerSignBranchesRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryBankAccountBalanceRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.ModifiyBankSignLevelRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryBankSignLevelRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryBankRateRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.BankCustodianInfoRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.BankCustomerSignRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.CusBankInfoRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.BankInfoRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.BankParamConfigRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.BranchBankRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryProvinceInfoRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryCityInfoRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.PtSubIncRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.ClientBMRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.ModifyBulletinNotifyStatusRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.CurrencyExchangeRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryAccountRiskRateRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryAccountMarketGoodsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryAccountBidGoodsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryAccountMarketRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryDeliveryApplyRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.SignUpdateRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryTaAndReckonParameterRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryLastReckonPriceRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryMemberRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.SignBankPwdRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.ApplySecretKeyRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.AddReceiptorInfoRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.DeleteReceiptorInfoRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.ModifyReceiptorInfoRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryReceiptorInfoRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryGoodsBillRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryGoodsBillCountRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryStorageLogRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.StorageEntryOrderRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryDeclareStorageRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryTakeDeliveryRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.StorageTakeOrderRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.ArrayStorageAttornPermitRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.StorageAttornPermitRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryStorageAttornRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.InvestorRptRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryBidReceiptStatsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryWarehouseParameterRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryGoodsBillRegisterRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.TradePositionRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryContentRightRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryAreaRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryAreaRightsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.AddAccountInfoRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryAccountCountRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryFinancingGoodsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryFinancingContractRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryFinancingRptRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryFinancingMoneyFlowRptRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryAccountModuleInfoRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryParameterConfigRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryFinancingTransferShowingContractRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryAccountSaleGoodsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryDeliveryVarietyRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QuerySaleApplyRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryTaDetailRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QuerySaleParameterRuleRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryInvestorRptInfoRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.TokenCheckRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryDeliveryMatchRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryStrategicInvestorInfoRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryBidOrderDetailRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryBidHolderDetailSumRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryBidCloseDetailRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryBidHolderDetailRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryBidOrderDetailLogRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryReckonPriceRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryDeliveryRightRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryInnerBankParamConfigRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryCommonRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.BankGetIdentifyCodeRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.AddServerManageLogRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QuerySystemPropRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryServerManageLogRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.LoginRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.LogoutRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryAccountInfoRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.AccountRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.UserAmountRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryTaAmountLogRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.SpecMemRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.ModifyAccountLoginPwdRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.ModifyAccountInfoRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.EntrustOrderRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.RevokeOrderRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.CloseDetailRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.HolderDetailRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.OrderDetailRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.OrderDetailLogRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryDeliveryDetailRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryGoodsOrderLogRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.QueryDeliveryAddrRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.AddDeliveryAddrRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.ModifyDeliveryAddrRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dranovan.BusinessManager.DataContract.Request.DeleteDeliveryAddrRequest))]
    public partial class RequestBase : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private uint ClientSidField;
        
        private int SerialNumberField;
        
        private string TokenField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint ClientSid {
            get {
                return this.ClientSidField;
            }
            set {
                this.ClientSidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Token {
            get {
                return this.TokenField;
            }
            set {
                this.TokenField = value;
            }
        }
    }
}

namespace Dranovan.BusinessManager.DataContract {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RequestPageInfo", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract" +
        "")]
    public partial class RequestPageInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int MarkField;
        
        private int NeedTotalCountField;
        
        private int NumberField;
        
        private int RecordPerPageField;
        
        private string SortFieldField;
        
        private int SortOrderField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Mark {
            get {
                return this.MarkField;
            }
            set {
                this.MarkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NeedTotalCount {
            get {
                return this.NeedTotalCountField;
            }
            set {
                this.NeedTotalCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Number {
            get {
                return this.NumberField;
            }
            set {
                this.NumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecordPerPage {
            get {
                return this.RecordPerPageField;
            }
            set {
                this.RecordPerPageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SortField {
            get {
                return this.SortFieldField;
            }
            set {
                this.SortFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SortOrder {
            get {
                return this.SortOrderField;
            }
            set {
                this.SortOrderField = value;
            }
        }
    }
}

namespace Dranovan.BusinessManager.DataContract {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomException", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract")]
    public partial class CustomException : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string CodeField;
        
        private string MessageField;
        
        private Dranovan.BusinessManager.DataContract.Enum.IsValidType ValidStateField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code {
            get {
                return this.CodeField;
            }
            set {
                this.CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.IsValidType ValidState {
            get {
                return this.ValidStateField;
            }
            set {
                this.ValidStateField = value;
            }
        }
    }
}

namespace Dranovan.BusinessManager.DataContract {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResponsePageInfo", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract" +
        "")]
    public partial class ResponsePageInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int MarkField;
        
        private int NumberField;
        
        private int RecordCountField;
        
        private int RecordPerPageField;
        
        private string SortFieldField;
        
        private int SortOrderField;
        
        private int TotalCountField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Mark {
            get {
                return this.MarkField;
            }
            set {
                this.MarkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Number {
            get {
                return this.NumberField;
            }
            set {
                this.NumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecordCount {
            get {
                return this.RecordCountField;
            }
            set {
                this.RecordCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecordPerPage {
            get {
                return this.RecordPerPageField;
            }
            set {
                this.RecordPerPageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SortField {
            get {
                return this.SortFieldField;
            }
            set {
                this.SortFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SortOrder {
            get {
                return this.SortOrderField;
            }
            set {
                this.SortOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalCount {
            get {
                return this.TotalCountField;
            }
            set {
                this.TotalCountField = value;
            }
        }
    }
}

namespace Dranovan.BusinessManager.DataContract.Request {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StorageAttornRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Requ" +
        "est")]
    public partial class StorageAttornRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private string AccountCodeField;
        
        private string ApplyDateField;
        
        private decimal AttornPriceField;
        
        private decimal AttornWeightField;
        
        private string GoodsCodeField;
        
        private long GuidField;
        
        private string InAccountCodeField;
        
        private string OutAccountCodeField;
        
        private string StorageCodeField;
        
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
        public string ApplyDate {
            get {
                return this.ApplyDateField;
            }
            set {
                this.ApplyDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AttornPrice {
            get {
                return this.AttornPriceField;
            }
            set {
                this.AttornPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AttornWeight {
            get {
                return this.AttornWeightField;
            }
            set {
                this.AttornWeightField = value;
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
        public long Guid {
            get {
                return this.GuidField;
            }
            set {
                this.GuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InAccountCode {
            get {
                return this.InAccountCodeField;
            }
            set {
                this.InAccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OutAccountCode {
            get {
                return this.OutAccountCodeField;
            }
            set {
                this.OutAccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StorageCode {
            get {
                return this.StorageCodeField;
            }
            set {
                this.StorageCodeField = value;
            }
        }
    }
}

namespace Dranovan.BusinessManager.DataContract.Request {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeliveryAudit", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request" +
        "")]
    public partial class DeliveryAudit : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private string AuditNameField;
        
        private long DeliveryIDField;
        
        private int DeliveryStatusField;
        
        private int RetCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuditName {
            get {
                return this.AuditNameField;
            }
            set {
                this.AuditNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DeliveryID {
            get {
                return this.DeliveryIDField;
            }
            set {
                this.DeliveryIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeliveryStatus {
            get {
                return this.DeliveryStatusField;
            }
            set {
                this.DeliveryStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RetCode {
            get {
                return this.RetCodeField;
            }
            set {
                this.RetCodeField = value;
            }
        }
    }
}
