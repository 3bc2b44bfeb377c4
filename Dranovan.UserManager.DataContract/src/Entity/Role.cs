/*
 * Holds one role record as a WCF data contract: integer key, Site, validity flag, creation and
 * update times, role code and name, a contract code and name, and a remark. It uses the same
 * field-and-property layout as the other entity records, with every property marked DataMember so
 * that its name is the serialized member name.
 */
using System;
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract.Entity
{
    /// <summary>
	/// 角色
    /// </summary>
    [DataContract]
    public class Role
    {
		private int id;

        /// <summary>
        /// 角色表关键key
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
		/// IsValid is a short that reads 0 when unset and accepts any short value; nothing here
		/// maps it to true or false.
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

		private string roleCode;

        /// <summary>
        /// 角色编号
        /// </summary>
        [DataMember]
        public string RoleCode 
        { 
			get { return roleCode; }
			set { roleCode = value; }
		}

		private string roleName;

        /// <summary>
        /// 角色名称
        /// </summary>
        [DataMember]
        public string RoleName 
        { 
			get { return roleName; }
			set { roleName = value; }
		}

		/// <summary>
		/// ContractCode and ContractName are independent strings, so a role sent with a code but no
		/// name, or a name but no code, is not rejected here. AuthenticationRequest and
		/// OperatorInfo each carry a ContractCode string with the same name.
		/// </summary>
		private string contractCode;

        /// <summary>
        /// 合约交易所
        /// </summary>
        [DataMember]
        public string ContractCode 
        { 
			get { return contractCode; }
			set { contractCode = value; }
		}

		private string contractName;

        /// <summary>
        /// 合约交易所名称
        /// </summary>
        [DataMember]
        public string ContractName 
        { 
			get { return contractName; }
			set { contractName = value; }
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
