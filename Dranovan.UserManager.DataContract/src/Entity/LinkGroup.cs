/*
 * Names an interface group within a contract: a group code and name next to the contract's code
 * and name, plus the identity and audit members shared with the other entities. Values are
 * serialized through the [DataMember] properties only. Nothing here enforces that a group code is
 * unique or that the contract code exists.
 */
using System.Runtime.Serialization;
using System;

namespace Dranovan.UserManager.DataContract.Entity
{
    /// <summary>
    /// 接口组实体
    /// </summary>
    [DataContract]
    public class LinkGroup
    {
        #region 字段
        private int _id;
        private string _site;
        /// <summary>
        /// Holds 0 on a new instance, and the setter does no range check.
        /// </summary>
        private short _isvalid;
        private DateTime _cdate;
        private DateTime? _mdate;
        /// <summary>
        /// ContractLink and QueryLinkRequest expose a member with the same name, LinkGroupCode, so
        /// the serialized element name matches across the three types.
        /// </summary>
        private string _linkgroupcode;
        private string _contractcode;
        private string _contractname;
        private string _linkgroupname;
        #endregion

        #region 成员

        /// <summary>
        /// 编号
        /// </summary>
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 所属系统业务点
        /// </summary>
        [DataMember]
        public string Site
        {
            get { return _site; }
            set { _site = value; }
        }

        /// <summary>
        /// 记录有效标志（1：有效，0无效，缺省为1）
        /// </summary>
        [DataMember]
        public short IsValid
        {
            get { return _isvalid; }
            set { _isvalid = value; }
        }

        /// <summary>
        /// 创建日期
        /// </summary>
        [DataMember]
        public DateTime Cdate
        {
            get { return _cdate; }
            set { _cdate = value; }
        }

        /// <summary>
        /// 修改日期
        /// </summary>
        [DataMember]
        public DateTime? Mdate
        {
            get { return _mdate; }
            set { _mdate = value; }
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
        /// 合约代码
        /// </summary>
        [DataMember]
        public string ContractCode
        {
            get { return _contractcode; }
            set { _contractcode = value; }
        }

        /// <summary>
        /// 合约名称
        /// </summary>
        [DataMember]
        public string ContractName
        {
            get { return _contractname; }
            set { _contractname = value; }
        }

        /// <summary>
        /// 接口组名称
        /// </summary>
        [DataMember]
        public string LinkGroupName
        {
            get { return _linkgroupname; }
            set { _linkgroupname = value; }
        }
        #endregion

        /// <summary>
        /// The fields keep their defaults; deserialization does not call this constructor, so
        /// defaults placed here would reach only instances built in code.
        /// </summary>
        public LinkGroup() { } 
    }
}
