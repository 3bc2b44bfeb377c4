/*
 * Holds one login credential as a data contract. It carries a password and login code, the user's
 * code and name, and a role name, plus the shared Id, Site, validity, date, creator and operator
 * fields. Every property has a DataMember attribute, so each one is written by
 * DataContractSerializer whenever an instance is serialized.
 */
using System;
using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract.Entity
{
    [DataContract]
    public class UserCredential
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

        /// <summary>
        /// DateTime is a value type, so a credential that is never given a date serializes
        /// DateTime.MinValue instead of null.
        /// </summary>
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
        /// Set and read exactly as given; nothing in this class transforms the value.
        /// </summary>
        private string fPassWord;
        [DataMember]
        public string PassWord
        {
            get { return fPassWord; }
            set { fPassWord = value; }
        }

        /// <summary>
        /// UserCode and LoginCode are separate members here, and neither is derived from the other
        /// in this class.
        /// </summary>
        private string fUserCode;
        [DataMember]
        public string UserCode
        {
            get { return fUserCode; }
            set { fUserCode = value; }
        }

        private string fUserName;
        [DataMember]
        public string UserName
        {
            get { return fUserName; }
            set { fUserName = value; }
        }

        /// <summary>
        /// 角色名称
        /// </summary>
        private string fRoleName;
        [DataMember]
        public string RoleName
        {
            get { return fRoleName; }
            set { fRoleName = value; }
        }

        /// <summary>
        /// 登录编码
        /// </summary>
        private string fLoginCode;
        [DataMember]
        public string LoginCode
        {
            get { return fLoginCode; }
            set { fLoginCode = value; }
        }
    }
}
