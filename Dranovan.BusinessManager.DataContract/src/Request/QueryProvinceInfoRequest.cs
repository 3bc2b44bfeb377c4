using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dranovan.BusinessManager.DataContract.Request
{
    /// <summary>
    /// 查询省市信息请求
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0"), DebuggerStepThrough()]
    [DataContract(Name = "QueryProvinceInfoRequest", Namespace = "http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Request")]
    public class QueryProvinceInfoRequest : RequestBase
    {

        private RequestPageInfo PageInfoField;

        private string ProvinceNameField;

        private int ProvinceNameFlagField;

        private string ProvinceidField;

        private int ProvinceidFlagField;

        private int flagField;

        private int flagFlagField;

        [DataMember()]
        public RequestPageInfo PageInfo
        {
            get
            {
                return this.PageInfoField;
            }
            set
            {
                this.PageInfoField = value;
            }
        }

        [DataMember()]
        public string ProvinceName
        {
            get
            {
                return this.ProvinceNameField;
            }
            set
            {
                this.ProvinceNameField = value;
            }
        }

        [DataMember()]
        public int ProvinceNameFlag
        {
            get
            {
                return this.ProvinceNameFlagField;
            }
            set
            {
                this.ProvinceNameFlagField = value;
            }
        }

        [DataMember()]
        public string Provinceid
        {
            get
            {
                return this.ProvinceidField;
            }
            set
            {
                this.ProvinceidField = value;
            }
        }

        [DataMember()]
        public int ProvinceidFlag
        {
            get
            {
                return this.ProvinceidFlagField;
            }
            set
            {
                this.ProvinceidFlagField = value;
            }
        }

        [DataMember()]
        public int flag
        {
            get
            {
                return this.flagField;
            }
            set
            {
                this.flagField = value;
            }
        }

        [DataMember()]
        public int flagFlag
        {
            get
            {
                return this.flagFlagField;
            }
            set
            {
                this.flagFlagField = value;
            }
        }
    }
}
