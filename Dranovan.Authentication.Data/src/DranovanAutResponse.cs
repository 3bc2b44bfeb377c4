/*
 * Wraps a single Authentication contract object as a serializable response, exposed through one
 * data-contract member.
 */
using System.Runtime.Serialization;
using Dranovan.UserManager.DataContract;

namespace Dranovan.Authentication.Data
{
    [DataContract]
    public class DranovanAutResponse
    {
        Dranovan.UserManager.DataContract.Authentication _authentication;
        /// <summary>
        /// The property, not its backing field, is what gets serialized.
        /// </summary>
        [DataMember]
        public Dranovan.UserManager.DataContract.Authentication Authentication
        {
            get { return _authentication; }
            set { _authentication = value; }
        }
    }
}
