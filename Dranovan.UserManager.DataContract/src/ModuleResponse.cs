/*
 * Carries module type and module records in one WCF message, extending CustomException.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dranovan.UserManager.DataContract.Entity;

namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// 模块查询返回
    /// </summary>
    [DataContract]
    public class ModuleResponse : CustomException
    {
        private List<ModuleType> moduleTypes;

        /// <summary>
        /// 交易模式类型信息
        /// </summary>
        [DataMember]
        public List<ModuleType> ModuleTypes
        {
            get { return moduleTypes; }
            set { moduleTypes = value; }
        }

        /// <summary>
        /// Module and ModuleType resolve through the Entity using, so this holds full Entity.Module
        /// records with ids and dates rather than Client.Module; both lists are null unless set.
        /// </summary>
        private List<Module> modules;
        /// <summary>
        /// 多个交易模块信息
        /// </summary>
        [DataMember]
        public List<Module> Modules
        {
            get { return modules; }
            set { modules = value; }
        }
    }
}
