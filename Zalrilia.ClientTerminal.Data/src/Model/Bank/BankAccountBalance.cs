/*
 * Carries a bank balance snapshot for a trading account: the identifiers, the currency and the
 * market are strings, and the balance, inflow and outflow totals are doubles. Each property only
 * reads and writes its backing field, so a setter accepts any value, including null strings and
 * negative or fractional amounts, without any check. Fields that are never set read as null
 * strings or 0.0.
 */
namespace Zalrilia.ClientTerminal.Data.Model.Bank
{
    public class BankAccountBalance
    {
        private string _cusBankId;
        /// <summary>
        //客户银行账号
        /// </summary>
        public string CusBankId
        {
            get { return _cusBankId; }
            set { _cusBankId = value; }
        }
        private string _accountCode;
        /// <summary>
        //交易账号
        /// </summary>
        public string AccountCode
        {
            get { return _accountCode; }
            set { _accountCode = value; }
        }
        private string _currency;
        /// <summary>
        //币种
        /// </summary>
        public string Currency
        {
            get { return _currency; }
            set { _currency = value; }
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
        /// Amounts are binary floating-point doubles, so a value such as 0.1 is not held exactly,
        /// and sums of many amounts can differ in the last digits.
        /// </summary>
        private double _bankBalance;
        /// <summary>
        //银行账户余额
        /// </summary>
        public double BankBalance
        {
            get { return _bankBalance; }
            set { _bankBalance = value; }
        }

        private double _InAmount;
        /// <summary>
        //入金总额
        /// </summary>
        public double InAmount
        {
            get { return _InAmount; }
            set { _InAmount = value; }
        }

        private double _OutAmount;
        /// <summary>
        //出金总额
        /// </summary>
        public double OutAmount
        {
            get { return _OutAmount; }
            set { _OutAmount = value; }
        }
    }
}
