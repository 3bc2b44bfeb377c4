/*
 * Holds one product record as a WCF data contract: integer key, Site, validity flag, creation and
 * update times, product code and name, and a remark, each a private field exposed through a
 * DataMember property.
 */
using System;
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract.Entity
{
    /// <summary>
	/// 产品
    /// </summary>
    [DataContract]
    public class Product
    {
		private int id;

        /// <summary>
        /// 唯一键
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
		/// IsValid is a short, not a bool, and reads 0 when unset; no value is checked here.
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

		/// <summary>
		/// Mdate is nullable while Cdate is not, so only the update time can be absent; an unset
		/// Cdate reads DateTime.MinValue.
		/// </summary>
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
		/// Entity.Module carries its own ProductCode and ProductName strings rather than a Product
		/// reference, so the two records relate only through equal code values.
		/// </summary>
		private string productCode;

        /// <summary>
        /// 产品编码
        /// </summary>
        [DataMember]
        public string ProductCode 
        { 
			get { return productCode; }
			set { productCode = value; }
		}

		private string productName;

        /// <summary>
        /// 产品名称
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
