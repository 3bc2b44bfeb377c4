/*
 * Bindable model for one bank binding record. It holds bank and branch identity, account holder
 * and credential details, agent details, passwords with separately stored encrypted forms,
 * balances and permissions. It also has Visibility properties a form uses to show or hide fields.
 * Most properties raise PropertyChanged through ObservableObject.Set. ShowField,
 * CancleSignShowField, BankListId and the auto-properties (ShowBankSign, ProvinceCode, CityCode,
 * BankCardType, IsAllowinMoney, IsAllowoutMoney, IsSign, SignStatusType) do not. No property
 * computes another, so callers keep related values in step themselves.
 */
using System;
using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model.Bank
{
    /// <summary>
    /// 绑定银行信息
    /// </summary>
    public class SigningBank : ObservableObject
    {
        //银行编号
        #region 银行编号   属性

        private string _id;

        public string Id
        { 
            get { return _id; }
            // Set assigns the value and raises PropertyChanged for Id when it differs; the same
            // pattern backs every notifying property below.
            set { Set(() => Id, ref _id, value); }
        }

        #endregion

        //银行名称
        #region 银行名称   属性

        private string _name;

        public string Name
        {
            get { return _name; }
            set { Set(() => Name, ref _name, value); }
        }

        #endregion

        //撤销银期转账
        #region 撤销银期转账   属性

        public int _showCancelSign;

        /// <summary>
        /// The backing field _showCancelSign is public. Writing it directly changes the value
        /// without raising PropertyChanged, so bindings only refresh when this property is set.
        /// </summary>
        public int ShowCancelSign
        {
            get { return _showCancelSign; }
            set { Set(() => ShowCancelSign, ref _showCancelSign, value); }
        }

        #endregion

        //支用风险提示
        #region 支用风险提示   属性

        private string _riskTip;

        public string RiskTip
        {
            get { return _riskTip; }
            set { Set(() => RiskTip, ref _riskTip, value); }
        }

        #endregion

        //入金页面要显示的信息
        #region 入金页面要显示的信息   属性

        private string _inshowfield;

        /// <summary>
        /// Inshowfield and Outshowfield hold display text, both notify on change, and both start
        /// null on a new instance.
        /// </summary>
        public string Inshowfield
        {
            get { return _inshowfield; }
            set { Set(() => Inshowfield, ref _inshowfield, value); }
        }

        #endregion

        //出金页面要显示的信息
        #region 出金页面要显示的信息   属性

        private string _outshowfield;

        public string Outshowfield
        {
            get { return _outshowfield; }
            set { Set(() => Outshowfield, ref _outshowfield, value); }
        }

        #endregion

        //BranchId
        #region BranchId   属性

        private string _branchId = "-1";

        /// <summary>
        /// The backing field starts as "-1" rather than null, so reading BranchId on a fresh
        /// instance returns that string until a branch is assigned.
        /// </summary>
        public string BranchId
        {
            get { return _branchId; }
            set { Set(() => BranchId, ref _branchId, value); }
        }

        #endregion

        //支行名
        #region 支行名   属性

        private string _branchBankName;

        public string BranchBankName
        {
            get { return _branchBankName; }
            set { Set(() => BranchBankName, ref _branchBankName, value); }
        }

        #endregion

        //开户名
        #region 开户名   属性

        private string _accountName;

        public string AccountName
        {
            get { return _accountName; }
            set { Set(() => AccountName, ref _accountName, value); }
        }

        #endregion

        //银行帐号
        #region 银行帐号   属性

        private string _bankAccount;

        /// <summary>
        /// AccountName and BankAccount are stored as given, with no format or length check applied
        /// here.
        /// </summary>
        public string BankAccount
        {
            get { return _bankAccount; }
            set { Set(() => BankAccount, ref _bankAccount, value); }
        }

        #endregion

        //用户证件类型
        #region 用户证件类型   属性

        private ClientCardType _credentialType;

        /// <summary>
        /// A fresh instance holds ClientCardType's zero value until this is assigned.
        /// </summary>
        public ClientCardType CredentialType
        {
            get { return _credentialType; }
            set { Set(() => CredentialType, ref _credentialType, value); }
        }

        #endregion

        //绑定银联账号
        #region 绑定银联账号   属性

        private string _paymentNumber;

        /// <summary>
        /// PaymentNumber and ProtocolNumber pair with PaymentNumberVisibility and
        /// ProtocolNumberVisibility. Those start Visible, so these inputs show by default.
        /// </summary>
        public string PaymentNumber
        {
            get { return _paymentNumber; }
            set { Set(() => PaymentNumber, ref _paymentNumber, value); }
        }

        #endregion

        //绑定协议账号
        #region 绑定协议账号   属性

        private string _protocolNumber;

        public string ProtocolNumber
        {
            get { return _protocolNumber; }
            set { Set(() => ProtocolNumber, ref _protocolNumber, value); }
        }

        #endregion

        //用户证件号
        #region 用户证件号   属性

        private string _credentialNumber;

        public string CredentialNumber
        {
            get { return _credentialNumber; }
            set { Set(() => CredentialNumber, ref _credentialNumber, value); }
        }

        #endregion

        //签约ID
        #region 签约ID   属性

        private Int64 _customerSignId;

        /// <summary>
        /// Signing id held as a 64-bit number; it is 0 on a new instance.
        /// </summary>
        public Int64 CustomerSignId
        {
            get { return _customerSignId; }
            set { Set(() => CustomerSignId, ref _customerSignId, value); }
        }

        #endregion

        //币种
        #region 币种   属性

        private string _currency;

        /// <summary>
        /// Currency code stored as a plain string; nothing here checks it against a list.
        /// </summary>
        public string Currency
        {
            get { return _currency; }
            set { Set(() => Currency, ref _currency, value); }
        }

        #endregion

        //银行账户
        #region 银行账户   属性

        private string _cusBankID;

        /// <summary>
        /// CusBankID is separate from BankAccount and Id, and the class never copies one into
        /// another.
        /// </summary>
        public string CusBankID
        {
            get { return _cusBankID; }
            set { Set(() => CusBankID, ref _cusBankID, value); }
        }

        #endregion

        //银行余额
        #region 银行余额   属性

        private double _bankBalance;

        /// <summary>
        /// BankBalance, InAmount and BankBalanceNotContainInMoney are stored independently as
        /// doubles. Setting one does not recompute the others, so whoever sets the balance must
        /// also set the balance that excludes the deposited amount.
        /// </summary>
        public double BankBalance
        {
            get { return _bankBalance; }
            set { Set(() => BankBalance, ref _bankBalance, value); }
        }

        private double _inAmount;

        /// <summary>
        /// 已入金金额
        /// </summary>
        public double InAmount
        {
            // Notifies only for InAmount; neither balance property is notified with it.
            get { return _inAmount; }
            set { Set(() => InAmount, ref _inAmount, value); }
        }

        private double _bankBalanceNotContainInMoney;

        /// <summary>
        /// 不含已入金金额的银行余额
        /// </summary>
        public double BankBalanceNotContainInMoney
        {
            get { return _bankBalanceNotContainInMoney; }
            set { Set(() => BankBalanceNotContainInMoney, ref _bankBalanceNotContainInMoney, value); }
        }

        #endregion

        //签约级别
        #region 签约级别   属性

        private string _bankSignNum;

        /// <summary>
        /// Signing level kept as a string; nothing here parses it as a number.
        /// </summary>
        public string BankSignNum
        {
            get { return _bankSignNum; }
            set { Set(() => BankSignNum, ref _bankSignNum, value); }
        }

        #endregion

        //账户名称
        #region 账户名称   属性

        private string _cusBankName;

        /// <summary>
        /// CusBankName is independent of AccountName; setting one leaves the other unchanged.
        /// </summary>
        public string CusBankName
        {
            get { return _cusBankName; }
            set { Set(() => CusBankName, ref _cusBankName, value); }
        }

        #endregion

        //是否可以签约
        #region 是否可以签约   属性

        public ShowBankSign ShowBankSign { get; set; }

        #endregion

        //签约界面要显示的字段
        #region 签约界面要显示的字段   属性

        private string _showField;

        /// <summary>
        /// Plain field access without Set, so assigning a new value raises no PropertyChanged. A
        /// bound view keeps the old text until it reads the property again.
        /// </summary>
        public string ShowField
        {
            get
            {
                return _showField;
            }
            set
            {
                _showField = value;
            }
        }

        #endregion

        //解约界面要显示的字段
        #region 解约界面要显示的字段   属性

        private string _cancleSignShowField;

        /// <summary>
        /// Same as ShowField: no change notification on assignment.
        /// </summary>
        public string CancleSignShowField
        {
            get
            {
                return _cancleSignShowField;
            }
            set
            {
                _cancleSignShowField = value;
            }
        }

        #endregion

        //parentbanklistid
        #region parentbanklistid   属性

        private string _bankListId;

        /// <summary>
        /// Plain property with no change notification, like ShowField.
        /// </summary>
        public string BankListId
        {
            get
            {
                return _bankListId;
            }
            set
            {
                _bankListId = value;
            }
        }

        #endregion

        #region 客户经理  属性

        /// <summary>
        /// 客户经理证件号
        /// </summary>
        private string _agentCID;

        /// <summary>
        /// AgentCID, AgentName and AgentCredentialType each notify on their own. Their visibility
        /// counterparts at the end of the class start Collapsed.
        /// </summary>
        public string AgentCID
        {
            get { return _agentCID; }
            set { Set(() => AgentCID, ref _agentCID, value); }
        }

        /// <summary>
        /// 客户经理姓名
        /// </summary>
        private string _agentName;

        public string AgentName
        {
            get { return _agentName; }
            set { Set(() => AgentName, ref _agentName, value); }
        }

        /// <summary>
        /// 客户经理证件类型
        /// </summary>
        private ClientCardType _agentCredentialType;

        /// <summary>
        /// Defaults to ClientCardType's zero value, like CredentialType.
        /// </summary>
        public ClientCardType AgentCredentialType
        {
            get { return _agentCredentialType; }
            set { Set(() => AgentCredentialType, ref _agentCredentialType, value); }
        }
        #endregion

        //银行账户密码
        #region 银行账户密码  属性

        private string _bankPassword;

        /// <summary>
        /// Holds the entered value as is. The class never fills BankPasswordEncrypt from it, so the
        /// encrypted form must be assigned separately.
        /// </summary>
        public string BankPassword
        {
            get { return _bankPassword; }
            set
            {
                Set(() => BankPassword, ref _bankPassword, value);
            }
        }

        private string _bankPasswordEncrypt;

        /// <summary>
        /// Encrypted counterpart of BankPassword, raising its own PropertyChanged. The caller keeps
        /// the two in step, for example by clearing both together.
        /// </summary>
        public string BankPasswordEncrypt
        {
            get { return _bankPasswordEncrypt; }
            set
            {
                Set(() => BankPasswordEncrypt, ref _bankPasswordEncrypt, value);
            }
        }

        #endregion

        //查询密码
        #region 查询密码  属性

        private string _drawIdentifyCode;

        /// <summary>
        /// As with BankPassword, DrawIdentifyCode and DrawIdentifyCodeEncrypt are independent;
        /// setting one leaves the other unchanged.
        /// </summary>
        public string DrawIdentifyCode
        {
            get { return _drawIdentifyCode; }
            set
            {
                Set(() => DrawIdentifyCode, ref _drawIdentifyCode, value);
            }
        }

        private string _drawIdentifyCodeEncrypt;

        /// <summary>
        /// Encrypted counterpart of DrawIdentifyCode, assigned and notified on its own.
        /// </summary>
        public string DrawIdentifyCodeEncrypt
        {
            get { return _drawIdentifyCodeEncrypt; }
            set
            {
                Set(() => DrawIdentifyCodeEncrypt, ref _drawIdentifyCodeEncrypt, value);
            }
        }

        #endregion

        //省编号
        #region 省编号   属性

        public string ProvinceCode { get; set; }

        #endregion

        //市编号
        #region 市编号   属性

        public string CityCode { get; set; }

        #endregion

        //银行卡类型
        #region 银行卡类型   属性

        public int BankCardType { get; set; }

        #endregion

        //入金权限
        #region 入金权限   属性

        public int IsAllowinMoney { get; set; }

        #endregion

        //出金权限
        #region 出金权限   属性

        public int IsAllowoutMoney { get; set; }

        #endregion

        //是否已签约
        #region 是否已签约属性

        public bool IsSign { get; set; }

        #endregion

        //ui
        #region ui属性

        private System.Windows.Visibility _branchVisibility = System.Windows.Visibility.Collapsed;

        /// <summary>
        /// Starts Collapsed, as do SignUserIdTypeVisibility, AgentNameVisibility,
        /// AgentCIDNumberVisibility, AgentCardTypeVisibility and BankPasswordVisibility. Those
        /// fields stay hidden until a caller makes them visible.
        /// </summary>
        public System.Windows.Visibility BranchVisibility
        {
            get { return _branchVisibility; }
            set
            {
                // Set raises PropertyChanged only on an actual change, so assigning the current
                // Visibility again does not refresh bindings.
                Set(() => BranchVisibility, ref _branchVisibility, value);
            }
        }

        private System.Windows.Visibility _SignUserIdTypeVisibility = System.Windows.Visibility.Collapsed;

        public System.Windows.Visibility SignUserIdTypeVisibility
        {
            get { return _SignUserIdTypeVisibility; }
            set
            {
                Set(() => SignUserIdTypeVisibility, ref _SignUserIdTypeVisibility, value);
            }
        }

        /// <summary>
        /// No initializer, so this holds the enum's zero value, Visibility.Visible. The
        /// PaymentNumber, ProtocolNumber, Province, City and DrawIdentifyCode visibilities all
        /// start shown, unlike the Collapsed ones.
        /// </summary>
        private System.Windows.Visibility _paymentNumberVisibility;

        public System.Windows.Visibility PaymentNumberVisibility
        {
            get { return _paymentNumberVisibility; }
            set
            {
                Set(() => PaymentNumberVisibility, ref _paymentNumberVisibility, value);
            }
        }

        private System.Windows.Visibility _protocolNumberVisibility;

        public System.Windows.Visibility ProtocolNumberVisibility
        {
            get { return _protocolNumberVisibility; }
            set
            {
                Set(() => ProtocolNumberVisibility, ref _protocolNumberVisibility, value);
            }
        }

        private System.Windows.Visibility _agentNameVisibility = System.Windows.Visibility.Collapsed;

        public System.Windows.Visibility AgentNameVisibility
        {
            get { return _agentNameVisibility; }
            set
            {
                Set(() => AgentNameVisibility, ref _agentNameVisibility, value);
            }
        }

        private System.Windows.Visibility _agentCIDNumberVisibility = System.Windows.Visibility.Collapsed;

        public System.Windows.Visibility AgentCIDNumberVisibility
        {
            get { return _agentCIDNumberVisibility; }
            set
            {
                Set(() => AgentCIDNumberVisibility, ref _agentCIDNumberVisibility, value);
            }
        }

        private System.Windows.Visibility _agentCardTypeVisibility = System.Windows.Visibility.Collapsed;

        public System.Windows.Visibility AgentCardTypeVisibility
        {
            get { return _agentCardTypeVisibility; }
            set
            {
                Set(() => AgentCardTypeVisibility, ref _agentCardTypeVisibility, value);
            }
        }

        private System.Windows.Visibility _bankPasswordVisibility = System.Windows.Visibility.Collapsed;

        /// <summary>
        /// Starts Collapsed, so the password input is hidden until a caller makes it visible.
        /// BankPassword can still hold a value while hidden.
        /// </summary>
        public System.Windows.Visibility BankPasswordVisibility
        {
            get { return _bankPasswordVisibility; }
            set
            {
                Set(() => BankPasswordVisibility, ref _bankPasswordVisibility, value);
            }
        }

        private System.Windows.Visibility _ProvinceVisibility;

        public System.Windows.Visibility ProvinceVisibility
        {
            get { return _ProvinceVisibility; }
            set
            {
                Set(() => ProvinceVisibility, ref _ProvinceVisibility, value);
            }
        }

        private System.Windows.Visibility _CityVisibility;

        public System.Windows.Visibility CityVisibility
        {
            get { return _CityVisibility; }
            set
            {
                Set(() => CityVisibility, ref _CityVisibility, value);
            }
        }

        /// <summary>
        /// An auto-property among the visibility members; assigning it raises no PropertyChanged.
        /// </summary>
        public SignStatus SignStatusType { get; set; }

        private System.Windows.Visibility _drawIdentifyCodeVisibility;

        /// <summary>
        /// Starts Visible through the enum default, unlike BankPasswordVisibility, which starts
        /// Collapsed.
        /// </summary>
        public System.Windows.Visibility DrawIdentifyCodeVisibility
        {
            get { return _drawIdentifyCodeVisibility; }
            set
            {
                Set(() => DrawIdentifyCodeVisibility, ref _drawIdentifyCodeVisibility, value);
            }
        }
        
        #endregion
    }
}
