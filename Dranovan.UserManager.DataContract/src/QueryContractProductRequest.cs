/*
 * Requests contract product data: an enum selects what to query and a RequestPage carries paging,
 * in addition to whatever RequestBase holds.
 */
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// 合约产品查询请求类
    /// </summary>
    [DataContract]
    public class QueryContractProductRequest : RequestBase
    {
        #region 字段
        private ContractProductEnum _contractproductenum;
        /// <summary>
        /// The paging member is serialized as Page here, whereas QueryLinkRequest sends the same
        /// type as PageInfo; it stays null unless the caller sets it.
        /// </summary>
        private RequestPage _page;
        #endregion

        #region 成员

        /// <summary>
        /// 合约产品查询
        /// </summary>
        [DataMember]
        public ContractProductEnum ContractProductEnum
        {
            get { return _contractproductenum; }
            set { _contractproductenum = value; }
        }

        /// <summary>
        /// 分页信息
        /// </summary>
        [DataMember]
        public RequestPage Page
        {
            get { return _page; }
            set { _page = value; }
        }
        #endregion

        public QueryContractProductRequest() { }
    }
}
