/*
 * Requests interface records: LinkEnum selects the kind of query, the group and module type codes
 * narrow it, and a RequestPage carries paging, in addition to whatever RequestBase holds.
 */
using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// 查询接口请求类
    /// </summary>
    [DataContract]
    public class QueryLinkRequest : RequestBase
    {
        #region 字段
        private LinkEnum _linkenum;
        /// <summary>
        /// The filter codes are plain strings, null unless set, and nothing here ties them to the
        /// LinkEnum value.
        /// </summary>
        private string _linkgroupcode;
        private string _moduletypecode;
        /// <summary>
        /// Stored in _page but exposed and serialized as PageInfo, so clients must send a PageInfo
        /// element; the value stays null when none is given.
        /// </summary>
        private RequestPage _page;
        #endregion

        #region 成员

        /// <summary>
        /// 接口查询
        /// </summary>
        [DataMember]
        public LinkEnum LinkEnum
        {
            get { return _linkenum; }
            set { _linkenum = value; }
        }

        /// <summary>
        /// 接口组代码
        /// </summary>
        [DataMember]
        public string LinkGroupCode
        {
            get { return _linkgroupcode; }
            set { _linkgroupcode = value; }
        }

        /// <summary>
        /// 模块/功能类型代码
        /// </summary>
        [DataMember]
        public string ModuleTypeCode
        {
            get { return _moduletypecode; }
            set { _moduletypecode = value; }
        }


        /// <summary>
        /// 分页信息
        /// </summary>
        [DataMember]
        public RequestPage PageInfo
        {
            get { return _page; }
            set { _page = value; }
        }
        #endregion

        public QueryLinkRequest() { }
    }
}
