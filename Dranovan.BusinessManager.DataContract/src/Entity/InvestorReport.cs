namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// 投资者报表数据类
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="InvestorReport", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.E" +
        "ntity")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class InvestorReport : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private Dranovan.BusinessManager.DataContract.Response.QueryAmountLogRptResponse AmountRptField;
        
        private Dranovan.BusinessManager.DataContract.Response.QueryHolderDetailRptResponse BidHolderRptField;
        
        private Dranovan.BusinessManager.DataContract.Response.QueryCloseDetailRptResponse CloseRptField;
        
        private Dranovan.BusinessManager.DataContract.Response.QueryDeliveryDetailRptResponse DeliveryRptField;
        
        private string EndDateField;
        
        private Dranovan.BusinessManager.DataContract.Response.QueryHolderDetailRptResponse HolderRptField;
        
        private Dranovan.BusinessManager.DataContract.Response.QueryOrderDetailLogRptResponse OrderLogRptField;
        
        private Dranovan.BusinessManager.DataContract.Response.QueryOrderDetailRptResponse OrderRptField;
        
        private string ReportTypeField;
        
        private string StartDateField;
        
        private Dranovan.BusinessManager.DataContract.Response.QueryTaaccountRptResponse TaaccountRptField;
        
        private string TradeCodeField;
        
        /// <summary>
        ///扩展数据
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// 账户信息
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Response.QueryAmountLogRptResponse AmountRpt {
            get {
                return this.AmountRptField;
            }
            set {
                this.AmountRptField = value;
            }
        }
        
        /// <summary>
        /// 委托持仓报告
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Response.QueryHolderDetailRptResponse BidHolderRpt {
            get {
                return this.BidHolderRptField;
            }
            set {
                this.BidHolderRptField = value;
            }
        }
        
        /// <summary>
        /// 平仓报告
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Response.QueryCloseDetailRptResponse CloseRpt {
            get {
                return this.CloseRptField;
            }
            set {
                this.CloseRptField = value;
            }
        }
        
        /// <summary>
        /// 交割报告
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Response.QueryDeliveryDetailRptResponse DeliveryRpt {
            get {
                return this.DeliveryRptField;
            }
            set {
                this.DeliveryRptField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndDate {
            get {
                return this.EndDateField;
            }
            set {
                this.EndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Response.QueryHolderDetailRptResponse HolderRpt {
            get {
                return this.HolderRptField;
            }
            set {
                this.HolderRptField = value;
            }
        }
        
        /// <summary>
        /// 委托记录报告
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Response.QueryOrderDetailLogRptResponse OrderLogRpt {
            get {
                return this.OrderLogRptField;
            }
            set {
                this.OrderLogRptField = value;
            }
        }
        
        /// <summary>
        /// 委托财务报告
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Response.QueryOrderDetailRptResponse OrderRpt {
            get {
                return this.OrderRptField;
            }
            set {
                this.OrderRptField = value;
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
        public string StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }
        
        /// <summary>
        /// 账户报告
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Response.QueryTaaccountRptResponse TaaccountRpt {
            get {
                return this.TaaccountRptField;
            }
            set {
                this.TaaccountRptField = value;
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
}
