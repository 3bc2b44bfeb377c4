/*
 * Carries a list of Manager records over WCF, extending CustomException.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dranovan.UserManager.DataContract.Entity;

namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// 管理者返回
    /// </summary>
    [DataContract]
    public class ManagerResponse : CustomException
    {
        private List<Manager> mangers;

        /// <summary>
        /// The list is serialized under the property name Mangers, exactly as spelled, and is null
        /// unless set.
        /// </summary>
        [DataMember]
        public List<Manager> Mangers
        {
            get { return mangers; }
            set { mangers = value; }
        }
    }
}
