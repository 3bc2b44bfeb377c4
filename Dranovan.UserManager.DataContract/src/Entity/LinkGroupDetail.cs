/*
 * Contract tying a link, given by code, name and endpoint address, to a link group given by code
 * and name, with site, validity flag and creation and modification times.
 */
using System;
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract.Entity
{
    [DataContract]
    public class LinkGroupDetail
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Site { get; set; }

        [DataMember]
        public Int16 IsValid { get; set; }

        [DataMember]
        public DateTime Cdate { get; set; }

        /// <summary>
        /// Nullable, unlike Cdate, so a record that was never modified can carry no value.
        /// </summary>
        [DataMember]
        public DateTime? Mdate { get; set; }

        [DataMember]
        public string LinkCode { get; set; }

        [DataMember]
        public string EndpointAddress { get; set; }

        [DataMember]
        public string LinkName { get; set; }

        [DataMember]
        public string LinkGroupCode { get; set; }

        [DataMember]
        public string LinkGroupName { get; set; }
    }
}
