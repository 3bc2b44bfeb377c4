/*
 * Returns users, user details, roles, role-module links and credentials in one data contract, each
 * as its own list, and extends CustomException. The lists are not tied to each other here: nothing
 * checks that a RoleModule's RoleCode appears in Roles, or that a User's UserInfoCode appears in
 * UserInfos.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dranovan.UserManager.DataContract.Entity;
namespace Dranovan.UserManager.DataContract
{
    [DataContract]
    public class UserRoleResponse : CustomException
    {
        /// <summary>
        /// Each field starts as null, not as an empty list, so readers must check a list before
        /// iterating it.
        /// </summary>
        private List<User> fUsers;
        [DataMember]
        public List<User> Users
        {
            get { return fUsers; }
            set { fUsers = value; }
        }

        private List<UserInfo> fUserInfos;
        [DataMember]
        public List<UserInfo> UserInfos
        {
            get { return fUserInfos; }
            set { fUserInfos = value; }
        }

        private List<Role> fRoles;
        [DataMember]
        public List<Role> Roles
        {
            get { return fRoles; }
            set { fRoles = value; }
        }

        private List<RoleModule> fRoleModules;
        [DataMember]
        public List<RoleModule> RoleModules
        {
            get { return fRoleModules; }
            set { fRoleModules = value; }
        }

        private List<UserCredential> fUserCredentials;
        [DataMember]
        public List<UserCredential> UserCredentials
        {
            get { return fUserCredentials; }
            set { fUserCredentials = value; }
        }    
    }
}
