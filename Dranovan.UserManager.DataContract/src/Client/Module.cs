/*
 * Describes a module for the client side: its name and code, a big and a small type each paired
 * with a display name, and a product code. It is a flat WCF data contract of strings with no
 * logic, and it is the Module that ModuleTypeInfo lists. A separate Entity.Module in another
 * namespace holds the fuller record with ids, flags and dates, so check which namespace is
 * imported before using the bare name Module.
 */
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract.Client
{
    /// <summary>
    /// 模块
    /// </summary>
    [DataContract]
    public class Module
    {
        private string moduleName;
        /// <summary>
        /// 模块名称
        /// </summary>
        [DataMember]
        public string ModuleName
        {
            get { return moduleName; }
            set { moduleName = value; }
        }

        private string moduleCode;
        /// <summary>
        /// 模块编码
        /// </summary>
        [DataMember]
        public string ModuleCode
        {
            get { return moduleCode; }
            set { moduleCode = value; }
        }

        private string bigType;
        /// <summary>
        /// 大类
        /// </summary>
        [DataMember]
        public string BigType
        {
            // BigType and BigTypeName are separate strings, so nothing keeps a name in step with
            // its code, and whoever fills the object has to set both; the same holds for SmallType
            // and SmallTypeName.
            get { return bigType; }
            set { bigType = value; }
        }

        private string bigTypeName;
        /// <summary>
        /// 大类名称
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
        /// 小类名称
        /// </summary>
        [DataMember]
        public string SmallTypeName
        {
            get { return smallTypeName; }
            set { smallTypeName = value; }
        }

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
    }
}
