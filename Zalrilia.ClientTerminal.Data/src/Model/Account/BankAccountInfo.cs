/*
 * Holds a bank account record for data binding on MvvmLight's ViewModelBase. Most properties go
 * through Set, which stores the field and raises PropertyChanged only when the new value differs
 * from the old one. CustomerSignId, CusBankID and Currency assign their fields directly and raise
 * no notification, so a bound control shows a new value there only when it reads the property
 * again.
 */
using GalaSoft.MvvmLight;

namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 银行账户信息
    /// </summary>
    public class BankAccountInfo : ViewModelBase
    {
        /// <summary>
        /// 合伙人id （关联id）
        /// </summary>
        private long _customerSignId;
        /// <summary>
        /// 合伙人id （关联id）
        /// </summary>
        public long CustomerSignId
        {
            get { return _customerSignId; }
            set { _customerSignId = value; }
        }

        /// <summary>
        /// 银行编码（关联类型为1才显示）
        /// </summary>
        private string _cusBankID;
        /// <summary>
        /// 银行编码（关联类型为1才显示）
        /// </summary>
        public string CusBankID
        {
            get { return _cusBankID; }
            set { _cusBankID = value; }
        }

        /// <summary>
        /// 币种
        /// </summary>
        private string _currency;
        /// <summary>
        /// 币种
        /// </summary>
        public string Currency
        {
            get { return _currency; }
            set { _currency = value; }
        }

        /// <summary>
        /// 账户编码
        /// </summary>
        private string _tradeAccount;
        /// <summary>
        /// 账户编码
        /// </summary>
        public string TradeAccount
        {
            get { return _tradeAccount; }
            set
            {
                // The lambda lets Set take the property name from the expression, so the
                // notification name follows the property; this.TradeAccount and TradeAccount name
                // the same member.
                Set(() => this.TradeAccount, ref _tradeAccount, value);
            }
        }

        /// <summary>
        /// 账户名称
        /// </summary>
        private string _accountName;
        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName
        {
            get { return _accountName; }
            set {
                // Set compares with the default string equality, which is ordinal and
                // case-sensitive, so changing only letter case still notifies.
                Set(() => AccountName, ref _accountName, value);
            }
        }

        /// <summary>
        /// 银行名称
        /// </summary>
        private string _bankName;
        /// <summary>
        /// 银行名称
        /// </summary>
        public string BankName
        {
            get { return _bankName; }
            set {
                // Set also returns whether the value changed; that result is not used here.
                Set(() => BankName, ref _bankName, value);
            }
        }

        /// <summary>
        /// 支行名称（关联类型为1才显示）
        /// </summary>
        private string _branchBankName;
        /// <summary>
        /// 支行名称（关联类型为1才显示）
        /// </summary>
        public string BranchBankName
        {
            get { return _branchBankName; }
            set {
                Set(() => BranchBankName, ref _branchBankName, value);
            }

        }

        /// <summary>
        /// 银行账号
        /// </summary>
        private string _bankAccount;
        /// <summary>
        /// 银行账号
        /// </summary>
        public string BankAccount
        {
            get { return _bankAccount; }
            set { 
                
                // A null and an empty string count as different values, so switching between them
                // raises a notification.
                Set(() => BankAccount, ref _bankAccount, value);
            }
        }

        /// <summary>
        /// 身份证号（关联类型为1才显示）
        /// </summary>
        private string _iDNumber;
        /// <summary>
        /// 身份证号（关联类型为1才显示）
        /// </summary>
        public string IDNumber
        {
            get { return _iDNumber; }
            set {
                
                // The value is stored exactly as given, with no format check or trimming.
                Set(() => IDNumber, ref _iDNumber, value);
            }
        }

        /// <summary>
        /// 手机号（关联类型为1才显示）
        /// </summary>
        private string _phoneNumber;
        /// <summary>
        /// 手机号（关联类型为1才显示）
        /// </summary>
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set {
                
                    Set(() => PhoneNumber, ref _phoneNumber, value);
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set {
                Set(() => Remark, ref _remark, value);
            }
        }

    }
}
