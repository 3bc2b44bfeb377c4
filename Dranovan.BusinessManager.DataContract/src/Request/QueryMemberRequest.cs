using System.Runtime.Serialization;
namespace Dranovan.BusinessManager.DataContract.Request
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryMemberRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Req" +
        "uest")]
    public class QueryMemberRequest : RequestBase {
        
        private int ExchIdField;
        
        private int ExchIdFlagField;
        
        private string MemberCodeField;
        
        private int MemberCodeFlagField;
        
        private int MemberIDField;
        
        private int MemberIDFlagField;
        
        private string MemberNameField;
        
        private int MemberNameFlagField;
        
        private int MemberTypeField;
        
        private int MemberTypeFlagField;
        
        private RequestPageInfo PageInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExchId {
            get {
                return this.ExchIdField;
            }
            set {
                this.ExchIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExchIdFlag {
            get {
                return this.ExchIdFlagField;
            }
            set {
                this.ExchIdFlagField = value;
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
        public int MemberID {
            get {
                return this.MemberIDField;
            }
            set {
                this.MemberIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemberIDFlag {
            get {
                return this.MemberIDFlagField;
            }
            set {
                this.MemberIDFlagField = value;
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
        public int MemberNameFlag {
            get {
                return this.MemberNameFlagField;
            }
            set {
                this.MemberNameFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemberType {
            get {
                return this.MemberTypeField;
            }
            set {
                this.MemberTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemberTypeFlag {
            get {
                return this.MemberTypeFlagField;
            }
            set {
                this.MemberTypeFlagField = value;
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
    }
}
