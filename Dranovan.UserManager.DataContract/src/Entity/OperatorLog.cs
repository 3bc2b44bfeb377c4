/*
 * Log entry for one operator action: a Module code, an Action code, who acted, a remark and the
 * creation time, plus site and validity columns.
 */
using System;
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract.Entity
{
    [DataContract]
    public class OperatorLog
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Site { get; set; }

        [DataMember]
        public Int16 IsValid { get; set; }

        [DataMember]
        public Int16 Module { get; set; }

        /// <summary>
        /// Int, wider than the Int16 Module field.
        /// </summary>
        [DataMember]
        public int Action { get; set; }

        [DataMember]
        public string Operator { get; set; }

        [DataMember]
        public string Remark { get; set; }

        [DataMember]
        public DateTime Cdate { get; set; }
    }
}
