/*
 * Describes an operator as a WCF data contract: the management type, the operator's id and parent
 * id, account, name, level and contract code. It derives from CustomException like the response
 * classes, so it carries whatever that base holds alongside these values.
 */
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// 角色权限
    /// </summary>
    [DataContract]
    public class OperatorInfo : CustomException
    {
        private ManageType manageType;
        /// <summary>
        /// 管理类型
        /// </summary>
        [DataMember]
        public ManageType ManageType
        {
            get { return manageType; }
            set { manageType = value; }
        }

        private int id;
        /// <summary>
        /// 操作符id
        /// </summary>
        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// ParentId is a non-nullable int that reads 0 when unset, so a missing parent and a parent
        /// whose id is 0 cannot be told apart here.
        /// </summary>
        private int parentId;
        /// <summary>
        /// 父节点
        /// </summary>
        [DataMember]
        public int ParentId
        {
            get { return parentId; }
            set { parentId = value; }
        }

        private string account;
        /// <summary>
        /// 帐户名
        /// </summary>
        [DataMember]
        public string Account
        {
            get { return account; }
            set { account = value; }
        }

        private string operatorName;
        /// <summary>
        /// 操作员名称
        /// </summary>
        [DataMember]
        public string OperatorName
        {
            get { return operatorName; }
            set { operatorName = value; }
        }

        /// <summary>
        /// OperatorLevel is an int with no range check, and no particular level is given a meaning
        /// here.
        /// </summary>
        private int operatorLevel;
        /// <summary>
        /// 操作员级别
        /// </summary>
        [DataMember]
        public int OperatorLevel
        {
            get { return operatorLevel; }
            set { operatorLevel = value; }
        }

        private string contractCode;
        /// <summary>
        /// 合约Code
        /// </summary>
        [DataMember]
        public string ContractCode
        {
            get
            {
                return contractCode;
            }
            set
            {
                contractCode = value;
            }
        }
    }
}
