/*
 * Requests user-role data: UserRoleEnum selects the kind of query, and a role code and a user code
 * supply its arguments, in addition to whatever RequestBase holds, with no paging member.
 */
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// 查询用户角色请求类
    /// </summary>
    [DataContract]
    public class QueryUserRoleRequest:RequestBase
    {
        #region 字段
        /// <summary>
        /// An unset selector holds the enum's zero value, both codes are null until set, and
        /// nothing here requires either code for a given selector.
        /// </summary>
        private UserRoleEnum _userroleenum;
        private string _rolecode;
        private string _userinfocode;
        #endregion

        #region 成员

        /// <summary>
        /// 用户角色类型
        /// </summary>
        [DataMember]
        public UserRoleEnum UserRoleEnum
        {
            get { return _userroleenum; }
            set { _userroleenum = value; }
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

        /// <summary>
        /// 用户代码
        /// </summary>
        [DataMember]
        public string UserInfoCode
        {
            get { return _userinfocode; }
            set { _userinfocode = value; }
        }
        #endregion

        public QueryUserRoleRequest() { }
    }
}
