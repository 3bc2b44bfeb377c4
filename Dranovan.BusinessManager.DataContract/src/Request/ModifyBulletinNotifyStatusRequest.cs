/*
 * Carries an account code and three int identifiers (client type, message id and message type) for
 * a bulletin notify status request. Each value is a DataMember property over a private field, so
 * the serializer exchanges them under the property names and the field names never appear on the
 * wire.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dranovan.BusinessManager.DataContract.Request
{
    /// <summary>
    /// 更新客户查看消息时间请求
    /// </summary>
    [DebuggerStepThrough(), GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "ModifyBulletinNotifyStatusRequest", Namespace = "http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Request")]
    public class ModifyBulletinNotifyStatusRequest : RequestBase
    {

        private string AccountCodeField;

        /// <summary>
        /// ClientType, MsgId and MsgType are plain ints with no range check here. An unassigned one
        /// is sent as 0, which a receiver cannot tell apart from an explicit 0.
        /// </summary>
        private int ClientTypeField;

        private int MsgIdField;

        private int MsgTypeField;

        [DataMember()]
        public string AccountCode
        {
            get
            {
                return this.AccountCodeField;
            }
            set
            {
                this.AccountCodeField = value;
            }
        }

        [DataMember()]
        public int ClientType
        {
            get
            {
                return this.ClientTypeField;
            }
            set
            {
                this.ClientTypeField = value;
            }
        }

        [DataMember()]
        public int MsgId
        {
            get
            {
                return this.MsgIdField;
            }
            set
            {
                this.MsgIdField = value;
            }
        }

        [DataMember()]
        public int MsgType
        {
            get
            {
                return this.MsgTypeField;
            }
            set
            {
                this.MsgTypeField = value;
            }
        }
    }
}
