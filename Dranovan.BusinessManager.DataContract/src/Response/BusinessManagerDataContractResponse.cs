namespace Dranovan.BusinessManager.DataContract.Response {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryMarketParameterRuleResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class QueryMarketParameterRuleResponse : ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.MarketParameterRule[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.MarketParameterRule[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GoodsResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class GoodsResponse : ResponseBase {
        
        private Dranovan.BusinessManager.DataContract.Entity.Goods[] GoodsField;
        
        private ResponsePageInfo ResponsePageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.Goods[] Goods {
            get {
                return this.GoodsField;
            }
            set {
                this.GoodsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo ResponsePage {
            get {
                return this.ResponsePageField;
            }
            set {
                this.ResponsePageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankOutInMoneyResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class BankOutInMoneyResponse : ResponseBase {
        
        private System.DateTime DealDateTimeField;
        
        private string ExchangeTicketField;
        
        private string NetAddrField;
        
        private long OperationFlowIdField;
        
        private Dranovan.BusinessManager.DataContract.Enum.OutInMoneyTypeEnum OutInMoneyTypeField;
        
        private int StatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DealDateTime {
            get {
                return this.DealDateTimeField;
            }
            set {
                this.DealDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExchangeTicket {
            get {
                return this.ExchangeTicketField;
            }
            set {
                this.ExchangeTicketField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetAddr {
            get {
                return this.NetAddrField;
            }
            set {
                this.NetAddrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long OperationFlowId {
            get {
                return this.OperationFlowIdField;
            }
            set {
                this.OperationFlowIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.OutInMoneyTypeEnum OutInMoneyType {
            get {
                return this.OutInMoneyTypeField;
            }
            set {
                this.OutInMoneyTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankInOutResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class BankInOutResponse : ResponseBase {
        
        private Dranovan.BusinessManager.DataContract.Entity.BankInOut[] BankInOutsField;
        
        private ResponsePageInfo PageInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.BankInOut[] BankInOuts {
            get {
                return this.BankInOutsField;
            }
            set {
                this.BankInOutsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankSignResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class BankSignResponse : ResponseBase {
        
        private string ExchTicketField;
        
        private long ExtOperatorIDField;
        
        private string NetAddrField;
        
        private int StatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExchTicket {
            get {
                return this.ExchTicketField;
            }
            set {
                this.ExchTicketField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ExtOperatorID {
            get {
                return this.ExtOperatorIDField;
            }
            set {
                this.ExtOperatorIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetAddr {
            get {
                return this.NetAddrField;
            }
            set {
                this.NetAddrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankCancelSignResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class BankCancelSignResponse : ResponseBase {
        
        private string ExchTicketField;
        
        private long ExtOperatorIDField;
        
        private string NetAddrField;
        
        private int StatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExchTicket {
            get {
                return this.ExchTicketField;
            }
            set {
                this.ExchTicketField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ExtOperatorID {
            get {
                return this.ExtOperatorIDField;
            }
            set {
                this.ExtOperatorIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetAddr {
            get {
                return this.NetAddrField;
            }
            set {
                this.NetAddrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryBankCustomerSignBranchesResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class QueryBankCustomerSignBranchesResponse : ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private int RetCodeField;
        
        private string RetDescField;
        
        private Dranovan.BusinessManager.DataContract.Entity.BankCustomerSignBranches[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RetDesc {
            get {
                return this.RetDescField;
            }
            set {
                this.RetDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.BankCustomerSignBranches[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryBankRateResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class QueryBankRateResponse : ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.BankRate[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.BankRate[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankCustodianInfoResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class BankCustodianInfoResponse : ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.BankCustodianInfo[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.BankCustodianInfo[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankCustomerSignResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class BankCustomerSignResponse : ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.BankCustomerSign[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.BankCustomerSign[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CusBankInfoResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class CusBankInfoResponse : ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.CusBankInfo[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.CusBankInfo[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankInfoResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class BankInfoResponse : ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.BankInfo[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.BankInfo[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankParamConfigResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class BankParamConfigResponse : ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.BankParamConfig[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.BankParamConfig[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryBankAccountBalanceResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class QueryBankAccountBalanceResponse : ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private int RetCodeField;
        
        private string RetDescField;
        
        private Dranovan.BusinessManager.DataContract.Entity.BankAccountBalance[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RetDesc {
            get {
                return this.RetDescField;
            }
            set {
                this.RetDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.BankAccountBalance[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModifiyBankSignLevelResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class ModifiyBankSignLevelResponse : ResponseBase {
        
        private string AccountCodeField;
        
        private string ExchticketField;
        
        private int RetCodeField;
        
        private string RetDescField;
        
        private int StatusField;
        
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
        public string Exchticket {
            get {
                return this.ExchticketField;
            }
            set {
                this.ExchticketField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RetDesc {
            get {
                return this.RetDescField;
            }
            set {
                this.RetDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryBankSignLevelResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class QueryBankSignLevelResponse : ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private int RetCodeField;
        
        private string RetDescField;
        
        private Dranovan.BusinessManager.DataContract.Entity.BankSignLevel[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RetDesc {
            get {
                return this.RetDescField;
            }
            set {
                this.RetDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.BankSignLevel[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryProvinceInfoResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class QueryProvinceInfoResponse : ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.ProvinceInfo[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.ProvinceInfo[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryCityInfoResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class QueryCityInfoResponse : ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.CityInfo[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.CityInfo[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PtSubIncResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class PtSubIncResponse : ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.PtSubInc[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.PtSubInc[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientBMResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class ClientBMResponse : ResponseBase {
        
        private ResponsePageInfo ResponsePageField;
        
        private Dranovan.BusinessManager.DataContract.Entity.ClientBM[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo ResponsePage {
            get {
                return this.ResponsePageField;
            }
            set {
                this.ResponsePageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.ClientBM[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CurrencyExchangeResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class CurrencyExchangeResponse : ResponseBase {
        
        private Dranovan.BusinessManager.DataContract.Entity.CurrencyExchange[] CurrencyExchangesField;
        
        private ResponsePageInfo ResponsePageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.CurrencyExchange[] CurrencyExchanges {
            get {
                return this.CurrencyExchangesField;
            }
            set {
                this.CurrencyExchangesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo ResponsePage {
            get {
                return this.ResponsePageField;
            }
            set {
                this.ResponsePageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryAccountRiskRateResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class QueryAccountRiskRateResponse : ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.AccountRiskRate[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.AccountRiskRate[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryAccountMarketResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class QueryAccountMarketResponse : ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.Market[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.Market[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryDeliveryApplyResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class QueryDeliveryApplyResponse : ResponseBase {
        
        private Dranovan.BusinessManager.DataContract.Entity.DeliveryApply[] DeliveryApplysField;
        
        private ResponsePageInfo PageInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.DeliveryApply[] DeliveryApplys {
            get {
                return this.DeliveryApplysField;
            }
            set {
                this.DeliveryApplysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SignUpdateResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class SignUpdateResponse : ResponseBase {
        
        private long CustomerSignIdField;
        
        private long ExtOperatorIDField;
        
        private string TradeCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CustomerSignId {
            get {
                return this.CustomerSignIdField;
            }
            set {
                this.CustomerSignIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ExtOperatorID {
            get {
                return this.ExtOperatorIDField;
            }
            set {
                this.ExtOperatorIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradeCode {
            get {
                return this.TradeCodeField;
            }
            set {
                this.TradeCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryTaAndReckonParameterResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class QueryTaAndReckonParameterResponse : ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.TaAndReckonParameter[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.TaAndReckonParameter[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryLastReckonPriceResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Resp" +
        "onse")]
    public class QueryLastReckonPriceResponse : ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.LastReckonPrice[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.LastReckonPrice[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
}
