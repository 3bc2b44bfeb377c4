/*
 * Carries service link data in one WCF message: plain links, link groups, group members, contract
 * links and a single ContractExchange, on top of whatever its CustomException base carries. The
 * fields are all declared at the top and each is exposed through a DataMember property, so any
 * part the service does not fill stays null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dranovan.UserManager.DataContract.Entity;

namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// 服务链路返回
    /// </summary>
    [DataContract]
    public class LinkResponse : CustomException
    {
        private List<Link> links;
        private List<LinkGroup> linkGroups;
        private List<LinkGroupDetail> linkGroupDetails;
        /// <summary>
        /// The contractLinks list is exposed as the singular property ContractLink, and that
        /// property name is the serialized member name, so callers must use it as spelled.
        /// </summary>
        private List<ContractLink> contractLinks;
        private ContractExchange contractExchange;

        /// <summary>
        /// 多个服务链路节点信息
        /// </summary>
        [DataMember]
        public List<Link> Links
        {
            get { return links; }
            set { links = value; }
        }

        /// <summary>
        /// 多个服务链路组信息
        /// </summary>
        [DataMember]
        public List<LinkGroup> LinkGroups
        {
            get { return linkGroups; }
            set { linkGroups = value; }
        }

        /// <summary>
        /// 多个组成员信息
        /// </summary>
        [DataMember]
        public List<LinkGroupDetail> LinkGroupDetails
        {
            get { return linkGroupDetails; }
            set { linkGroupDetails = value; }
        }

        /// <summary>
        /// 合约服务链路节点信息
        /// </summary>
        [DataMember]
        public List<ContractLink> ContractLink
        {
            get { return contractLinks; }
            set { contractLinks = value; }
        }

        /// <summary>
        /// 合约交易所参数
        /// </summary>
        [DataMember]
        public ContractExchange ContractExchange
        {
            get { return contractExchange; }
            set { contractExchange = value; }
        }
    }
}
