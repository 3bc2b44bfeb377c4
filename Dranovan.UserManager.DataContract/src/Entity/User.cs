/*
 * Describes one user account as a data contract. It holds its own UserCode, the linked user-info
 * code and name, and the role code and name. It also holds an activation flag, a number of valid
 * months, creator, operator and License, along with the shared Id, Site, validity and date fields.
 * DataContractSerializer writes each DataMember property by its property name, so renaming a
 * property changes the wire format.
 */
using System;
using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract.Entity
{
    [DataContract]
    public class User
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

        private string fUserCode;
        [DataMember]
        public string UserCode
        {
            get { return fUserCode; }
            set { fUserCode = value; }
        }

        /// <summary>
        /// UserInfo also declares a UserInfoCode property, and UserInfoName travels with it here in
        /// the same record.
        /// </summary>
        private string fUserInfoCode;
        [DataMember]
        public string UserInfoCode
        {
            get { return fUserInfoCode; }
            set { fUserInfoCode = value; }
        }

        private string fUserInfoName;
        [DataMember]
        public string UserInfoName
        {
            get { return fUserInfoName; }
            set { fUserInfoName = value; }
        }

        private string fRoleCode;
        [DataMember]
        public string RoleCode
        {
            get { return fRoleCode; }
            set { fRoleCode = value; }
        }

        private string fRoleName;
        [DataMember]
        public string RoleName
        {
            get { return fRoleName; }
            set { fRoleName = value; }
        }

        /// <summary>
        /// Typed as IsActiveEnum, whose zero member is NoActive, so a User built without setting
        /// this reads as not active. The enum goes on the wire by member name.
        /// </summary>
        private IsActiveEnum fIsActive;
        [DataMember]
        public IsActiveEnum IsActive
        {
            get { return fIsActive; }
            set { fIsActive = value; }
        }

        /// <summary>
        /// A plain int with no range check here: it is zero by default, and negative values are
        /// kept as given.
        /// </summary>
        private int fValidMonth;
        [DataMember]
        public int ValidMonth
        {
            get { return fValidMonth; }
            set { fValidMonth = value; }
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
        /// Zero unless set; nothing in this class bounds it.
        /// </summary>
        private int fLicense;
        [DataMember]
        public int License
        {
            get { return fLicense; }
            set { fLicense = value; }
        }
    }
}
