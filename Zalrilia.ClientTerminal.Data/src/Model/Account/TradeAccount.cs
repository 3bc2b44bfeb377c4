/*
 * Models a logged-in trading account: identity and permission fields, credentials, layout
 * preferences, and live data such as funds accounts, member positions and trader summary info.
 * FundsUsageRate, UsableFunds, MaxAgreeAmount and AccountRiskRate are derived on read. They come
 * from the first element of FundsAccounts or RiskRateParams, or from MemberAccountInfo for member
 * trade accounts, with fixed fallbacks when those are missing. Because these values are computed
 * rather than stored, the FundsAccounts setter listens to the first funds account and re-announces
 * FundsUsageRate and UsableFunds when its CurrentNetWorth changes; UpdataFundsUsageRate triggers
 * the same refresh on demand. ToString and AccountTitle combine the trade code, usable funds and
 * usage rate into one label.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Resources;
using System.Linq;
using GalaSoft.MvvmLight;
namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 资金账户
    /// </summary>
    [Serializable]
    public class TradeAccount : ObservableObject
    {
        /// <summary>
        /// 默认客户代理交收额度 100万
        /// </summary>
        private const decimal c_DefautAgreeAmount = 1000000m;

        #region 额外字段
        /// <summary>
        /// Route路由使用-客户端输入
        /// </summary>
        private decimal _balance;
        /// <summary>
        /// Only the element at index 0 feeds the derived values, and it is the one whose
        /// PropertyChanged this account listens to.
        /// </summary>
        private ObservableCollection<FundsAccount> _fundsAccounts;
        private List<MemberPosition> _memberPositions;
        private string _tradePassword;
        /// <summary>
        /// Backs CurrentShowMain, an int announced through Set; nothing else in this class reads
        /// it.
        /// </summary>
        private int _currentShowMain;
        private FinancingRoleStatus _financingRoleStatusValue;

        /// <summary>
        /// Route路由使用-客户端输入
        /// </summary>
        public decimal Balance
        {
            // Announced through Set; no derived value in this class reads Balance.
            get { return _balance; }
            set { Set(() => Balance, ref _balance, value); }
        }

        /// <summary>
        /// 交易显示的
        /// </summary>
        public int CurrentShowMain
        {
            get { return _currentShowMain; }
            set { Set(() => CurrentShowMain, ref _currentShowMain, value); }
        }

        /// <summary>
        /// 融资经纪人状态 根据状态来控制融资在界面的数据来源
        /// </summary>
        public FinancingRoleStatus FinancingRoleStatusValue
        {
            get { return _financingRoleStatusValue; }
            set { Set(() => FinancingRoleStatusValue, ref _financingRoleStatusValue, value); }

        }




        public string _md5Password;

        /// <summary>
        /// 登录密码 必须要在这里显示
        /// </summary>
        public string Md5Password
        {
            get { return _md5Password; }
            set { Set(() => Md5Password, ref _md5Password, value); }
        }



        private ClientParameterConfig _deliveryVersion;

        /// <summary>
        /// 交割相关的接口参数
        /// </summary>
        public ClientParameterConfig DeliveryVersion
        {
            get { return _deliveryVersion; }
            set { Set(() => DeliveryVersion, ref _deliveryVersion, value); }
        }


        /// <summary>
        /// 保存客户 融资的身份 融资客户/销售客户      
        /// </summary>
        public FinancingRole _financingRoleValue;

        /// <summary>
        ///  融资经纪人身份FinancingRole
        /// </summary>
        public FinancingRole FinancingRoleValue
        {
            get { return _financingRoleValue; }
            set { Set(() => FinancingRoleValue, ref _financingRoleValue, value); }
        }


        /// <summary>
        /// The profit figures are double, unlike the decimal money fields elsewhere in this model.
        /// </summary>
        private double _LastProfits;

        /// <summary>
        /// 昨日收益
        /// </summary>
        public double LastProfits
        {
            get { return _LastProfits; }
            set { Set(() => LastProfits, ref _LastProfits, value); }
        }

        private double _TotalProfits;
        /// <summary>
        ///  总收益
        /// </summary>
        public double TotalProfits
        {
            get { return _TotalProfits; }
            set { Set(() => TotalProfits, ref _TotalProfits, value); }
        }

        /// <summary>
        /// Worked cases: a member trade account with Rate 0.25 shows about "25.00%". Any other
        /// account whose first funds account has CurrentNetWorth 500 shows that account's
        /// RiskRatioDisplay. A first account with CurrentNetWorth 0 or below, no funds accounts, or
        /// a member account without MemberAccountInfo gives "0%".
        /// </summary>
        public string FundsUsageRate
        {
            get
            {
                // For a member trade account the funds accounts are never consulted, even when
                // MemberAccountInfo is null.
                if (AccountType == ClientAccountType.MemberTradeAccount)
                {
                    if (MemberAccountInfo != null)
                    {
                        // Rate is a plain auto-property that raises nothing, so
                        // UpdataFundsUsageRate is what makes bindings re-read this text after it
                        // changes.
                        return MemberAccountInfo.Rate.ToString("p2");
                    }
                }
                else if (FundsAccounts != null && FundsAccounts.Any() && FundsAccounts[0].CurrentNetWorth > 0)
                {
                    return FundsAccounts[0].RiskRatioDisplay;
                }
                return "0%";
            }
        }



        /// <summary>
        /// FinacingMarkets and SaleMarkets are replaced as whole lists; Set announces a new list,
        /// not changes made inside an existing one.
        /// </summary>
        private List<SysMenuItem> _finacingMarkets;

        /// <summary>
        /// 融资市场
        /// </summary>
        public List<SysMenuItem> FinacingMarkets
        {
            get { return _finacingMarkets; }
            set { Set(() => FinacingMarkets, ref _finacingMarkets, value); }
        }

        private List<SysMenuItem> _saleMarkets;

        /// <summary>
        /// 销售市场
        /// </summary>
        public List<SysMenuItem> SaleMarkets
        {
            get { return _saleMarkets; }
            set { Set(() => SaleMarkets, ref _saleMarkets, value); }
        }

        /// <summary>
        /// 资金账户
        /// </summary>
        public ObservableCollection<FundsAccount> FundsAccounts
        {
            get { return this._fundsAccounts; }
            set
            {
                if (_fundsAccounts != null && _fundsAccounts.Any())
                {
                    // Detach from the current first element before replacing the collection, so
                    // the old funds account stops triggering refreshes here and reassignment does
                    // not stack handlers.
                    _fundsAccounts[0].PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(TradeAccount_PropertyChanged);
                }

                // Set replaces the field only when the reference differs; assigning the same
                // collection still runs the remove and add around it, leaving exactly one handler.
                Set(() => FundsAccounts, ref _fundsAccounts, value);

                if (_fundsAccounts != null && _fundsAccounts.Any())
                {
                    // Only the element at index 0 at assignment time is watched; items added to
                    // the collection afterwards are not subscribed here.
                    _fundsAccounts[0].PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(TradeAccount_PropertyChanged);
                }
            }
        }

        private void TradeAccount_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The string must match the funds account's property name exactly; only a
            // CurrentNetWorth change re-announces the two derived values, and other property
            // changes are ignored.
            if (e.PropertyName == "CurrentNetWorth")
            {
                RaisePropertyChanged(() => this.FundsUsageRate);
                RaisePropertyChanged(() => UsableFunds);
            }
        }

        /// <summary>
        /// 会员持仓
        /// </summary>
        public List<MemberPosition> MemberPositions
        {
            get { return _memberPositions; }
            set
            {
                Set(() => MemberPositions, ref _memberPositions, value);
                // FundsUsageRate is announced as well, so any binding to it re-reads the text.
                RaisePropertyChanged(() => FundsUsageRate);
            }
        }

        /// <summary>
        /// 风控参数
        /// </summary>
        public List<RiskRateParam> RiskRateParams { get; set; }

        /// <summary>
        /// 账户得风控参数
        /// </summary>
        public RiskRateParam AccountRiskRate
        {
            get
            {
                if (RiskRateParams != null && RiskRateParams.Any())
                {
                    // Only the first parameter set is used.
                    return RiskRateParams[0];
                }

                // With no parameters, a fresh default RiskRateParam is returned on each read, so
                // changes made to it are not kept.
                return new RiskRateParam();
            }
        }

        /// <summary>
        /// 交易密码
        /// </summary>
        public string TradePassword
        {
            get { return _tradePassword; }
            // Stored as given without a change notification, unlike Md5Password.
            set { _tradePassword = value; }
        }

        /// <summary>
        /// 可用资金
        /// </summary>
        public decimal UsableFunds
        {
            get
            {
                if (FundsAccounts != null && FundsAccounts.Any())
                {
                    // Available funds are the first funds account's AvailMargin; with no funds
                    // accounts the value is 0.
                    return FundsAccounts[0].AvailMargin;
                }

                return 0m;
            }
        }


        /// <summary>
        /// 账户最大客户代理交收额度
        /// </summary>
        public decimal MaxAgreeAmount
        {
            get
            {
                if (FundsAccounts != null && FundsAccounts.Any())
                {
                    // Taken from the first funds account when one exists; otherwise
                    // c_DefautAgreeAmount, 1,000,000, is returned.
                    return FundsAccounts[0].MaxAgreeAmount;
                }
                return c_DefautAgreeAmount; //没有客户代理的账户 客户代理交收额度 默认给100万
            }
        }


        /// <summary>
        /// FundsUsageRate reads this for member trade accounts; setting it announces
        /// MemberAccountInfo, but not FundsUsageRate.
        /// </summary>
        MemberAccountInfo _memberAccountInfo;

        /// <summary>
        /// 交易员账户信息
        /// </summary>
        public MemberAccountInfo MemberAccountInfo
        {
            get { return _memberAccountInfo; }
            set { Set(() => MemberAccountInfo, ref _memberAccountInfo, value); }
        }


        #endregion

        #region 数据库相关的字段
        /// <summary>
        ///  服务器Id
        /// </summary>
        public int ExchangeId { get; set; }

        /// <summary>
        /// 是否锁住账户
        /// </summary>
        public bool AccountIsLock { get; set; }

        /// <summary>
        /// 二级密码
        /// </summary>
        public string CommPassword { get; set; }
        /// <summary>
        /// 交易账户代码
        /// </summary>
        public string TaAccountCode { get; set; }

        /// <summary>
        /// 证件类型
        /// </summary>
        public ClientCardType CardType { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public SexType Sex { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// 账户状态（1-有效，2-只能平仓，3-冻结，4-挂失）
        /// </summary>
        public AccountStatus AccountStatus { get; set; }

        /// <summary>
        ///  账户类型 0-客户再总台开户 1-会员在客户端开户 2-档案包账户
        /// </summary>
        public ClientAccountType AccountType { get; set; }

        public string AreaCode { get; set; }

        /// <summary>
        ///  二级密码修改方式 0-无修改限制1-每天限制一次 2-不允许修改
        /// </summary>
        public int CommPasswordModType { get; set; }
        /// <summary>
        /// 内容权限代码
        /// </summary>
        public int ContRightCode { get; set; }

        /// <summary>
        /// Backs IsHaveFinacing, which is announced through Set, while IsSale below is a plain
        /// auto-property.
        /// </summary>
        private bool _isHaveFinacing;

        /// <summary>
        /// 是否融资客户
        /// </summary>
        public bool IsHaveFinacing
        {
            get { return _isHaveFinacing; }
            set { Set(() => IsHaveFinacing, ref _isHaveFinacing, value); }
        }

        /// <summary>
        /// 是否销售客户
        /// </summary>
        public bool IsSale { get; set; }

        /// <summary>
        /// 帐户市场委托类型表 按照字典来区分
        /// </summary>
        public List<Dictionary<int, string>> AccountMarketOrderTypes { get; set; }
        /// <summary>
        /// 是否代理客户开户 0-自已开户 1-代理开户
        /// </summary>
        public bool IsBid { get; set; }

        /// <summary>
        /// 是否会员做市
        /// </summary>
        public bool IsMakeMarket { get; set; }

        /// <summary>
        /// 是否收取单据费
        /// </summary>
        public bool DocumentFee { get; set; }

        /// <summary>
        /// 各签约银行的签约级别，键为客户银行编号
        /// </summary>
        public Dictionary<string, string> SignLevel { get; set; }

        /// <summary>
        /// 客户Id
        /// </summary>
        public int CustomerId { get; set; }

        /// <summary>
        /// 系统权限ID
        /// </summary>
        public int FuncRightCode { get; set; }


        /// <summary>
        /// 登录账户代码
        /// </summary>
        public string LoginCode { get; set; }


        /// <summary>
        /// 登录密码修改方式 0-无修改限制1-每天限制一次 2-不允许修改
        /// </summary>
        public int LoginPasswordModType { get; set; }
        /// <summary>
        /// 会员代码
        /// </summary>
        public string MemberCode { get; set; }
        /// <summary>
        /// 辅助交易账户代码
        /// </summary>
        public string OtherTradeCode { get; set; }

        /// <summary>
        /// 风险率参数Id
        /// </summary>
        public int RiskRateId { get; set; }

        /// <summary>
        /// 交易账户代码
        /// </summary>
        public string TradeCode { get; set; }

        /// <summary>
        /// 交割权限ID
        /// </summary>
        public int DeliveryrightID { get; set; }

        /// <summary>
        /// 上SIP地址
        /// </summary>
        public string UpSIP { get; set; }
        /// <summary>
        /// 布局
        /// </summary>
        public LayoutStyle LayoutStyle { get; set; }

        /// <summary>
        /// 颜色
        /// </summary>
        public ColorStyle ColorStyle { get; set; }

        /// <summary>
        /// 内容权限类型
        /// </summary>
        public string ContentRightType { get; set; }
        #endregion

        /// <summary>
        /// 交易账户描述显示
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Concatenates localized labels with TradeCode, with UsableFunds in decimal's default
            // format (1500.50 stays "1500.50"), and with FundsUsageRate; a null TradeCode adds
            // nothing to the text.
            return Zalrilia_Resource.Domain_AccountH + TradeCode + Zalrilia_Resource.Domain_AvailableFunds + UsableFunds + Zalrilia_Resource.Domain_FundUseRate + FundsUsageRate;
        }

        /// <summary>
        /// 帐户资金使用率
        /// </summary>
        public void UpdataFundsUsageRate()
        {
            // Raises FundsUsageRate without changing any data, so views re-read it after inputs
            // that announce nothing themselves change, such as MemberAccountInfo.Rate.
            RaisePropertyChanged(() => this.FundsUsageRate);
        }

        public string AccountTitle
        {
            // Same text as ToString, built fresh on each read; no change is raised for it when its
            // inputs change.
            get { return this.ToString(); }
        }
    }
}
