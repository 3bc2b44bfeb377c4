using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Dranovan.BusinessManager.DataContract;
using Dranovan.BusinessManager.DataContract.Enum;

namespace Dranovan.BusinessManager.DataContract.Request
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InvestorRptRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request" +
        "")]
    public class InvestorRptRequest : RequestBase {
        
        private System.DateTime EndDateField;
        
        private int EndDateFlagField;
        
        private string OperatorCodeField;
        
        private int OperatorCodeFlagField;
        
        private RequestPageInfo PageInfoField;
        
        private string ReportTypeField;
        
        private int ReportTypeFlagField;
        
        private System.DateTime StartDateField;
        
        private Dranovan.BusinessManager.DataContract.Enum.ReportTimeType TimeTypeField;
        
        private string TradeCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDate {
            get {
                return this.EndDateField;
            }
            set {
                this.EndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EndDateFlag {
            get {
                return this.EndDateFlagField;
            }
            set {
                this.EndDateFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OperatorCode {
            get {
                return this.OperatorCodeField;
            }
            set {
                this.OperatorCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OperatorCodeFlag {
            get {
                return this.OperatorCodeFlagField;
            }
            set {
                this.OperatorCodeFlagField = value;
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
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.ReportTimeType TimeType {
            get {
                return this.TimeTypeField;
            }
            set {
                this.TimeTypeField = value;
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
