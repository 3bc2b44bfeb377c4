using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract.Client
{
    /// <summary>
    /// 合约链路: the links of one exchange within a module type.
    /// </summary>
    [DataContract]
    public class ContractLink
    {
        [DataMember]
        public string ExchangeId { get; set; }

        [DataMember]
        public List<Link> Links { get; set; }
    }
}
