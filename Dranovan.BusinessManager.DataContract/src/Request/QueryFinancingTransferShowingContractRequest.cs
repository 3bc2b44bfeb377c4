namespace Dranovan.BusinessManager.DataContract.Request {
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryFinancingTransferShowingContractRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class QueryFinancingTransferShowingContractRequest : RequestBase {
        
        private double AnnualRateMaxField;
        private int AnnualRateMaxFlagField;
        private double AnnualRateMinField;
        private int AnnualRateMinFlagField;
        private int DurationMaxField;
        private int DurationMaxFlagField;
        private int DurationMinField;
        private int DurationMinFlagField;
        private string GoodsCodeField;
        private int GoodsCodeFlagField;
        private int GoodsIDField;
        private int GoodsIDFlagField;
        private string GoodsInterestEndDateMaxField;
        private int GoodsInterestEndDateMaxFlagField;
        private string GoodsInterestEndDateMinField;
        private int GoodsInterestEndDateMinFlagField;
        private string GoodsInterestStartDateMaxField;
        private int GoodsInterestStartDateMaxFlagField;
        private string GoodsInterestStartDateMinField;
        private int GoodsInterestStartDateMinFlagField;
        private string GoodsNameField;
        private int GoodsNameFlagField;
        private int GoodsStatusField;
        private int GoodsStatusFlagField;
        private string InvestorLoginAccountField;
        private int InvestorLoginAccountFlagField;
        private int IsQueryTransferOutField;
        private int IsQueryTransferOutFlagField;
        private int MarketIDField;
        private int MarketIDFlagField;
        private RequestPageInfo PageInfoField;
        private string SellEndDateMaxField;
        private int SellEndDateMaxFlagField;
        private string SellEndDateMinField;
        private int SellEndDateMinFlagField;
        private string SellStartDateMaxField;
        private int SellStartDateMaxFlagField;
        private string SellStartDateMinField;
        private int SellStartDateMinFlagField;
        private string SellerLoginAccountField;
        private int SellerLoginAccountFlagField;
        private string SubscribeDateMaxField;
        private int SubscribeDateMaxFlagField;
        private string SubscribeDateMinField;
        private int SubscribeDateMinFlagField;
        private long TransferContractIDField;
        private int TransferContractIDFlagField;
        private string TransferEndDateMaxField;
        private int TransferEndDateMaxFlagField;
        private string TransferEndDateMinField;
        private int TransferEndDateMinFlagField;
        private string TransferStartDateMaxField;
        private int TransferStartDateMaxFlagField;
        private string TransferStartDateMinField;
        private int TransferStartDateMinFlagField;
        private int TransferStatusField;
        private int TransferStatusFlagField;
        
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
        public int DurationMin {
            get {
                return this.DurationMinField;
            }
            set {
                this.DurationMinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DurationMinFlag {
            get {
                return this.DurationMinFlagField;
            }
            set {
                this.DurationMinFlagField = value;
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
        public int GoodsCodeFlag {
            get {
                return this.GoodsCodeFlagField;
            }
            set {
                this.GoodsCodeFlagField = value;
            }
        }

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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsIDFlag
        {
            get
            {
                return this.GoodsIDFlagField;
            }
            set
            {
                this.GoodsIDFlagField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsInterestEndDateMax {
            get {
                return this.GoodsInterestEndDateMaxField;
            }
            set {
                this.GoodsInterestEndDateMaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsInterestEndDateMaxFlag {
            get {
                return this.GoodsInterestEndDateMaxFlagField;
            }
            set {
                this.GoodsInterestEndDateMaxFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsInterestEndDateMin {
            get {
                return this.GoodsInterestEndDateMinField;
            }
            set {
                this.GoodsInterestEndDateMinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsInterestEndDateMinFlag {
            get {
                return this.GoodsInterestEndDateMinFlagField;
            }
            set {
                this.GoodsInterestEndDateMinFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsInterestStartDateMax {
            get {
                return this.GoodsInterestStartDateMaxField;
            }
            set {
                this.GoodsInterestStartDateMaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsInterestStartDateMaxFlag {
            get {
                return this.GoodsInterestStartDateMaxFlagField;
            }
            set {
                this.GoodsInterestStartDateMaxFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsInterestStartDateMin {
            get {
                return this.GoodsInterestStartDateMinField;
            }
            set {
                this.GoodsInterestStartDateMinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsInterestStartDateMinFlag {
            get {
                return this.GoodsInterestStartDateMinFlagField;
            }
            set {
                this.GoodsInterestStartDateMinFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsNameFlag {
            get {
                return this.GoodsNameFlagField;
            }
            set {
                this.GoodsNameFlagField = value;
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
        public string InvestorLoginAccount {
            get {
                return this.InvestorLoginAccountField;
            }
            set {
                this.InvestorLoginAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InvestorLoginAccountFlag {
            get {
                return this.InvestorLoginAccountFlagField;
            }
            set {
                this.InvestorLoginAccountFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsQueryTransferOut {
            get {
                return this.IsQueryTransferOutField;
            }
            set {
                this.IsQueryTransferOutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsQueryTransferOutFlag {
            get {
                return this.IsQueryTransferOutFlagField;
            }
            set {
                this.IsQueryTransferOutFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketID {
            get {
                return this.MarketIDField;
            }
            set {
                this.MarketIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketIDFlag {
            get {
                return this.MarketIDFlagField;
            }
            set {
                this.MarketIDFlagField = value;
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
        public string SellEndDateMax {
            get {
                return this.SellEndDateMaxField;
            }
            set {
                this.SellEndDateMaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SellEndDateMaxFlag {
            get {
                return this.SellEndDateMaxFlagField;
            }
            set {
                this.SellEndDateMaxFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellEndDateMin {
            get {
                return this.SellEndDateMinField;
            }
            set {
                this.SellEndDateMinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SellEndDateMinFlag {
            get {
                return this.SellEndDateMinFlagField;
            }
            set {
                this.SellEndDateMinFlagField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellerLoginAccount {
            get {
                return this.SellerLoginAccountField;
            }
            set {
                this.SellerLoginAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SellerLoginAccountFlag {
            get {
                return this.SellerLoginAccountFlagField;
            }
            set {
                this.SellerLoginAccountFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubscribeDateMax {
            get {
                return this.SubscribeDateMaxField;
            }
            set {
                this.SubscribeDateMaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SubscribeDateMaxFlag {
            get {
                return this.SubscribeDateMaxFlagField;
            }
            set {
                this.SubscribeDateMaxFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubscribeDateMin {
            get {
                return this.SubscribeDateMinField;
            }
            set {
                this.SubscribeDateMinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SubscribeDateMinFlag {
            get {
                return this.SubscribeDateMinFlagField;
            }
            set {
                this.SubscribeDateMinFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TransferContractID {
            get {
                return this.TransferContractIDField;
            }
            set {
                this.TransferContractIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransferContractIDFlag {
            get {
                return this.TransferContractIDFlagField;
            }
            set {
                this.TransferContractIDFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransferEndDateMax {
            get {
                return this.TransferEndDateMaxField;
            }
            set {
                this.TransferEndDateMaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransferEndDateMaxFlag {
            get {
                return this.TransferEndDateMaxFlagField;
            }
            set {
                this.TransferEndDateMaxFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransferEndDateMin {
            get {
                return this.TransferEndDateMinField;
            }
            set {
                this.TransferEndDateMinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransferEndDateMinFlag {
            get {
                return this.TransferEndDateMinFlagField;
            }
            set {
                this.TransferEndDateMinFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransferStartDateMax {
            get {
                return this.TransferStartDateMaxField;
            }
            set {
                this.TransferStartDateMaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransferStartDateMaxFlag {
            get {
                return this.TransferStartDateMaxFlagField;
            }
            set {
                this.TransferStartDateMaxFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransferStartDateMin {
            get {
                return this.TransferStartDateMinField;
            }
            set {
                this.TransferStartDateMinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransferStartDateMinFlag {
            get {
                return this.TransferStartDateMinFlagField;
            }
            set {
                this.TransferStartDateMinFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransferStatus {
            get {
                return this.TransferStatusField;
            }
            set {
                this.TransferStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransferStatusFlag {
            get {
                return this.TransferStatusFlagField;
            }
            set {
                this.TransferStatusFlagField = value;
            }
        }
    }
}
