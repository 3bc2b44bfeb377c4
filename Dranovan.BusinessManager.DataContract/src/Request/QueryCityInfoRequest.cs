using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dranovan.BusinessManager.DataContract.Request
{
    /// <summary>
    /// 查询省市信息请求码
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0"), DebuggerStepThrough()]
    [DataContract(Name = "QueryCityInfoRequest", Namespace = "http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Request")]
    public class QueryCityInfoRequest : RequestBase
    {

        private RequestPageInfo PageInfoField;

        private string ProvinceidField;

        private int ProvinceidFlagField;

        private string cityidField;

        private int cityidFlagField;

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
        public string cityid
        {
            get
            {
                return this.cityidField;
            }
            set
            {
                this.cityidField = value;
            }
        }

        [DataMember()]
        public int cityidFlag
        {
            get
            {
                return this.cityidFlagField;
            }
            set
            {
                this.cityidFlagField = value;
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
