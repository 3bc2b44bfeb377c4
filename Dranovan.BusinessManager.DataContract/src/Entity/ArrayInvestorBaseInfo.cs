#pragma warning disable 1591

namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArrayInvestorBaseInfo", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity" +
        "")]
    public partial class ArrayInvestorBaseInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private string AreaCodeField;
        
        private string AreaNameField;
        
        private string CustomerNameField;
        
        private string EndDateField;
        
        private string LoginCodeField;
        
        private string MemberCodeField;
        
        private string MemberNameField;
        
        private string StartDateField;

        /// <summary>
        /// 存储扩展数据的流对象
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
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
        public string AreaCode {
            get {
                return this.AreaCodeField;
            }
            set {
                this.AreaCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaName {
            get {
                return this.AreaNameField;
            }
            set {
                this.AreaNameField = value;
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
        public string EndDate {
            get {
                return this.EndDateField;
            }
            set {
                this.EndDateField = value;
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
        public string MemberCode {
            get {
                return this.MemberCodeField;
            }
            set {
                this.MemberCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MemberName {
            get {
                return this.MemberNameField;
            }
            set {
                this.MemberNameField = value;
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
    }
}

#pragma warning restore 1591
