/*
 * Carries one link between a role and a module as a data contract: the Id, Site, validity flag and
 * dates that the other entities share, then the code and name of both the role and the module.
 * Only the properties marked DataMember are serialized, under their property names; the private
 * backing fields are not.
 */
using System;
using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract.Entity
{
    [DataContract]
    public class RoleModule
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

        /// <summary>
        /// A raw Int16 rather than IsValidType, so any short value passes through unchecked; it is
        /// zero when never set.
        /// </summary>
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

        /// <summary>
        /// Nullable, unlike Cdate, so an unset modify date serializes as null rather than
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? fMdate;
        [DataMember]
        public DateTime? Mdate
        {
            get { return fMdate; }
            set { fMdate = value; }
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

        private string fModuleCode;
        [DataMember]
        public string ModuleCode
        {
            get { return fModuleCode; }
            set { fModuleCode = value; }
        }

        private string fModuleName;
        [DataMember]
        public string ModuleName
        {
            get { return fModuleName; }
            set { fModuleName = value; }
        }
    }
}
