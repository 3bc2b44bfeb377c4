/*
 * Customer master record as sent across the service boundary: identity and audit members shared
 * with the other entities, then codes, credential and contact details. Only the [DataMember]
 * properties are serialized, and with no explicit Order, DataContractSerializer writes them in
 * alphabetical order of their names, not in the order shown. The class does no validation, so
 * every string may be null or empty and the email and phone members accept any text.
 */
using System.Runtime.Serialization;
using System;

namespace Dranovan.UserManager.DataContract.Entity
{
    /// <summary>
    /// 客户实体类
    /// </summary>
    [DataContract]
    public class Customer
    {
        #region 字段
        /// <summary>
        /// Defaults to 0 until assigned, and nothing here makes Id or CustomerCode unique.
        /// </summary>
        private int _id;
        private string _site;
        /// <summary>
        /// Starts at 0 because the constructor sets nothing, and the setter accepts any short
        /// value.
        /// </summary>
        private short _isvalid;
        /// <summary>
        /// An unset creation date reads as DateTime.MinValue, while Mdate stays null until a value
        /// is assigned.
        /// </summary>
        private DateTime _cdate;
        private DateTime? _mdate;
        private string _customercode;
        private string _customername;
        /// <summary>
        /// When unset, this holds the enum's zero value whether or not a named member has that
        /// value, and the setter also accepts a number cast to the enum that no member defines.
        /// </summary>
        private CredentialTypeEnum _credentialtype;
        /// <summary>
        /// The credential number is stored as a string, which keeps leading zeros and letters, and
        /// its format is not checked against CredentialType.
        /// </summary>
        private string _credential;
        private string _company;
        private string _address;
        private string _email;
        private string _fax;
        /// <summary>
        /// Tel, Mobile and Fax are free-text strings, and nothing normalises separators or prefixes
        /// before they are stored.
        /// </summary>
        private string _tel;
        private string _mobile;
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
        /// 证件类型
        /// </summary>
        [DataMember]
        public CredentialTypeEnum CredentialType
        {
            get { return _credentialtype; }
            set { _credentialtype = value; }
        }

        /// <summary>
        /// 证件号码
        /// </summary>
        [DataMember]
        public string Credential
        {
            get { return _credential; }
            set { _credential = value; }
        }

        /// <summary>
        /// 公司
        /// </summary>
        [DataMember]
        public string Company
        {
            get { return _company; }
            set { _company = value; }
        }

        /// <summary>
        /// 地址
        /// </summary>
        [DataMember]
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// 联系邮箱
        /// </summary>
        [DataMember]
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        /// <summary>
        /// 传真
        /// </summary>
        [DataMember]
        public string Fax
        {
            get { return _fax; }
            set { _fax = value; }
        }

        /// <summary>
        /// 固定电话
        /// </summary>
        [DataMember]
        public string Tel
        {
            get { return _tel; }
            set { _tel = value; }
        }

        /// <summary>
        /// 手机号码
        /// </summary>
        [DataMember]
        public string Mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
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

        /// <summary>
        /// The constructor leaves all fields at their defaults: strings null, numbers 0, Cdate at
        /// DateTime.MinValue and Mdate null.
        /// </summary>
        public Customer() { }
    }
}
