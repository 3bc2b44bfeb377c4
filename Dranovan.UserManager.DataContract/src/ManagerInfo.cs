/*
 * Plain class without DataContract attributes, holding a manager's id, type, login and contract
 * codes, parent id and last request time.
 */
using System;
using System.Web;

namespace Dranovan.UserManager.DataContract
{
    public class ManagerInfo
    {
        public int Id { get; set; }
        public DateTime LastRequestTime { get; set; }
        public ManageType ManageType { get; set; }
        public string LoginCode { get; set; }
        public string ContractCode { get; set; }
        public int ParentId { get; set; }
    }
}
