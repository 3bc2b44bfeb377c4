namespace Dranovan.BusinessManager.DataContract.Request {
    /// <summary>
    ///  挂单请求
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntrustOrderRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class EntrustOrderRequest : RequestBase {
        private Dranovan.BusinessManager.DataContract.Enum.AccountType AccountTypeField;
        private decimal AllowTradeSubField;
        private int BidMarketFlagField;
        
        private Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSellField;
        
        private decimal BuyOrSellPtSubField;
        
        private Dranovan.BusinessManager.DataContract.Enum.TradeCloseMode CloseModeField;
        
        private int CouponField;
        
        private decimal CurtQuotePriceField;
        
        private Dranovan.BusinessManager.DataContract.Entity.ArrayDeliveryDetail DeliveryDetailField;
        
        private Dranovan.BusinessManager.DataContract.Entity.DeliveryOrderEntrust DeliveryOrderEntrustField;
        
        private string EndTimeField;
        
        private decimal EntrustPriceField;
        
        private decimal EntrustQuantityField;
        
        private string GoodsCodeField;
        
        private int GoodsIDField;
        
        private int IssueSubTypeField;
        
        private int MarketIDField;
        
        private string MemberCodeField;
        
        private string OperatorCodeField;
        
        private Dranovan.BusinessManager.DataContract.Enum.OrderMode OrderModeField;
        
        private Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum OrderTypeField;
        
        private int ReOpenFlagField;
        
        private double ReOpenQtyField;
        
        private long RelationTicketField;
        
        private long SecEntrustIDField;
        
        private decimal SlPriceField;
        
        private decimal SpPriceField;
        
        private string SpecialAccountField;
        
        private int SpoTypeField;
        
        private string StartTimeField;
        
        private Dranovan.BusinessManager.DataContract.Entity.Strategy StrategyField;
        
        private string TradeCodeField;
        
        private string TransToAccountField;
        
        private System.DateTime ValidTimeField;
        
        private Dranovan.BusinessManager.DataContract.Enum.ValidTypeEnum ValidTypeField;
        
        /// <summary>
        /// 账户类型，真实 or 模拟
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.AccountType AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                this.AccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AllowTradeSub {
            get {
                return this.AllowTradeSubField;
            }
            set {
                this.AllowTradeSubField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BidMarketFlag {
            get {
                return this.BidMarketFlagField;
            }
            set {
                this.BidMarketFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSell {
            get {
                return this.BuyOrSellField;
            }
            set {
                this.BuyOrSellField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BuyOrSellPtSub {
            get {
                return this.BuyOrSellPtSubField;
            }
            set {
                this.BuyOrSellPtSubField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.TradeCloseMode CloseMode {
            get {
                return this.CloseModeField;
            }
            set {
                this.CloseModeField = value;
            }
        }
        
        /// <summary>
        /// 使用的卡券
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Coupon {
            get {
                return this.CouponField;
            }
            set {
                this.CouponField = value;
            }
        }
        
        /// <summary>
        /// 客户端发出挂单请求时的品种价格
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CurtQuotePrice {
            get {
                return this.CurtQuotePriceField;
            }
            set {
                this.CurtQuotePriceField = value;
            }
        }
        
        /// <summary>
        /// 交收明细
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.ArrayDeliveryDetail DeliveryDetail {
            get {
                return this.DeliveryDetailField;
            }
            set {
                this.DeliveryDetailField = value;
            }
        }
        
        /// <summary>
        /// 交收贸易参数赋值
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.DeliveryOrderEntrust DeliveryOrderEntrust {
            get {
                return this.DeliveryOrderEntrustField;
            }
            set {
                this.DeliveryOrderEntrustField = value;
            }
        }
        
        /// <summary>
        /// 时间成交-结束时间
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndTime {
            get {
                return this.EndTimeField;
            }
            set {
                this.EndTimeField = value;
            }
        }
        
        /// <summary>
        /// 挂单价格
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal EntrustPrice {
            get {
                return this.EntrustPriceField;
            }
            set {
                this.EntrustPriceField = value;
            }
        }
        
        /// <summary>
        /// 挂单数量
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal EntrustQuantity {
            get {
                return this.EntrustQuantityField;
            }
            set {
                this.EntrustQuantityField = value;
            }
        }
        
        /// <summary>
        /// 投资品种编码
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsCode {
            get {
                return this.GoodsCodeField;
            }
            set {
                this.GoodsCodeField = value;
            }
        }
        
        /// <summary>
        /// 投资品种编号，由客户端传过来
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsID {
            get {
                return this.GoodsIDField;
            }
            set {
                this.GoodsIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IssueSubType {
            get {
                return this.IssueSubTypeField;
            }
            set {
                this.IssueSubTypeField = value;
            }
        }
        
        /// <summary>
        /// 市场编号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketID {
            get {
                return this.MarketIDField;
            }
            set {
                this.MarketIDField = value;
            }
        }
        
        /// <summary>
        /// 会员编号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MemberCode {
            get {
                return this.MemberCodeField;
            }
            set {
                this.MemberCodeField = value;
            }
        }
        
        /// <summary>
        /// 操作员
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OperatorCode {
            get {
                return this.OperatorCodeField;
            }
            set {
                this.OperatorCodeField = value;
            }
        }
        
        /// <summary>
        /// 订单执行的方式，是立即执行还是挂起
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.OrderMode OrderMode {
            get {
                return this.OrderModeField;
            }
            set {
                this.OrderModeField = value;
            }
        }
        
        /// <summary>
        /// 交易指令
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum OrderType {
            get {
                return this.OrderTypeField;
            }
            set {
                this.OrderTypeField = value;
            }
        }

        /// <summary>
        /// 允许重开标志
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReOpenFlag {
            get {
                return this.ReOpenFlagField;
            }
            set {
                this.ReOpenFlagField = value;
            }
        }

        /// <summary>
        /// 允许重开数量
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ReOpenQty {
            get {
                return this.ReOpenQtyField;
            }
            set {
                this.ReOpenQtyField = value;
            }
        }
        
        /// <summary>
        /// 平仓的订单号，如果是平单时，这个必须输入
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RelationTicket {
            get {
                return this.RelationTicketField;
            }
            set {
                this.RelationTicketField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SecEntrustID {
            get {
                return this.SecEntrustIDField;
            }
            set {
                this.SecEntrustIDField = value;
            }
        }
        
        /// <summary>
        /// 止损价
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SlPrice {
            get {
                return this.SlPriceField;
            }
            set {
                this.SlPriceField = value;
            }
        }
        
        /// <summary>
        /// 止盈价
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SpPrice {
            get {
                return this.SpPriceField;
            }
            set {
                this.SpPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialAccount {
            get {
                return this.SpecialAccountField;
            }
            set {
                this.SpecialAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SpoType {
            get {
                return this.SpoTypeField;
            }
            set {
                this.SpoTypeField = value;
            }
        }
        
        /// <summary>
        /// 时间成交-开始时间
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
        
        /// <summary>
        /// 交易方案
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.Strategy Strategy {
            get {
                return this.StrategyField;
            }
            set {
                this.StrategyField = value;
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
        
        /// <summary>
        /// 转帐账号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransToAccount {
            get {
                return this.TransToAccountField;
            }
            set {
                this.TransToAccountField = value;
            }
        }
        
        /// <summary>
        /// 有效截止日期
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ValidTime {
            get {
                return this.ValidTimeField;
            }
            set {
                this.ValidTimeField = value;
            }
        }
        
        /// <summary>
        /// 挂单有效类型
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.ValidTypeEnum ValidType {
            get {
                return this.ValidTypeField;
            }
            set {
                this.ValidTypeField = value;
            }
        }
    }
}
