/*
 * Holds a user's personal details as a data contract. It has a name, a free-text UserInfomation
 * field, the UserInfoCode that User also carries, and a credential number with its
 * CredentialTypeEnum kind. It also has the shared Id, Site, validity, date, creator and operator
 * fields. Property names are the serialized member names, so the spelling of UserInfomation is
 * part of the wire format.
 */
using System;
using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract.Entity
{
    [DataContract]
    public class UserInfo
    {
        private int fId;
        [DataMember]
        public int Id
        {
            get { return fId; }
            set { fId = value; }
        }

        private string fSite;
        [DataMember]
        public string Site
        {
            get { return fSite; }
            set { fSite = value; }
        }

        private Int16 fIsValid;
        [DataMember]
        public Int16 IsValid
        {
            get { return fIsValid; }
            set { fIsValid = value; }
        }

        private DateTime fCdate;
        [DataMember]
        public DateTime Cdate
        {
            get { return fCdate; }
            set { fCdate = value; }
        }

        private DateTime? fMdate;
        [DataMember]
        public DateTime? Mdate
        {
            get { return fMdate; }
            set { fMdate = value; }
        }

        private string fUserName;
        [DataMember]
        public string UserName
        {
            get { return fUserName; }
            set { fUserName = value; }
        }

        private string fUserInfomation;
        [DataMember]
        public string UserInfomation
        {
            get { return fUserInfomation; }
            set { fUserInfomation = value; }
        }

        private string fUserInfoCode;
        [DataMember]
        public string UserInfoCode
        {
            get { return fUserInfoCode; }
            set { fUserInfoCode = value; }
        }

        private string fCreator;
        [DataMember]
        public string Creator
        {
            get { return fCreator; }
            set { fCreator = value; }
        }

        private string fOperator;
        [DataMember]
        public string Operator
        {
            get { return fOperator; }
            set { fOperator = value; }
        }

        /// <summary>
        /// Read together with CardType; the number is not checked against that kind here.
        /// </summary>
        private string fIDCard;
        [DataMember]
        public string IDCard
        {
            get { return fIDCard; }
            set { fIDCard = value; }
        }

        /// <summary>
        /// CredentialTypeEnum's zero member is BusinessLicense, so a UserInfo whose CardType is
        /// never set reports BusinessLicense, not Identity. The enum is serialized by member name.
        /// </summary>
        private CredentialTypeEnum fCardType;
        [DataMember]
        public CredentialTypeEnum CardType
        {
            get { return fCardType; }
            set { fCardType = value; }
        }
    }
}
