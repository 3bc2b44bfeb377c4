/*
 * Grants one customer one product under one contract, stored as codes with copied names, along
 * with the licensing terms: a version range as strings, a licence count, an online cap, a version
 * type and a date window. Each member is a plain stored value. No property compares MinVer with
 * MaxVer, StartDate with EndDate, or MaxOnLine with Lisence, so any such rule must be applied by
 * the code that fills or reads the record. Only the [DataMember] properties are serialized, under
 * their property names.
 */
using System.Runtime.Serialization;
using System;

namespace Dranovan.UserManager.DataContract.Entity
{
    /// <summary>
    /// 客户产品实体类
    /// </summary>
    [DataContract]
    public class CustomerProduct
    {
        #region 字段
        private int _id;
        private string _site;
        /// <summary>
        /// IsValid starts at 0 on a new instance, and the setter takes any short value.
        /// </summary>
        private short _isvalid;
        private DateTime _cdate;
        private DateTime? _mdate;
        /// <summary>
        /// The contract appears as ContractCode plus a member serialized as Name, not ContractName
        /// as in the other entities, so clients must map this one by a different element name.
        /// </summary>
        private string _contractcode;
        private string _name;
        private string _customercode;
        private string _customername;
        private string _productcode;
        private string _productname;
        /// <summary>
        /// The version bounds are strings, and compared as strings "10.0" sorts before "9.0", so
        /// ordering them needs parsing first.
        /// </summary>
        private string _minver;
        private string _maxver;
        /// <summary>
        /// Both counts are int and default to 0, and neither setter rejects negative numbers.
        /// </summary>
        private int _lisence;
        private int _maxonline;
        private string _remark;
        /// <summary>
        /// When unset, the version type holds the enum's zero value, which a reader cannot tell
        /// apart from an explicit choice of that value.
        /// </summary>
        private VersionTypeEnum _versiontype;
        /// <summary>
        /// Neither date is nullable, so an open-ended window cannot be expressed as null; a fresh
        /// instance has StartDate and EndDate both equal to DateTime.MinValue.
        /// </summary>
        private DateTime _startdate;
        private DateTime _enddate;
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
        public string Name
        {
            get { return _name; }
            set { _name = value; }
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
        /// 产品代码
        /// </summary>
        [DataMember]
        public string ProductCode
        {
            get { return _productcode; }
            set { _productcode = value; }
        }

        /// <summary>
        /// 产品名称
        /// </summary>
        [DataMember]
        public string ProductName
        {
            get { return _productname; }
            set { _productname = value; }
        }

        /// <summary>
        /// 最小版本号
        /// </summary>
        [DataMember]
        public string MinVer
        {
            get { return _minver; }
            set { _minver = value; }
        }

        /// <summary>
        /// 最大版本号
        /// </summary>
        [DataMember]
        public string MaxVer
        {
            get { return _maxver; }
            set { _maxver = value; }
        }

        /// <summary>
        /// 授权数量
        /// </summary>
        [DataMember]
        public int Lisence
        {
            get { return _lisence; }
            set { _lisence = value; }
        }

        /// <summary>
        /// 最大在线数
        /// </summary>
        [DataMember]
        public int MaxOnLine
        {
            get { return _maxonline; }
            set { _maxonline = value; }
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

        /// <summary>
        /// 版本类型
        /// </summary>
        [DataMember]
        public VersionTypeEnum VersionType
        {
            get { return _versiontype; }
            set { _versiontype = value; }
        }

        /// <summary>
        /// 开始日期
        /// </summary>
        [DataMember]
        public DateTime StartDate
        {
            get { return _startdate; }
            set { _startdate = value; }
        }

        /// <summary>
        /// 结束日期
        /// </summary>
        [DataMember]
        public DateTime EndDate
        {
            get { return _enddate; }
            set { _enddate = value; }
        }
        #endregion

        /// <summary>
        /// The constructor is empty, so the fields keep their defaults; DataContractSerializer does
        /// not run constructors when it creates instances during deserialization, so defaults
        /// placed here would not affect received objects.
        /// </summary>
        public CustomerProduct() { }
    }
}
