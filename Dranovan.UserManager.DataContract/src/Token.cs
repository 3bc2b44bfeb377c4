/*
 * Carries a token identifier together with a user name as a data contract, with both strings
 * serialized under their property names.
 */
using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    [DataContract]
    public class Token
    {
        private string fTokenID;
        [DataMember]
        public string TokenID
        {
            get { return fTokenID; }
            set { fTokenID = value; }
        }
        private string fUserName;
        [DataMember]
        public string UserName
        {
            get { return fUserName; }
            set { fUserName = value; }
        }
    }
}
