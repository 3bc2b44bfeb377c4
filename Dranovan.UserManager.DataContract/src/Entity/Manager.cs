/*
 * Account record for a manager: account and password, management type, a parent id, creator and
 * operator, plus the code and name of the contract it belongs to.
 */
using System;
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract.Entity
{
    [DataContract]
    public class Manager
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Site { get; set; }

        [DataMember]
        public Int16 IsValid { get; set; }

        [DataMember]
        public DateTime Cdate { get; set; }

        [DataMember]
        public DateTime? Mdate { get; set; }

        [DataMember]
        public string Creator { get; set; }

        [DataMember]
        public string Operator { get; set; }

        /// <summary>
        /// Stored as Int16 here, while ManagerInfo types ManageType as ManageType, so copying
        /// between them needs a conversion.
        /// </summary>
        [DataMember]
        public Int16 ManageType { get; set; }

        /// <summary>
        /// Plain int, so it reads as zero when no value was sent.
        /// </summary>
        [DataMember]
        public int ParentId { get; set; }

        [DataMember]
        public string Account { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string OperatorName { get; set; }

        [DataMember]
        public string ContractCode { get; set; }

        [DataMember]
        public string ContractName { get; set; }
    }
}
