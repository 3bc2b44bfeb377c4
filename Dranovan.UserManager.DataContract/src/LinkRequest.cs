/*
 * Request carrying link, link-group, group-detail and contract-link entities, with both single and
 * list forms for details and contract links, on top of the RequestBase codes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract
{
    [DataContract]
    public class LinkRequest : RequestBase
    {
        /// <summary>
        /// Entity.Link, not the Client.Link contract.
        /// </summary>
        [DataMember]
        public Entity.Link LinkModel { get; set; }

        [DataMember]
        public Entity.LinkGroup LinkGroupModel { get; set; }

        [DataMember]
        public Entity.LinkGroupDetail LinkGroupDetailModel { get; set; }

        [DataMember]
        public List<Entity.LinkGroupDetail> LinkGroupDetailsModel { get; set; }

        [DataMember]
        public Entity.ContractLink ContractLinkModel { get; set; }

        [DataMember]
        public List<Entity.ContractLink> ContractLinksModel { get; set; }
    }
}
