/*
 * Describes one service interface: an endpoint address and an interface code and name, tied to a
 * contract and a customer by code, with their names copied alongside. Every member is a plain
 * stored value serialized through the [DataMember] properties. The empty constructor leaves every
 * field at its default, so a new Link has null strings, Id 0, IsValid 0 and a Cdate of
 * DateTime.MinValue.
 */
using System.Runtime.Serialization;
using System;

namespace Dranovan.UserManager.DataContract.Entity
{
    /// <summary>
    /// 接口实体
    /// </summary>
    [DataContract]
    public class Link
    {
        #region 字段
        private int _id;
        private string _site;
        private short _isvalid;
        private DateTime _cdate;
        /// <summary>
        /// Mdate is null until set, while Cdate, being non-nullable, reads as DateTime.MinValue
        /// when unset.
        /// </summary>
        private DateTime? _mdate;
        /// <summary>
        /// The endpoint address is kept as an unparsed string, and nothing here checks that it is a
        /// well-formed URI, so any parse error surfaces only where a consumer uses it.
        /// </summary>
        private string _endpointaddress;
        /// <summary>
        /// Unlike ContractLink, this type carries no interface group or exchange members.
        /// </summary>
        private string _linkcode;
        private string _linkname;
        private string _contractcode;
        private string _contractname;
        /// <summary>
        /// The customer code and name are stored as given, with no reference to a Customer
        /// instance, so a later change to that customer's name is not reflected here.
        /// </summary>
        private string _customercode;
        private string _customername;
        /// <summary>
        /// Free text that may be null.
        /// </summary>
        private string _remark;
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
        /// 终端点地址
        /// </summary>
        [DataMember]
        public string EndpointAddress
        {
            get { return _endpointaddress; }
            set { _endpointaddress = value; }
        }

        /// <summary>
        /// 接口代码
        /// </summary>
        [DataMember]
        public string LinkCode
        {
            get { return _linkcode; }
            set { _linkcode = value; }
        }

        /// <summary>
        /// 接口名称
        /// </summary>
        [DataMember]
        public string LinkName
        {
            get { return _linkname; }
            set { _linkname = value; }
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
        /// 客户代码
        /// </summary>
        [DataMember]
        public string CustomerCode
        {
            get { return _customercode; }
            set { _customercode = value; }
        }



        /// <summary>
        /// 客户名称
        /// </summary>
        [DataMember]
        public string CustomerName
        {
            get { return _customername; }
            set { _customername = value; }
        }


        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        #endregion

        public Link() { }
    }
}
