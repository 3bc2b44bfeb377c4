using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// These are plain settable values with no checks: the PageIndex base, RecordPerPage limits and
    /// an empty SortField are left to the code that reads them.
    /// </summary>
    [DataContract]
    public class RequestPage
    {
        /// <summary>
        /// 请求第几页
        /// </summary>
        [DataMember]
        public int PageIndex { get; set; }

        /// <summary>
        /// 每页记录数
        /// </summary>
        [DataMember]
        public int RecordPerPage { get; set; }

        /// <summary>
        /// 排序字段
        /// </summary>
        [DataMember]
        public string SortField { get; set; }

        /// <summary>
        /// 排序方向，True：ASC，False：DESC
        /// </summary>
        [DataMember]
        public bool SortOrder { get; set; }

        /// <summary>
        /// 响应时，是否返回总记录数
        /// </summary>
        [DataMember]
        public bool NeedTotalCount { get; set; }
    }
}
