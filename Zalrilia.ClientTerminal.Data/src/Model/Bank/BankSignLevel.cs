/*
 * Describes a trading account's signing state in one market: account and market codes, a numeric
 * status and a signing level kept as a string. Each property only stores its backing field, with
 * no validation.
 */
namespace Zalrilia.ClientTerminal.Data.Model.Bank
{
    public class BankSignLevel
    {
        private string _accountCode;
        /// <summary>
        //交易账户
        /// </summary>
        public string AccountCode
        {
            get { return _accountCode; }
            set { _accountCode = value; }
        }

        private string _exchticket;
        /// <summary>
        //交易市场
        /// </summary>
        public string Exchticket
        {
            get { return _exchticket; }
            set { _exchticket = value; }
        }

        /// <summary>
        /// Status is a raw int that reads 0 until it is set, and no meaning for its values is
        /// defined here.
        /// </summary>
        private int _status;
        /// <summary>
        /// 签约状态
        /// </summary>
        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }
        
        private string _signLevel;
        /// <summary>
        /// 签约级别
        /// </summary>
        public string SignLevel
        {
            get { return _signLevel; }
            set { _signLevel = value; }
        }
    }
}
