/*
 * Records one server-side management operation as a log entry: who acted on which account, when,
 * from which address and session, and which field changed, from which old value to which new
 * value. Every string field starts as an empty string rather than null, and the two int fields
 * start at zero. The setters store whatever they are given, including null, with no checks.
 */
namespace Zalrilia.ClientTerminal.Data.Model
{
    /// <summary>
    /// 服务器端管理日志对象
    /// </summary>
    public class ServerManageLog
    {
        private string _OperationID = "";
        /// <summary>
        //操作序列号
        /// </summary>
        public string OperationID
        {
            get { return _OperationID; }
            set { _OperationID = value; }
        }
        /// <summary>
        /// The operation time is kept as text, so sorting entries by it compares characters rather
        /// than instants unless the time is parsed first.
        /// </summary>
        private string _OperationTime = "";
        /// <summary>
        //操作时间
        /// </summary>
        public string OperationTime
        {
            get { return _OperationTime; }
            set { _OperationTime = value; }
        }

        private string _AccountCode = "";
        /// <summary>
        //账户
        /// </summary>
        public string AccountCode
        {
            get { return _AccountCode; }
            set { _AccountCode = value; }
        }

        private string _Operatorcode = "";
        /// <summary>
        //操作者
        /// </summary>
        public string Operatorcode
        {
            get { return _Operatorcode; }
            set { _Operatorcode = value; }
        }

        private string _FieldName = "";
        /// <summary>
        //域英文名
        /// </summary>
        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        /// <summary>
        /// Old and new values are both strings whatever the real type of the field, so a change to
        /// a number or a date is logged in its text form.
        /// </summary>
        private string _SrcValue = "";
        /// <summary>
        //域修改前内容
        /// </summary>
        public string SrcValue
        {
            get { return _SrcValue; }
            set { _SrcValue = value; }
        }

        private string _DesValue = "";
        /// <summary>
        //域修改后内容
        /// </summary>
        public string DesValue
        {
            get { return _DesValue; }
            set { _DesValue = value; }
        }
        private int _FunCode;
        /// <summary>
        //管理功能
        /// </summary>
        public int FunCode
        {
            get { return _FunCode; }
            set { _FunCode = value; }
        }
        private string _IP = "";
        /// <summary>
        //IP地址
        /// </summary>
        public string IP
        {
            get { return _IP; }
            set { _IP = value; }
        }

        private int _SessionID;
        /// <summary>
        //SessionID
        /// </summary>
        public int SessionID
        {
            get { return _SessionID; }
            set { _SessionID = value; }
        }
    }
}
