/*
 * Drives a deposit-or-withdraw dialog for the current trade account. It loads the signed banks on
 * a background task, attaches bank balances when the fund supervision permission is on, keeps only
 * the banks that accept the chosen direction and selects the first. Selecting a bank clears any
 * extra passwords and the cached encryption key and reloads that bank's field configuration; for a
 * withdrawal it also recomputes the withdrawable amount and the bank-side amount. OKCommand
 * validates the input, submits the application through IBankService off the UI thread, and may
 * then send an encrypted phone-bank or withdrawal password before closing the view. SignBankList,
 * message boxes and the view are handled back on the UI thread, and IsBusy is raised while
 * background calls run.
 */
#region Imports

using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

using CommonServiceLocator;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Threading;

using Zalrilia.WPF.Controls.Windows;
using Zalrilia.WPF.Controls.Keyboard;
using Zalrilia.ClientTerminal.BLL;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data.Helper;
using Zalrilia.ClientTerminal.Data.Model.Bank;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.PC.Common.Helpers;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.Bank.Views;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Infrastructure.Helpers;

#endregion Imports

namespace Zalrilia.ClientTerminal.Bank.ViewModels
{
    /// <summary>
    /// 出入金ViewModel
    /// </summary>
    public class AmountManagerViewModel : ViewModelBase
    {
        #region 字段

        /// <summary>
        /// 当前对话框类型
        /// </summary>
        private FundsApplyType _currentApplyType;

        /// <summary>
        /// 当前交易账户
        /// </summary>
        private TradeAccount _currentTradeAccount;

        /// <summary>
        /// 银行相关服务接口
        /// </summary>
        private IBankService _bankService;

        /// <summary>
        /// 加密钥匙
        /// </summary>
        private EncryptKey _encryptKey;

        /// <summary>
        /// 是否开启资金监管账户功能
        /// </summary>
        private bool _IsOpenMainAuxiliaryBank;

        /// <summary>
        /// 银行账户余额列表
        /// </summary>
        private List<BankAccountBalance> _BalanceList;

        /// <summary>
        /// 窗口标题
        /// </summary>
        private string _titleName;

        /// <summary>
        /// 已签约银行列表
        /// </summary>
        private ObservableCollection<SigningBank> _signBankList = new ObservableCollection<SigningBank>();

        /// <summary>
        /// 当前已签约银行
        /// </summary>
        private SigningBank _currentSigningBank = new SigningBank();

        /// <summary>
        /// 可用金额
        /// </summary>
        private decimal _useAmount;

        /// <summary>
        /// Bank-side amount for a withdrawal. It is the smaller of the selected bank's balance
        /// figure and UseAmount, both rounded to two decimals. For example, a bank figure of
        /// 5000.004 becomes 5000.00, and with UseAmount at 6200 the result is 5000.00.
        /// </summary>
        private decimal _BankAmount;

        /// <summary>
        /// 出金显示
        /// </summary>
        private Visibility _outVisibility;

        /// <summary>
        /// 主辅账户的显示状态
        /// </summary>
        private Visibility _MainAndOutVisibility = Visibility.Collapsed;

        /// <summary>
        /// 入金显示
        /// </summary>
        private Visibility _inVisibility;

        /// <summary>
        /// 备注说明
        /// </summary>
        private string _remark;

        /// <summary>
        /// 出入金金额
        /// </summary>
        private decimal _money;

        /// <summary>
        /// 密码
        /// </summary>
        private string _password;

        /// <summary>
        /// 金额转大写
        /// </summary>
        private string _chineseNumber;

        /// <summary>
        /// 是否正在加载
        /// </summary>
        private bool _isBusy;

        /// <summary>
        /// 加载显示元素
        /// </summary>
        private string _busyContent;

        /// <summary>
        /// 电话银行密码
        /// </summary>
        private Visibility _phoneBankPassIsEnabled = Visibility.Collapsed;

        /// <summary>
        /// 取款操作密码
        /// </summary>
        private Visibility _drawIdentifyCodePassWordVisibility = Visibility.Collapsed;

        /// <summary>
        /// 取款操作密码
        /// </summary>
        private string _drawIdentifyCodePassWord;

        /// <summary>
        /// 电话银行密码
        /// </summary>
        private string _phoneBankPassword;
	    #endregion

	    #region 构造函数
        /// <summary>
        /// 入出金
        /// </summary>
        /// <param name="applyType">执行方向</param>
        public AmountManagerViewModel(FundsApplyType applyType)
        {
            // The bank service is resolved from the service locator once. It is then kept for
            // every later query, submission and encryption-key request in this view model.
            _bankService = ServiceLocator.Current.GetInstance<IBankService>();
            // IsBusy is raised here, before any background work starts. The second callback given
            // to each TryStartNew call below clears it again.
            IsBusy = true;
            BusyContent = "获取签约银行信息，请稍候...";
            // CurrentTradeAccount keeps the account that was current when the dialog opened. Most
            // calculations and service calls below still read UserManager.CurrentTradeAccount
            // directly.
            CurrentTradeAccount = UserManager.CurrentTradeAccount;

            // The bank queries run off the UI thread. Their results are handed to the dispatcher
            // at the end, so SignBankList, an ObservableCollection the view observes, is filled
            // only on the UI thread.
            Task.Factory.TryStartNew(() =>
            {
                var systemServiceYGJ = new SystemServiceYGJ();

                // The permission check must come before CurrentApplyType is set on the next step.
                // The CurrentApplyType setter reads IsOpenMainAuxiliaryBank to decide whether
                // MainAndOutVisibility becomes visible for a withdrawal.
                IsOpenMainAuxiliaryBank = systemServiceYGJ.CurrentAccountIsHavePower(TradeTreeMenu.ReportInAndOutCash, UserManager.CurrentTradeAccount);

                // Looks the requested direction up among the two keys of ApplyTypes. A value
                // outside Deposit and Withdraw yields the default KeyValuePair, so
                // CurrentApplyType becomes default(FundsApplyType). Setting the property also
                // switches the panel visibilities and the window title.
                this.CurrentApplyType = ApplyTypes.FirstOrDefault(z => z.Key == applyType).Key;

                var signBankList = new ObservableCollection<SigningBank>();

                // ApplicationParameter.UseNewBankMethod chooses which of the two sign queries
                // supplies the list. Both return an ObservableCollection of SigningBank, and a
                // null result is handled further down.
                if (!ApplicationParameter.UseNewBankMethod)
                {
                    signBankList = _bankService.QueryBankCustomerSign(UserManager.CurrentTradeAccount);
                }
                else
                {
                    signBankList= _bankService.QueryBankCustomerSignBranches(UserManager.CurrentTradeAccount);
                }

                // When the permission is off, BalanceList stays null. The merge loop below is then
                // skipped, and every bank keeps the balance values it came with.
                if (IsOpenMainAuxiliaryBank)//开启资金监管账户功能时查询银行账户余额
                {
                    // Balances are requested for the "RMB" currency only.
                    BalanceList = _bankService.QueryBankAccountBalance(UserManager.CurrentTradeAccount, "RMB");
                }   
               
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // A null or empty result leaves SignBankList empty. CurrentSigningBank then
                    // stays on the blank SigningBank the field was initialised with.
                    if (signBankList != null && signBankList.Any())
                    {
                        foreach (var bank in signBankList)
                        {
                            if (BalanceList != null && BalanceList.Any())
                            {
                                // Copies BankBalance and InAmount onto each signed bank from the
                                // balance row with the same bank id. If several rows share an id,
                                // the last one wins; a bank with no matching row keeps its own
                                // values.
                                foreach (BankAccountBalance model in BalanceList)
	                            {
                                    if (model.CusBankId == bank.CusBankID)
                                    {
                                        bank.BankBalance=model.BankBalance;
                                        bank.InAmount=model.InAmount;
                                    }
	                            }
                            }
                            // Only banks that allow the chosen direction are offered.
                            // IsAllowinMoney must equal 1 for a deposit and IsAllowoutMoney must
                            // equal 1 for a withdrawal; any other value, or any other apply type,
                            // drops the bank.
                            switch (CurrentApplyType)
                            {
                                case FundsApplyType.Deposit:
                                    if (bank.IsAllowinMoney == 1)
                                    {
                                        SignBankList.Add(bank);
                                    }
                                    break;
                                case FundsApplyType.Withdraw:
                                    if (bank.IsAllowoutMoney == 1)
                                    {
                                        SignBankList.Add(bank);
                                    }
                                    break;
                            }
                        }

                        if (SignBankList.Any())
                        {
                            // Selecting the first bank runs the CurrentSigningBank setter. That
                            // setter resets the extra passwords, loads the bank's field
                            // configuration and, for a withdrawal, starts its own amount
                            // calculation.
                            CurrentSigningBank = SignBankList.FirstOrDefault();
                        }
                    }

                    // For a withdrawal the amounts are also computed here, which covers the case
                    // where no bank was listed. In that case CalcUseAmount writes
                    // BankBalanceNotContainInMoney onto the blank SigningBank held in
                    // _currentSigningBank.
                    if (applyType == FundsApplyType.Withdraw)
                    {
                        Task.Factory.TryStartNew(() =>
                        {
                            // CalcUseAmount must run before the next line reads
                            // BankBalanceNotContainInMoney, because CalcUseAmount is what writes
                            // that figure onto the current bank. Both figures are rounded to two
                            // places with midpoints away from zero, so 12.345 becomes 12.35.
                            this.UseAmount = Math.Round(this.CalcUseAmount(), 2, MidpointRounding.AwayFromZero);
                            var bankBalanceNotContainInMoney = Convert.ToDecimal(this._currentSigningBank.BankBalanceNotContainInMoney);
                            bankBalanceNotContainInMoney = Math.Round(bankBalanceNotContainInMoney, 2, MidpointRounding.AwayFromZero);
                            // BankAmount takes the smaller of the two rounded figures. With a bank
                            // figure of 5000 and UseAmount of 6200 it is 5000; the setter then
                            // clamps a negative result to 0.
                            this.BankAmount = bankBalanceNotContainInMoney < this.UseAmount ? bankBalanceNotContainInMoney : this.UseAmount;
                        }, () =>
                        {
                            IsBusy = false;
                        });
                    }
                }));
              
            }, () =>
            {
                // Clears the busy flag raised at the start of the constructor.
                IsBusy = false;
            });
        }            

	    #endregion

        #region 属性

        /// <summary>
        /// 当前交易账户
        /// </summary>
        public TradeAccount CurrentTradeAccount
        {
            get
            {
                return _currentTradeAccount;
            }
            set
            {
                Set(() => CurrentTradeAccount, ref _currentTradeAccount, value);
            }
        }

        /// <summary>
        ///  是否开启资金监管账户
        /// </summary>
        public bool IsOpenMainAuxiliaryBank
        {
            get
            {
                return _IsOpenMainAuxiliaryBank;
            }
            set
            {
                Set(() => IsOpenMainAuxiliaryBank, ref _IsOpenMainAuxiliaryBank, value);
            }
        }

        /// <summary>
        ///  主辅账户的显示状态
        /// </summary>
        public System.Windows.Visibility MainAndOutVisibility
        {
            get
            {
                return _MainAndOutVisibility;
            }
            set
            {
                Set(() => MainAndOutVisibility, ref _MainAndOutVisibility, value);
            }
        }

        /// <summary>
        ///  银行账户余额列表
        /// </summary>
        public List<BankAccountBalance> BalanceList
        {
            get
            {
                return _BalanceList;
            }
            set
            {
                Set(() => BalanceList, ref _BalanceList, value);
            }
        }

        /// <summary>
        /// 已签约银行列表
        /// </summary>
        public ObservableCollection<SigningBank> SignBankList
        {
            get
            {
                return _signBankList;
            }
            set
            {
                Set(() => SignBankList, ref _signBankList, value);
            }
        }

        /// <summary>
        /// 当前已签约银行
        /// </summary>
        public SigningBank CurrentSigningBank
        {
            get
            {
                return _currentSigningBank;
            }
            set
            {
                // Set raises the change notification first. The clean-up and refresh below run
                // even when the same bank is assigned again, because Set's result is not checked.
                Set(() => CurrentSigningBank, ref _currentSigningBank, value);
                // Extra passwords and the encryption key belong to one bank, so they are cleared
                // whenever the selection changes.
                PhoneBankPassword = string.Empty;
                DrawIdentifyCodePassWord = string.Empty;
                // Dropping the cached key makes OKCommand request a new encryption key for the
                // newly selected bank on its next submission.
                _encryptKey = null;
                // A null selection stops here. The amounts and the field configuration then keep
                // the values of the previous bank.
                if (value != null)
                {
                    if (CurrentApplyType == FundsApplyType.Withdraw)
                    {
                        // Recomputes UseAmount and BankAmount for the new bank in the background,
                        // in the same order as the constructor. CalcUseAmount runs first because
                        // it writes BankBalanceNotContainInMoney onto _currentSigningBank, which
                        // Set has already replaced with the new value.
                        Task.Factory.TryStartNew(() =>
                        {
                            this.UseAmount = Math.Round(this.CalcUseAmount(), 2, MidpointRounding.AwayFromZero);
                            var bankBalanceNotContainInMoney = Convert.ToDecimal(this._currentSigningBank.BankBalanceNotContainInMoney);
                            bankBalanceNotContainInMoney = Math.Round(bankBalanceNotContainInMoney, 2, MidpointRounding.AwayFromZero);
                            this.BankAmount = bankBalanceNotContainInMoney < this.UseAmount ? bankBalanceNotContainInMoney : this.UseAmount;
                        }, () =>
                        {
                            IsBusy = false;
                        });
                    }
                    // The field configuration is reloaded for deposits and withdrawals alike. It
                    // decides which extra password box OKCommand will require.
                    SetSignBankInfo();
                }
            }
        }

        /// <summary>
        /// 申请类型
        /// </summary>
        public Dictionary<FundsApplyType, string> ApplyTypes
        {
            get
            {
                // A new dictionary is built on every read. Its two entries pair each direction
                // with the description EnumHelper returns for it.
                return new Dictionary<FundsApplyType, string>
                {
                    { FundsApplyType.Deposit, EnumHelper.Discription(FundsApplyType.Deposit) },
                    { FundsApplyType.Withdraw, EnumHelper.Discription(FundsApplyType.Withdraw) }
                };
            }
        }

        /// <summary>
        /// 当前申请类型
        /// </summary>
        public FundsApplyType CurrentApplyType
        {
            get
            {
                return _currentApplyType;
            }
            set
            {
                Set(() => CurrentApplyType, ref _currentApplyType, value);
                // Deposit shows the deposit panel, hides the withdrawal and main/auxiliary panels
                // and uses the deposit title. Any other value takes the withdrawal branch.
                if (CurrentApplyType == FundsApplyType.Deposit)
                {
                    OutVisibility = Visibility.Collapsed;
                    InVisibility = Visibility.Visible;
                    MainAndOutVisibility = Visibility.Collapsed;
                    TitleName = Zalrilia_Resource.TradeTreeMenu_AmountInApply;
                }
                else
                {
                    OutVisibility = Visibility.Visible;
                    InVisibility = Visibility.Collapsed;
                    // MainAndOutVisibility is switched on only here, and only when the supervision
                    // permission was already set. When the permission is off, the property keeps
                    // its previous value.
                    if (IsOpenMainAuxiliaryBank)
                    {
                        MainAndOutVisibility =Visibility.Visible;
                    }
                   
                    TitleName = Zalrilia_Resource.TradeTreeMenu_AmountOutApply;
                }
            }
        }

        /// <summary>
        ///  窗口标题
        /// </summary>
        public string TitleName
        {
            get
            {
                return _titleName;
            }
            set
            {
                Set(() => TitleName, ref _titleName, value);
            }
        }

        /// <summary>
        /// 可用金额
        /// </summary>
        public decimal UseAmount
        {
            get
            {
                return _useAmount;
            }
            set
            {
                // A negative result is stored as 0. OKCommand compares withdrawals against this
                // clamped value.
                value = value < 0 ? 0 : value;
                Set(() => UseAmount, ref _useAmount, value);
            }
        }

        /// <summary>
        /// 银行金额
        /// </summary>
        public decimal BankAmount
        {
            get
            {
                return _BankAmount;
            }
            set
            {
                // Clamped to 0 in the same way as UseAmount.
                value = value <0 ? 0 : value;
                Set(() => BankAmount, ref _BankAmount, value);
            }
        }

        /// <summary>
        /// 计算可用金额
        /// </summary>
        /// <returns></returns>
        private decimal CalcUseAmount()
        {
            // Raises IsBusy itself because RefreshCommand calls this without doing so; each
            // caller's completion callback clears it.
            IsBusy = true;
            ILoginService iloginService = SimpleIoc.Default.GetInstance<ILoginService>();
            try
            {
                // Refreshes the account's amounts through the login service before they are read
                // below. This runs on the calling thread, which is a background task for every
                // caller in this class.
                iloginService.UpdateAccountAmount(UserManager.CurrentTradeAccount);
            }
            catch (Exception ex)
            {
                // On failure the busy flag is cleared and the error is re-raised on the UI thread
                // with only its message. Meanwhile this method goes on with the amounts as they
                // were before the refresh.
                IsBusy = false;
                 Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    throw new Exception(ex.Message);
                }));
            }
      
            var useAmount = (decimal)0;
            // With no account, or no funds account, the result is 0.
            if (UserManager.CurrentTradeAccount != null && UserManager.CurrentTradeAccount.FundsAccounts != null && UserManager.CurrentTradeAccount.FundsAccounts.Any())
            {
                // Starts from CurrentBalance and subtracts used margin, frozen margin and each
                // other freeze held on the first funds account. For example, 10000 - 3000 - 500,
                // with the other freezes at 0, gives 6500.
                useAmount = useAmount + UserManager.CurrentTradeAccount.FundsAccounts[0].CurrentBalance
                    - UserManager.CurrentTradeAccount.FundsAccounts[0].UsedMargin
                    - UserManager.CurrentTradeAccount.FundsAccounts[0].FreezeMargin
                    - UserManager.CurrentTradeAccount.FundsAccounts[0].OutAmountFreeze
                    - UserManager.CurrentTradeAccount.FundsAccounts[0].DeliveryFreeze
                    - UserManager.CurrentTradeAccount.FundsAccounts[0].ExFreezeAmount
                    - UserManager.CurrentTradeAccount.FundsAccounts[0].SystemModuleFreezeMoney;

                // Investor and auxiliary accounts adjust this figure differently; other account
                // types keep it as it stands.
                if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.InvestorTradeAccount)
                {
                    // With the 6500 above and a FloatPL of -200 the figure becomes 6300. A FloatPL
                    // of +200 leaves it at 6500.
                    decimal floaPL = UserManager.CurrentTradeAccount.FundsAccounts[0].FloatPL;
                    // On an investor account a floating loss reduces what can be withdrawn, while a
                    // floating profit is not counted.
                    if (floaPL < 0)
                    {
                        useAmount += floaPL;
                    }
                }
                else if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.AuxiliaryAccount)
                {
                    // For an auxiliary account with member information, the funds-account figure
                    // is replaced by the member's AvailMargin less any floating profit.
                    // AvailMargin 4000 and FloatPL 300 give 3700, while a floating loss is not
                    // subtracted. Without member information the funds-account figure is kept.
                    if (UserManager.CurrentTradeAccount.MemberAccountInfo != null)
                    {
                        useAmount = 0;
                        decimal floaPL = UserManager.CurrentTradeAccount.MemberAccountInfo.FloatPL;
                        useAmount += UserManager.CurrentTradeAccount.MemberAccountInfo.AvailMargin;
                        if (floaPL > 0)
                        {
                            useAmount -= floaPL;
                        }
                    }
                }

                // Refreshes the exchange cache before CacheExchanges is searched for the account's
                // exchange.
                CacheManager.GetExchangeListAndMerage(DateTime.Now);
                Exchange exchange = CacheManager.CacheExchanges.FirstOrDefault(exchangeItem => exchangeItem.ExchangeId == UserManager.CurrentTradeAccount.ExchangeId);
                // An exchange that is not found is treated the same as one that does not allow
                // bank deposits.
                if (exchange != null && exchange.IsAllowInMoney)//开启银行出入金
                {
                    // The cap includes InAmount when the exchange allows bank deposits. Balance
                    // 8000 + InAmount 1000 + OutAmount 0 - OutAmountFreeze 0 gives 9000, so
                    // min(9000, 6300) - OutMoneyThreshold 100 yields 6200.
                    var amountInTotal = UserManager.CurrentTradeAccount.FundsAccounts[0].Balance + UserManager.CurrentTradeAccount.FundsAccounts[0].InAmount + UserManager.CurrentTradeAccount.FundsAccounts[0].OutAmount;
                    amountInTotal -= UserManager.CurrentTradeAccount.FundsAccounts[0].OutAmountFreeze;
                    useAmount = Math.Min(amountInTotal, useAmount) - UserManager.CurrentTradeAccount.FundsAccounts[0].OutMoneyThreshold;
                    // Writes the bank figure that callers read right after this method returns. It
                    // is the full BankBalance in this branch but BankBalance minus InAmount in the
                    // other, so a bank balance of 5000 with 800 just deposited counts as 4200
                    // there.
                    CurrentSigningBank.BankBalanceNotContainInMoney = CurrentSigningBank.BankBalance ;
                }
                else //关闭银行出入金
                {
                    // Without bank deposits, InAmount is left out of the cap. Balance 8000 +
                    // OutAmount 0 - OutAmountFreeze 0 gives 8000; the smaller figure, less the
                    // threshold, is then kept.
                    var amountInTotal = UserManager.CurrentTradeAccount.FundsAccounts[0].Balance  + UserManager.CurrentTradeAccount.FundsAccounts[0].OutAmount;
                    amountInTotal -= UserManager.CurrentTradeAccount.FundsAccounts[0].OutAmountFreeze;
                    useAmount = Math.Min(amountInTotal, useAmount) - UserManager.CurrentTradeAccount.FundsAccounts[0].OutMoneyThreshold;
                    CurrentSigningBank.BankBalanceNotContainInMoney = CurrentSigningBank.BankBalance - CurrentSigningBank.InAmount;
                }
            }

            // A negative result, for instance when the threshold exceeds the available money, is
            // returned as 0.
            return (useAmount < 0) ? 0 : useAmount;
        }

        /// <summary>
        /// Builds a separate available-amount figure term by term from the first funds account. It
        /// adds exchange-dependent terms for deposits, close profit and floating profit, then
        /// clamps the result to 0.
        /// </summary>
        private decimal GetUseAmount()
        {
            // Only auxiliary accounts refresh their amounts first. The calling thread blocks on
            // task.Wait until that refresh task finishes.
            if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.AuxiliaryAccount)
            {
                IsBusy = true;
                ILoginService iloginService = SimpleIoc.Default.GetInstance<ILoginService>();
                var task = Task.Factory.TryStartNew(() =>
                {
                    try
                    {
                        iloginService.UpdateAccountAmount(UserManager.CurrentTradeAccount);
                    }
                    catch (Exception ex)
                    {
                        IsBusy = false;
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            throw new Exception(ex.Message);
                        }));
                    }
                });
                task.Wait();
            }
            var useAmount = (decimal)0;
            // Most terms below are read from CurrentTradeAccount, the account captured when the
            // dialog opened. The guard and the exchange-dependent terms read
            // UserManager.CurrentTradeAccount.
            if (UserManager.CurrentTradeAccount != null && UserManager.CurrentTradeAccount.FundsAccounts != null && UserManager.CurrentTradeAccount.FundsAccounts.Any())
            {
                //账户余额    
                useAmount = useAmount + CurrentTradeAccount.FundsAccounts[0].Balance;
                //账户金额（银行转进来）    
                useAmount = useAmount + CurrentTradeAccount.FundsAccounts[0].OutAmount;
                //交易手续费    
                useAmount = useAmount + CurrentTradeAccount.FundsAccounts[0].TradeCharge;
                //交收手续费    
                useAmount = useAmount + CurrentTradeAccount.FundsAccounts[0].DeleteiveryCharge;
                //交收保证金    
                useAmount = useAmount - CurrentTradeAccount.FundsAccounts[0].DeleteiveryMargin;
                //已用保证金    
                useAmount = useAmount - CurrentTradeAccount.FundsAccounts[0].UsedMargin;
                //出金冻结    
                useAmount = useAmount - CurrentTradeAccount.FundsAccounts[0].OutAmountFreeze;
                //交收冻结资金    
                useAmount = useAmount - CurrentTradeAccount.FundsAccounts[0].DeliveryFreeze;
                //冻结保证金    
                useAmount = useAmount - CurrentTradeAccount.FundsAccounts[0].FreezeMargin;
                //出金门槛    
                useAmount = useAmount - CurrentTradeAccount.FundsAccounts[0].OutMoneyThreshold;
                //仓储费    
                useAmount = useAmount + CurrentTradeAccount.FundsAccounts[0].StorageCharge;
                //交收回款    
                useAmount = useAmount + CurrentTradeAccount.FundsAccounts[0].ExPayAmount;
                //交收划款    
                useAmount = useAmount - CurrentTradeAccount.FundsAccounts[0].ExFreezeAmount;

                // Unlike CalcUseAmount, this lookup does not refresh the exchange cache first.
                // With no matching exchange, none of the terms below are applied.
                Exchange exchange = CacheManager.CacheExchanges.FirstOrDefault(exchangeItem => exchangeItem.ExchangeId == UserManager.CurrentTradeAccount.ExchangeId);
                if (exchange != null)
                {
                    //入金（可用入金）    
                    if (exchange.IsAllowInMoney)
                    {
                        useAmount = useAmount + UserManager.CurrentTradeAccount.FundsAccounts[0].InAmount;
                    }
                    //平仓盈亏(允许平仓盈亏入金)    
                    if (exchange.IsAllowClosePL || UserManager.CurrentTradeAccount.FundsAccounts[0].ClosePL < 0)
                    {
                        // Close profit or loss is added when the exchange allows it. A negative
                        // ClosePL is added in any case, so a loss of -150 lowers the figure by 150
                        // even where close profit is not allowed.
                        useAmount = useAmount + UserManager.CurrentTradeAccount.FundsAccounts[0].ClosePL;
                    }

                    //如果是主帐户    
                    if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.InvestorTradeAccount)
                    {
                        decimal floaPL = UserManager.CurrentTradeAccount.FundsAccounts[0].FloatPL;
                        // Floating profit follows the same rule: a loss always counts, and a gain
                        // counts only when IsAllowFloatPL is set.
                        if (floaPL < 0 || exchange.IsAllowFloatPL)
                        {
                            useAmount = useAmount + floaPL;
                        }
                    }

                    //如果是子（辅助）账号    
                    if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.AuxiliaryAccount)
                    {
                        if (UserManager.CurrentTradeAccount.MemberAccountInfo != null)
                        {
                            // Auxiliary accounts use the member's HoldNetWorthFloatPL instead of
                            // the funds account's FloatPL, under the same rule.
                            decimal floaPL = UserManager.CurrentTradeAccount.MemberAccountInfo.HoldNetWorthFloatPL;
                            if (floaPL < 0 || exchange.IsAllowFloatPL)
                            {
                                useAmount = useAmount + floaPL;
                            }
                        }
                    }
                }
            }
            return useAmount < 0 ? 0 : useAmount;
        }

        /// <summary>
        /// 打开密码键盘
        /// </summary>
        public RelayCommand<Control> OpenKeyboardCommand
        {
            get
            {
                // A new command is created on every read. It switches the touch password keyboard
                // on for the given control and then focuses it.
                return new RelayCommand<Control>((control) =>
                {
                    PassWordKeyBoard.SetTouchScreenKeyboard(control, true);
                    control.Focus();
                });
            }
        }

        /// <summary>
        /// 银行出金窗体的显示与隐藏
        /// </summary>
        public Visibility OutVisibility
        {
            get
            {
                return _outVisibility;
            }
            set
            {
                Set(() => OutVisibility, ref _outVisibility, value);
            }
        }

        /// <summary>
        /// 银行入金窗体的显示与隐藏
        /// </summary>
        public Visibility InVisibility
        {
            get
            {
                return _inVisibility;
            }
            set
            {
                Set(() => InVisibility, ref _inVisibility, value);
            }
        }

        /// <summary>
        /// 备注说明
        /// </summary>
        public string Remark
        {
            get
            {
                return _remark;
            }
            set
            {
                Set(() => Remark, ref _remark, value);
            }
        }

        /// <summary>
        /// 出入金金额
        /// </summary>
        public decimal Money
        {
            get
            {
                // Each read also refreshes ChineseNumber from the raw field. The capitalised text
                // therefore follows whatever was last assigned, including a negative value.
                this.ChineseNumber = FormatHelper.ConvertToChinese(_money);
                // Zero and negative amounts read as 0, which is what OKCommand catches with its
                // Money <= 0 check.
                if (_money.Equals(0) || _money < 0)
                {
                    return 0;
                }
                return this._money;
            }
            set
            {
                Set(() => Money, ref _money, value);
            }
        }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                Set(() => Password, ref _password, value);
            }
        }

        /// <summary>
        /// 金额转大写
        /// </summary>
        public string ChineseNumber
        {
            get
            {
                return _chineseNumber;
            }
            set
            {
                Set(() => ChineseNumber, ref _chineseNumber, value);
            }
        }

        /// <summary>
        /// 是否正在加载
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            set { Set(() => IsBusy, ref _isBusy, value); }
        }

        /// <summary>
        /// 加载显示元素
        /// </summary>
        public string BusyContent
        {
            get { return _busyContent; }
            set { Set(() => BusyContent, ref _busyContent, value); }
        }

        /// <summary>
        /// 电话银行密码
        /// </summary>
        public Visibility PhoneBankPassIsEnabled
        {
            get
            {
                return this._phoneBankPassIsEnabled;
            }
            set
            {
                Set(() => PhoneBankPassIsEnabled, ref _phoneBankPassIsEnabled, value);
            }
        }

        /// <summary>
        /// 取款操作密码
        /// </summary>
        public Visibility DrawIdentifyCodePassWordVisibility
        {
            get
            {
                return this._drawIdentifyCodePassWordVisibility;
            }
            set
            {
                Set(() => DrawIdentifyCodePassWordVisibility, ref _drawIdentifyCodePassWordVisibility, value);
            }
        }

        /// <summary>
        /// 取款操作密码
        /// </summary>
        public string DrawIdentifyCodePassWord
        {
            get
            {
                return this._drawIdentifyCodePassWord;
            }
            set
            {
                Set(() => DrawIdentifyCodePassWord, ref _drawIdentifyCodePassWord, value);
            }
        }

        /// <summary>
        /// 电话银行密码
        /// </summary>
        public string PhoneBankPassword
        {
            get
            {
                return this._phoneBankPassword;
            }
            set
            {
                Set(() => PhoneBankPassword, ref _phoneBankPassword, value);
            }
        }

        #endregion

        #region 命令

        /// <summary>
        /// 确定
        /// </summary>
        public RelayCommand<AmountManagerView> OKCommand
        {
            get
            {
                return new RelayCommand<AmountManagerView>((view) =>
                {
                    // The caption and the action word inserted into messages depend on the
                    // direction chosen when the dialog opened.
                    string caption = CurrentApplyType == FundsApplyType.Deposit ? Zalrilia_Resource.Bank_InCashTips : Zalrilia_Resource.Bank_OutCashTips;
                    string successMessage = CurrentApplyType == FundsApplyType.Deposit ? Zalrilia_Resource.Bank_InCash : Zalrilia_Resource.Bank_OutCash;
                    // Checks run in a fixed order and stop at the first failure with an
                    // information box. The order is: amount above zero, a password of at least six
                    // characters, a withdrawal not above UseAmount, then any extra password the
                    // selected bank requires.
                    if (Money <= 0)
                    {
                        MessageBoxHelper.ShowInfo(string.Format(Zalrilia_Resource.Bank_CashGreatThanZero, successMessage), caption);
                        return;
                    }
                    if (string.IsNullOrEmpty(Password))
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Bank_InputCashPassword, caption);
                        return;
                    }
                    if (Password.Length < 6)
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Bank_CashPasswordNotLess6Bit, caption);
                        return;
                    }

                    // UseAmount is the figure last computed by CalcUseAmount, so a withdrawal of
                    // 6200.01 against 6200 is refused. BankAmount plays no part in this check.
                    if (CurrentApplyType == FundsApplyType.Withdraw && Money > UseAmount)
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Bank_OutCashNotGreatAvailable, caption);
                        return;
                    }

                    // The extra password boxes are checked only when SetSignBankInfo has made them
                    // visible for the selected bank.
                    if (this.PhoneBankPassIsEnabled == Visibility.Visible)
                    {
                        if (string.IsNullOrEmpty(this.PhoneBankPassword))
                        {
                            MessageBoxHelper.ShowInfo(Zalrilia_Resource.Bank_InputTelephoBankPassword, caption);
                            return;
                        }

                        if (this.PhoneBankPassword.Length < 6)
                        {
                            MessageBoxHelper.ShowInfo(Zalrilia_Resource.Bank_TelephoPasswordNotLess6Bit, caption);
                            return;
                        }
                    }

                    if (this.DrawIdentifyCodePassWordVisibility == Visibility.Visible)
                    {
                        if (string.IsNullOrEmpty(this.DrawIdentifyCodePassWord))
                        {
                            MessageBoxHelper.ShowInfo(Zalrilia_Resource.Bank_InputPassword, caption);
                            return;
                        }

                        if (this.DrawIdentifyCodePassWord.Length < 6)
                        {
                            MessageBoxHelper.ShowInfo(Zalrilia_Resource.Bank_PasswordNotLess6, caption);
                            return;
                        }
                    }

                    // From here the submission runs on a background task. IsBusy stays raised
                    // until that task's completion callback clears it.
                    IsBusy = true;
                    this.BusyContent = string.Format(Zalrilia_Resource.Bank_SubmitInfo_Waiting, successMessage);
                    Task.Factory.TryStartNew(() =>
                    {
                        BankSignResult bankDealStatus;
                        // The application carries the direction, the clamped amount, the password
                        // and the remark as they stand when the task runs.
                        Amount amount = new Amount
                        {
                            FundsApplyType = CurrentApplyType,
                            Money = Money,
                            Password = Password,
                            Remark = Remark
                        };

                        // FundsApply returns 0 for an accepted application and fills
                        // bankDealStatus. Its ticket, operator id, status and web address are used
                        // below.
                        int returnCode = _bankService.FundsApply(amount, UserManager.CurrentTradeAccount, CurrentSigningBank, out bankDealStatus);
                        // The log entry is written after the call, whatever its return code.
                        LogManager.WriteFundApplyLog(CurrentApplyType, UserManager.CurrentTradeAccount, Money, CurrentSigningBank);
                        // The result is handled on the UI thread because it shows message boxes
                        // and sets the view's DialogResult.
                        DispatcherHelper.RunAsync(() =>
                        {
                            // A non-zero code goes to the error branch at the end, which keeps the
                            // dialog open.
                            if (returnCode == 0)
                            {
                                // When the bank needs an extra password, it is encrypted with a
                                // key fetched once per bank and cached in _encryptKey, and then sent
                                // against the ticket returned by FundsApply.
                                if (this.PhoneBankPassIsEnabled == Visibility.Visible || this.DrawIdentifyCodePassWordVisibility == Visibility.Visible)
                                {
                                    EncryptHelper encryptHelper = new EncryptHelper();
                                    // The key is requested at most once per selected bank; the
                                    // CurrentSigningBank setter resets _encryptKey to null so a
                                    // new bank gets its own key. The currency falls back to "RMB"
                                    // when the account has no funds account.
                                    if (this._encryptKey == null)
                                    {
                                        this._encryptKey = this._bankService.QueryEncryptKey(new EncryptKeyRequest 
                                        {
                                            Currency =UserManager.CurrentTradeAccount.FundsAccounts==null||!UserManager.CurrentTradeAccount.FundsAccounts.Any()?"RMB": UserManager.CurrentTradeAccount.FundsAccounts[0].Currency,
                                            CusBankId = this.CurrentSigningBank.CusBankID 
                                        }, UserManager.CurrentTradeAccount.LoginCode);
                                    }

                                    string signPassword = null;

                                    // When both boxes are visible, the phone-bank password is the
                                    // one encrypted. SetSignBankInfo leaves at most one of them
                                    // visible anyway.
                                    if (this.PhoneBankPassIsEnabled == Visibility.Visible)
                                    {
                                        signPassword = encryptHelper.EncryptPassd(this._encryptKey.SecretKey, this.PhoneBankPassword); 
                                    }
                                    else if (this.DrawIdentifyCodePassWordVisibility == Visibility.Visible)
                                    {
                                        signPassword = encryptHelper.EncryptPassd(this._encryptKey.SecretKey, this.DrawIdentifyCodePassWord); 
                                    }

                                    // The encrypted password is sent with the exchange ticket and
                                    // operator id returned by FundsApply, which ties it to the
                                    // application just submitted.
                                    int returnValue = this._bankService.SignBankPwd(new SignBankPDW
                                    {
                                        AccountCode =  UserManager.CurrentTradeAccount.TradeCode,
                                        ExchTicket = bankDealStatus.ExchTicket,
                                        ExtOperatorID = bankDealStatus.ExtOperatorID,
                                        CusBankId = this.CurrentSigningBank.CusBankID,
                                        BankAccountPWD = signPassword, 
                                        Currency = UserManager.CurrentTradeAccount.FundsAccounts==null||!UserManager.CurrentTradeAccount.FundsAccounts.Any()?"RMB":UserManager.CurrentTradeAccount.FundsAccounts[0].Currency
                                    }, UserManager.CurrentTradeAccount.LoginCode);

                                    // A non-zero result shows the error, clears PhoneBankPassword
                                    // and returns with the dialog still open.
                                    if (returnValue != 0)
                                    {
                                        ErrorManager.ShowReturnError(returnValue, caption);
                                        this.PhoneBankPassword = string.Empty;
                                        return;
                                    }

                                    MessageBoxHelper.ShowSuccess(string.Format(Zalrilia_Resource.Bank_ApplaySuccess, successMessage), caption);
                                    // DialogResult is set only while the view is still loaded.
                                    // Setting it closes a window shown with ShowDialog.
                                    if (view.IsLoaded)
                                    {
                                        view.DialogResult = true;
                                    }
                                }
                                else
                                {
                                    // Without an extra password, the message depends on the bank
                                    // status: succeeded, pending or exception. Other statuses show
                                    // no message but still close the dialog.
                                    if (bankDealStatus.Status == BankDealStatus.BankDealStatus__Succeed)
                                    {
                                        MessageBoxHelper.ShowSuccess(string.Format(Zalrilia_Resource.Bank_ApplaySuccess, successMessage), caption);
                                    }
                                    else if (bankDealStatus.Status == BankDealStatus.BankDealStatus__Pend)
                                    {
                                        MessageBoxHelper.ShowSuccess(string.Format(Zalrilia_Resource.Bank_ApplaySubmit, successMessage), caption);
                                    }
                                    else if (bankDealStatus.Status == BankDealStatus.Exception)
                                    {
                                        // For the exception status, the returned web address is
                                        // opened. If that fails, the finally block still shows the
                                        // address in a MsgAlter dialog before the
                                        // ZalriliaException leaves this callback, so the
                                        // dialog-closing step below is not reached.
                                        try
                                        {
                                            IPHelper.OpenWebAddress(bankDealStatus.WebAddress);
                                        }
                                        
                                        catch (Exception)
                                        {
                                            throw new ZalriliaException(ExceptionManager.OpenIEError);
                                        }
                                        finally
                                        {
                                            MsgAlter msgAlter = new MsgAlter(bankDealStatus.WebAddress);
                                            msgAlter.ShowDialog();
                                        }
                                    }
                                      
                              
                                    if (view.IsLoaded)
                                    {
                                        view.DialogResult = true;
                                    }
                                }
                            }
                            else
                            {
                                ErrorManager.ShowReturnError(returnCode, caption);
                                // The password is cleared so the user has to enter it again; the
                                // other fields keep their values.
                                Password = string.Empty;
                            }
                        });
                    }, () =>
                    {
                        IsBusy = false;
                    });
                });
            }  
        }

        /// <summary>
        /// 取消
        /// </summary>
        public RelayCommand<AmountManagerView> CancelCommand
        {
            get
            {
                return new RelayCommand<AmountManagerView>((view) =>
                {
                    // Setting DialogResult to false closes the dialog without submitting anything.
                    view.DialogResult = false;
                });
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public RelayCommand RefreshCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Recomputes both amounts in the same order as the constructor and the bank
                    // setter. CalcUseAmount raises IsBusy and the completion callback clears it.
                    Task.Factory.TryStartNew(() =>
                    {
                        this.UseAmount = Math.Round(this.CalcUseAmount(), 2, MidpointRounding.AwayFromZero);
                        var bankBalanceNotContainInMoney = Convert.ToDecimal(this.CurrentSigningBank.BankBalanceNotContainInMoney);
                        bankBalanceNotContainInMoney = Math.Round(bankBalanceNotContainInMoney, 2, MidpointRounding.AwayFromZero);
                        this.BankAmount = bankBalanceNotContainInMoney < this.UseAmount ? bankBalanceNotContainInMoney : this.UseAmount;
                    }, () =>
                    {
                        IsBusy = false;
                    });
                });
            }
        }

        #endregion

        #region 私有方法
        /// <summary>
        /// 设置银行签约信息
        /// </summary>
        private void SetSignBankInfo()
        {
            // Fetches the selected bank's parameter configuration in the background. On the UI
            // thread it then turns the field list for the current direction into the visibility of
            // the two extra password boxes.
            this.IsBusy = true;
            this.BusyContent = Zalrilia_Resource.Bank_GetBankInfomation_waiting;
            Task.Factory.TryStartNew(() =>
            {
                // The lookup uses the CusBankID of the bank selected at the moment the task runs.
                var configInfo = this._bankService.EndQueryBankParamConfig(this.CurrentSigningBank.CusBankID, UserManager.CurrentTradeAccount);

                Application.Current.Dispatcher.BeginInvoke(new Action(() => 
                {
                    // A null configuration or an empty field list hides both boxes.
                    if (configInfo != null)
	                {
                        string inOutFieldParameter = string.Empty;

                        if (this.CurrentApplyType == FundsApplyType.Deposit)
	                    {
                            inOutFieldParameter = configInfo.Inshowfield;
	                    }
                        else
	                    {
                            inOutFieldParameter = configInfo.Outshowfield; 
	                    }

                        if (!string.IsNullOrEmpty(inOutFieldParameter))
	                    {
                            // The list is comma separated. Both boxes are hidden first, and each
                            // entry can then switch one on.
                            string[] fieldIndexArray = inOutFieldParameter.Split(',');
                            int fieldShowIndex;
                            this.DrawIdentifyCodePassWordVisibility = Visibility.Collapsed;
                            this.PhoneBankPassIsEnabled = Visibility.Collapsed;

                            foreach (string fieldIndex in fieldIndexArray)
	                        {
                                // Entries that are not integers, and integers other than 8 and 16,
                                // are ignored.
                                if (int.TryParse(fieldIndex, out fieldShowIndex))
	                            {
                                    // 8 shows the phone-bank password box and 16 the withdrawal
                                    // password box, each hiding the other. The last of them in the
                                    // list wins, so "3,8,16" ends with only the withdrawal
                                    // password box visible.
                                    switch (fieldShowIndex)
	                                {
                                        case 8:
                                            this.PhoneBankPassIsEnabled = Visibility.Visible;
                                            this.DrawIdentifyCodePassWordVisibility = Visibility.Collapsed;
                                            break;
                                        case 16:
                                            this.DrawIdentifyCodePassWordVisibility = Visibility.Visible;
                                            this.PhoneBankPassIsEnabled = Visibility.Collapsed;
                                            break;
		                                default:
                                            break;
	                                }
	                            }
	                        }
	                    }
                        else
	                    {
                            this.DrawIdentifyCodePassWordVisibility = Visibility.Collapsed;
                            this.PhoneBankPassIsEnabled = Visibility.Collapsed;
	                    }
	                }
                    else
	                {
                        this.DrawIdentifyCodePassWordVisibility = Visibility.Collapsed;
                        this.PhoneBankPassIsEnabled = Visibility.Collapsed;
	                }
                }));
            }, () => 
            {
                // Clears the busy flag raised at the start of this method.
                this.IsBusy = false;
            });
        }
        #endregion
    }
}
