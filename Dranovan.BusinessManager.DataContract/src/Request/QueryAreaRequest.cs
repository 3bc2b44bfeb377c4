using System.Runtime.Serialization;
namespace Dranovan.BusinessManager.DataContract.Request
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryAreaRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Req" +
        "uest")]
    public class QueryAreaRequest : RequestBase {
        
        private string AreaCodeField;
        
        private int AreaCodeFlagField;
        
        private string AreaNameField;
        
        private int AreaNameFlagField;
        
        private string MemberCodeField;
        
        private int MemberCodeFlagField;
        
        private RequestPageInfo PageInfoField;
        
        private int ParentAreaField;
        
        private int ParentAreaFlagField;
        
        private int QryIncParentAreaField;
        
        private int QryIncParentAreaFlagField;
        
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
        public string AreaName {
            get {
                return this.AreaNameField;
            }
            set {
                this.AreaNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AreaNameFlag {
            get {
                return this.AreaNameFlagField;
            }
            set {
                this.AreaNameFlagField = value;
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
        public int ParentArea {
            get {
                return this.ParentAreaField;
            }
            set {
                this.ParentAreaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParentAreaFlag {
            get {
                return this.ParentAreaFlagField;
            }
            set {
                this.ParentAreaFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int QryIncParentArea {
            get {
                return this.QryIncParentAreaField;
            }
            set {
                this.QryIncParentAreaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int QryIncParentAreaFlag {
            get {
                return this.QryIncParentAreaFlagField;
            }
            set {
                this.QryIncParentAreaFlagField = value;
            }
        }
    }
}
