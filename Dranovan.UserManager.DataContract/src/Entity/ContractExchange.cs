/*
 * Groups a contract's code and name with its module-type/exchange pairings and its link groups,
 * nesting ModuleTypeExchange and LinkGroup contracts into one serialized graph.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract.Entity
{
    [DataContract]
    public class ContractExchange
    {
        [DataMember]
        public string ContractCode { get; set; }

        [DataMember]
        public string ContractName { get; set; }

        [DataMember]
        public List<ModuleTypeExchange> ModuleTypeExhanges { get; set; }

        [DataMember]
        public List<LinkGroup> LinkGroups { get; set; }
    }
}
