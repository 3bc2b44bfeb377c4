/*
 * Holds one module type record as a WCF data contract: key, Site, validity flag, a system-defined
 * marker, creation and update times, the type code and name, and the service link type. Next to
 * the record fields that the other entities also have, it carries two enum members, IsSystem and
 * ServerLinkType.
 */
using System;
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract.Entity
{
    /// <summary>
	/// 模块类型
    /// </summary>
    [DataContract]
    public class ModuleType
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
        /// IsSystem and ServerLinkType are enums, so each reads as the value 0 when unset or absent
        /// from incoming data.
        /// </summary>
        private IsSystemEnum isSystem;
        /// <summary>
        /// 是否系统预定义
        /// </summary>
        [DataMember]
        public IsSystemEnum IsSystem
		{ 
			get { return isSystem; }
			set { isSystem = value; }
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
		/// Mdate is nullable, so a record that was never updated can send null, while Cdate always
		/// carries a value, DateTime.MinValue if unset.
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

		private string moduleTypeCode;

        /// <summary>
        /// 模块类型编码
        /// </summary>
        [DataMember]
        public string ModuleTypeCode 
        { 
			get { return moduleTypeCode; }
			set { moduleTypeCode = value; }
		}

		private string name;

        /// <summary>
        /// 模块类型名称
        /// </summary>
        [DataMember]
        public string Name 
        { 
			get { return name; }
			set { name = value; }
		}

        private ServerLinkTypeEnum serverLinkType;
        /// <summary>
        /// 服务链路类型
        /// </summary>
        [DataMember]
        public ServerLinkTypeEnum ServerLinkType
        {
            get { return serverLinkType; }
            set { serverLinkType = value; }
        }
    }
}
