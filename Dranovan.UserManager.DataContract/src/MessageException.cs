/*
 * Carries an error code and an error message back to a WCF caller as a FaultException subclass.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// 错误消息的Exception
    /// </summary>
    [DataContract]
    public class MessageException : FaultException
    {
        private string exCode;

        /// <summary>
        /// 错误代码
        /// </summary>
        [DataMember]
        public string ExCode
        {
            get { return exCode; }
            set { exCode = value; }
        }

        private string exMessage;

        /// <summary>
        /// 错误信息
        /// </summary>
        [DataMember]
        public string ExMessage
        {
            get { return exMessage; }
            set { exMessage = value; }
        }

        /// <summary>
        /// The code goes to FaultException as its reason text and is also stored in ExCode;
        /// ExMessage stays null until it is set separately.
        /// </summary>
        public MessageException(string code)
            : base(code)
        {
            this.ExCode = code;
        }
    }
}
