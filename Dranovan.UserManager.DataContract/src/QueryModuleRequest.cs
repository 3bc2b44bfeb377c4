/*
 * Requests module data: ModuleEnum selects the kind of query, and the module type, product and
 * role codes supply its arguments, in addition to whatever RequestBase holds. Unlike the contract
 * product and link requests, it has no paging member.
 */
using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// 查询功能请求类
    /// </summary>
    [DataContract]
    public class QueryModuleRequest : RequestBase
    {
        #region 字段
        /// <summary>
        /// When unset, the selector holds the enum's zero value and the three codes stay null; no
        /// member here checks which codes a given selector needs.
        /// </summary>
        private ModuleEnum _moduleenum;
        private string _moduletypecode;
        private string _productcode;
        private string _rolecode;
        #endregion

        #region 成员

        /// <summary>
        /// 菜单查询
        /// </summary>
        [DataMember]
        public ModuleEnum ModuleEnum
        {
            get { return _moduleenum; }
            set { _moduleenum = value; }
        }

        /// <summary>
        /// 模块类型
        /// </summary>
        [DataMember]
        public string ModuleTypeCode
        {
            get { return _moduletypecode; }
            set { _moduletypecode = value; }
        }

        /// <summary>
        /// 产品代码
        /// </summary>
        [DataMember]
        public string ProductCode
        {
            get { return _productcode; }
            set { _productcode = value; }
        }

        /// <summary>
        /// 角色代码
        /// </summary>
        [DataMember]
        public string RoleCode
        {
            get { return _rolecode; }
            set { _rolecode = value; }
        }
        #endregion

        public QueryModuleRequest() { }
    }
}
