/*
 * Flat record that joins a contract, a module type, an interface group and an exchange, each held
 * as a code with its display name beside it, and serialized member by member through the
 * [DataMember] properties. No property checks or converts its input, and the empty constructor
 * leaves every field at its default, so the object holds exactly what the caller or the serializer
 * puts into it.
 */
using System.Runtime.Serialization;
using System;

namespace Dranovan.UserManager.DataContract.Entity
{
    /// <summary>
    /// 接口组成员（与合约接口视图相同）
    /// </summary>
    [DataContract]
    public class ContractLink
    {
        #region 字段
        /// <summary>
        /// The serialized element names come from the property names, not from these fields, so
        /// renaming a property changes the wire contract while renaming a field does not.
        /// </summary>
        private int _id;
        private string _site;
        /// <summary>
        /// A new instance holds 0 here, and the setter accepts any short value, so values other
        /// than 0 and 1 pass through unchecked.
        /// </summary>
        private short _isvalid;
        /// <summary>
        /// Not nullable, so an unset creation date reads as DateTime.MinValue, whereas the
        /// modification date below can be null when no value was given.
        /// </summary>
        private DateTime _cdate;
        private DateTime? _mdate;
        /// <summary>
        /// Each code field sits next to its name field, and nothing in this class ties the two
        /// together, so a code updated without its name leaves them out of step.
        /// </summary>
        private string _contractcode;
        private string _contractname;
        private string _moduletypecode;
        private string _moduletypename;
        private string _linkgroupcode;
        private string _linkgroupname;
        private string _exchangeid;
        private string _exchangename;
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
        /// 模块/功能类型代码
        /// </summary>
        [DataMember]
        public string ModuleTypeCode
        {
            get { return _moduletypecode; }
            set { _moduletypecode = value; }
        }

        /// <summary>
        /// 模块/功能类型名称
        /// </summary>
        [DataMember]
        public string ModuleTypeName
        {
            get { return _moduletypename; }
            set { _moduletypename = value; }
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
        /// 接口组名称
        /// </summary>
        [DataMember]
        public string LinkGroupName
        {
            get { return _linkgroupname; }
            set { _linkgroupname = value; }
        }

        /// <summary>
        /// 交易所/数据源代码
        /// </summary>
        [DataMember]
        public string ExchangeId
        {
            get { return _exchangeid; }
            set { _exchangeid = value; }
        }

        /// <summary>
        /// 交易所名称
        /// </summary>
        [DataMember]
        public string ExchangeName
        {
            get { return _exchangename; }
            set { _exchangename = value; }
        }
        #endregion

        public ContractLink() { }
    }
}
