/*
 * Groups client modules under one module type for sending over WCF: the type as an enum value, its
 * display name, and the lists of Module and ContractLink entries that go with it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract.Client
{
    /// <summary>
    /// 模块类型
    /// </summary>
    [DataContract]
    public class ModuleTypeInfo
    {
        private ModuleTypeEnum moduleType;
        /// <summary>
        /// 模块类型
        /// </summary>
        [DataMember]
        public ModuleTypeEnum ModuleType
        {
            get { return moduleType; }
            set { moduleType = value; }
        }

        private string name;
        /// <summary>
        /// 模块名称
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 模块列表
        /// </summary>
        [DataMember]
        public List<Module> Modules
        {
            get { return modules; }
            set { modules = value; }
        }
        /// <summary>
        /// Module here resolves to Client.Module from this same namespace. Both lists stay null
        /// until they are assigned or deserialized, so readers should test for null before
        /// iterating.
        /// </summary>
        private List<Module> modules;

        /// <summary>
        /// 链路列表
        /// </summary>
        [DataMember]
        public List<ContractLink> ContractLinks
        {
            get { return contractLinks; }
            set { contractLinks = value; }
        }
        private List<ContractLink> contractLinks;
    }
}
