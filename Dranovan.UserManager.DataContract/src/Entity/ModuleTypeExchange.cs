/*
 * Pairs one ModuleType with the exchanges listed for it; ContractExchange holds a list of these
 * per contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract.Entity
{
    [DataContract]
    public class ModuleTypeExchange
    {
        [DataMember]
        public ModuleType ModuleTypeModel { get; set; }

        [DataMember]
        public List<Exchange> Exchanges { get; set; }
    }
}
