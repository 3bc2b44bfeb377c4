/*
 * Holds one trading module record as a WCF data contract: its integer key, the Site value, a
 * validity flag, creation and update times, its module type code and name, its own name and code,
 * big and small type codes with names, the product code and name, and a remark. Each value lives
 * in a private field behind a DataMember property, so the property names are the serialized names
 * and renaming one changes what goes on the wire.
 */
using System;
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract.Entity
{
    /// <summary>
	/// 模块
    /// </summary>
    [DataContract]
    public class Module
    {
		/// <summary>
		/// Id is a plain int that reads 0 until set, so a new record and a record whose key is 0
		/// look the same.
		/// </summary>
		private int id;

        /// <summary>
        /// 交易模块唯一键
        /// </summary>
        [DataMember]
        public int Id 
        { 
			get { return id; }
			set { id = value; }
		}

		private string site;

        /// <summary>
        /// 权限字段
        /// </summary>
        [DataMember]
        public string Site 
        { 
			get { return site; }
			set { site = value; }
		}

		/// <summary>
		/// IsValid is a short rather than a bool, so it can hold any value in the short range; no
		/// particular value is given a meaning here.
		/// </summary>
		private short isValid;

        /// <summary>
        /// 是否有效
        /// </summary>
        [DataMember]
        public short IsValid 
        { 
			get { return isValid; }
			set { isValid = value; }
		}

		/// <summary>
		/// Cdate is a non-nullable DateTime and reads DateTime.MinValue when never set, while Mdate
		/// is nullable and stays null, so only the update time can show that it is absent.
		/// </summary>
		private DateTime cdate;

        /// <summary>
        /// 创建时间
        /// </summary>
        [DataMember]
        public DateTime Cdate 
        { 
			get { return cdate; }
			set { cdate = value; }
		}

		private DateTime? mdate;

        /// <summary>
        /// 更新时间
        /// </summary>
        [DataMember]
        public DateTime? Mdate 
        { 
			get { return mdate; }
			set { mdate = value; }
		}

		/// <summary>
		/// The module type is held as a code plus a copied name rather than as a ModuleType object,
		/// so nothing here keeps the two in step with the ModuleType record.
		/// </summary>
		private string moduleTypeCode;

        /// <summary>
        /// 交易模块类型
        /// </summary>
        [DataMember]
        public string ModuleTypeCode 
        { 
			get { return moduleTypeCode; }
			set { moduleTypeCode = value; }
		}

		private string moduleTypeName;

        /// <summary>
        /// 交易模块类型名称
        /// </summary>
        [DataMember]
        public string ModuleTypeName 
        { 
			get { return moduleTypeName; }
			set { moduleTypeName = value; }
		}

		private string moduleName;

        /// <summary>
        /// 交易模块名称
        /// </summary>
        [DataMember]
        public string ModuleName 
        { 
			get { return moduleName; }
			set { moduleName = value; }
		}

		private string moduleCode;

        /// <summary>
        /// 交易模块code
        /// </summary>
        [DataMember]
        public string ModuleCode 
        { 
			get { return moduleCode; }
			set { moduleCode = value; }
		}

		private string bigType;

        /// <summary>
        /// 币种
        /// </summary>
        [DataMember]
        public string BigType 
        { 
			get { return bigType; }
			set { bigType = value; }
		}

		private string bigTypeName;

        /// <summary>
        /// 币种名称
        /// </summary>
        [DataMember]
        public string BigTypeName 
        { 
			get { return bigTypeName; }
			set { bigTypeName = value; }
		}

		private string smallType;

        /// <summary>
        /// 小类
        /// </summary>
        [DataMember]
        public string SmallType 
        { 
			get { return smallType; }
			set { smallType = value; }
		}

		private string smallTypeName;

        /// <summary>
        /// 小类名
        /// </summary>
        [DataMember]
        public string SmallTypeName 
        { 
			get { return smallTypeName; }
			set { smallTypeName = value; }
		}

		private string productCode;

        /// <summary>
        /// 产品code
        /// </summary>
        [DataMember]
        public string ProductCode 
        { 
			get { return productCode; }
			set { productCode = value; }
		}

		private string productName;

        /// <summary>
        /// 产品名
        /// </summary>
        [DataMember]
        public string ProductName 
        { 
			get { return productName; }
			set { productName = value; }
		}

		private string remark;

        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string Remark 
        { 
			get { return remark; }
			set { remark = value; }
		}
    }
}
