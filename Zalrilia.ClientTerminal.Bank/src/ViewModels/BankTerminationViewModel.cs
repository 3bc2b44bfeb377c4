/*
 * Drives a dialog that cancels the trading account's signing with a bank. The constructor loads
 * the signed banks on a worker thread, keeps those whose ShowCancelSign is 0, and selects the
 * first one, or closes the view when none remain. Selecting a bank runs SetSignBankInfo, which
 * fetches that bank's cancel-sign field codes, shows the matching input fields and may prefetch an
 * encryption key into _encryptKey. OkCommand submits the cancel application and, when a password
 * or withdrawal code field is visible, encrypts that value with the cached key and sends it in a
 * second call. Service calls run through Task.Factory.TryStartNew, UI updates go back through
 * Application.Current.Dispatcher, and IsBusy and BusyContent drive the busy indicator.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.Bank.Views;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Extensions;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Bank;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure;
using Zalrilia.ClientTerminal.Infrastructure.Helpers;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.PC.Common.Helpers;
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.Bank.ViewModels
{
    /// <summary>
    /// Bindable state for the termination view; it keeps a reference to the view so it can enable
    /// or disable bnt_OK directly.
    /// </summary>
    public class BankTerminationViewModel : ViewModelBase
    {
        /// <summary>
        /// 银行签约业务接口
        /// </summary>
        private IBankService _bankService;

        /// <summary>
        /// 视图
        /// </summary>
        private BankTerminationView _view;
        private bool _isBusy;

        /// <summary>
        /// Set raises a change notification only when the value differs; worker tasks write this
        /// property from background threads as well as from the UI thread.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            set
            {
                Set(() => IsBusy, ref _isBusy, value);
            }
        }

        /// <summary>
        /// 加密串
        /// </summary>
        private EncryptKey _encryptKey;

        /// <summary>
        /// Text shown with the busy indicator; each operation sets its own resource string before
        /// it starts.
        /// </summary>
        private string _busyContent;

        public string BusyContent
        {
            get
            {
                return _busyContent;
            }
            set
            {
                Set(() => BusyContent, ref _busyContent, value);
            }
        }

        /// <summary>
        /// 证件类型枚举
        /// </summary>
        public Dictionary<ClientCardType, string> ClientCardTypes
        {
            get
            {
                // Built from the ClientCardType enum on every read; the CurrentSigningBank setter
                // indexes it with the bank's CredentialType to get the display name.
                return EnumExtensions.ToDictionary<ClientCardType>();
            }
        }

        /// <summary>
        /// The constructor replaces the whole collection rather than changing it in place.
        /// </summary>
        private ObservableCollection<SigningBank> _signBankList;

        /// <summary>
        /// 签约银行列表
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

        private SigningBank _currentSigningBank;

        /// <summary>
        /// 当前选择的银行
        /// </summary>
        public SigningBank CurrentSigningBank
        {
            get
            {
                return _currentSigningBank;
            }
            set
            {

                // The new value must be non-null and its CredentialType must be a key of
                // ClientCardTypes, or the lookup below throws; the constructor assigns it only
                // when the list has at least one entry.
                Set(() => CurrentSigningBank, ref _currentSigningBank, value);
                CredentialTypeName = ClientCardTypes[value.CredentialType];
                // Every bank selection re-reads that bank's field list and resets the visible
                // input fields, and drops the key fetched for the previous bank.
                _encryptKey = null;
                SetSignBankInfo();
            }
        }

        private string _credentialTypeName;

        /// <summary>
        /// 证件类型
        /// </summary>
        public string CredentialTypeName
        {
            get
            {
                return _credentialTypeName;
            }
            set
            {
                Set(() => CredentialTypeName, ref _credentialTypeName, value);
            }
        }

        private string _branchName;

        /// <summary>
        /// 支行名称
        /// </summary>
        public string BranchName
        {
            get
            {
                return _branchName;
            }
            set
            {
                Set(() => BranchName, ref _branchName, value);
            }
        }

        /// <summary>
        /// Made visible only while the selected bank has CusBankID "2"; SetSignBankInfo sets it
        /// together with the OK button state.
        /// </summary>
        private Visibility _branchMessage = Visibility.Collapsed;

        /// <summary>
        /// 表示是否需要显示说明为建行用户 初始值为隐藏
        /// </summary>
        public Visibility BranchMessage
        {
            get
            {
                return _branchMessage;
            }
            set
            {
                Set(() => BranchMessage, ref _branchMessage, value);
            }
        }

        /// <summary>
        /// Loading of the signed bank list starts as soon as the view model is built, and the busy
        /// indicator stays up until the second delegate passed to TryStartNew clears it.
        /// </summary>
        public BankTerminationViewModel(BankTerminationView bankTerminationView)
            : base()
        {
            _view = bankTerminationView;

            IsBusy = true;
            BusyContent = Zalrilia_Resource.Bank_GetBankInfo_Waiting;
            _bankService = SimpleIoc.Default.GetInstance<IBankService>();
            Task.Factory.TryStartNew(() =>
            {
                // ApplicationParameter.UseNewBankMethod chooses between the plain signing query
                // and the branch query; both fill SignBankList.
                if (!ApplicationParameter.UseNewBankMethod)
                {
                    SignBankList = _bankService.QueryBankCustomerSign(UserManager.CurrentTradeAccount);
                }
                else
                {
                    SignBankList = _bankService.QueryBankCustomerSignBranches(UserManager.CurrentTradeAccount);
                }
                // Keeps only banks whose ShowCancelSign is 0, so a list with values 0, 1, 0
                // becomes two entries; a null list stays null.
                if (SignBankList != null && SignBankList.Any())
                {
                    SignBankList =
                        new ObservableCollection<SigningBank>(SignBankList.Where(item => item.ShowCancelSign == 0));
                }
                // The check and the selection run on the UI thread because they show a message
                // box, close the window and update bound properties.
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // A null list and an empty filtered list both end the dialog with an info
                    // message.
                    if (SignBankList == null || SignBankList.Count <= 0)
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Bank_NoSignWithBank,
                            Zalrilia_Resource.Bank_BankTerminationTips, false);
                        bankTerminationView.Close();
                        return;
                    }
                    // Assigned through the property rather than the field, so the setter fills
                    // CredentialTypeName and starts SetSignBankInfo.
                    CurrentSigningBank = SignBankList.FirstOrDefault();
                }));
            }, () =>
            {
                IsBusy = false;
            });
        }

        /// <summary>
        /// 确定命令
        /// </summary>
        public RelayCommand<BankTerminationView> OkCommand
        {
            get
            {
                // Each read of the property builds a new command; the view passes itself as the
                // parameter so the handler can set DialogResult and re-enable bnt_OK.
                return new RelayCommand<BankTerminationView>((win_BankTerminationView) =>
                {
                    if (CurrentSigningBank == null)
                    {
                        return;
                    }
                    // Bank id "2" is blocked here as well, matching SetSignBankInfo, which
                    // disables the OK button for that bank.
                    if (CurrentSigningBank.CusBankID == "2")
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Bank_Termination_Message, Zalrilia_Resource.APP_Tips, false);
                        return;
                    }
                    IsBusy = true;
                    BusyContent = Zalrilia_Resource.Bank_SubmitingTerminData_Wait;
                    Task.Factory.TryStartNew(() =>
                    {
                        BankSignResult bankDealStatus;
                        // First step, the cancel application; its out value carries the ticket,
                        // operator id, status and web address used in the rest of this handler.
                        int errorCode = _bankService.BankCaneclSignApply(CurrentSigningBank, UserManager.CurrentTradeAccount, out bankDealStatus);
                        // Read once so that the submit step and the success message agree; after
                        // SetSignBankInfo at most one of these two fields is visible.
                        bool isSendBankKey = CurrentSigningBank.BankPasswordVisibility == System.Windows.Visibility.Visible || CurrentSigningBank.DrawIdentifyCodeVisibility == System.Windows.Visibility.Visible;
                        // The second step runs only when the application succeeded; a non-zero
                        // code goes straight to the error message.
                        if (isSendBankKey && errorCode == 0)
                        {
                            EncryptHelper encrypHelper = new EncryptHelper();
                            // The key prefetched by SetSignBankInfo is reused; it is requested
                            // here only when that prefetch has not stored one yet. The currency is
                            // the first funds account's currency, or "RMB" when the account has no
                            // funds accounts.
                            if (_encryptKey == null)
                            {
                                _encryptKey =
                                    _bankService.QueryEncryptKey(new EncryptKeyRequest()
                                    {
                                        Currency = UserManager.CurrentTradeAccount.FundsAccounts == null || !UserManager.CurrentTradeAccount.FundsAccounts.Any() ? "RMB" : UserManager.CurrentTradeAccount.FundsAccounts[0].Currency,
                                        CusBankId = CurrentSigningBank.CusBankID
                                    }, UserManager.CurrentTradeAccount.LoginCode);
                            }
                            // Stays empty only if neither field is visible, which the
                            // isSendBankKey check above excludes.
                            string cipher = "";
                            // The password takes priority when both fields are visible; otherwise
                            // the withdrawal code is encrypted with the same SecretKey.
                            if (CurrentSigningBank.BankPasswordVisibility == System.Windows.Visibility.Visible)
                            {
                                cipher = encrypHelper.EncryptPassd(_encryptKey.SecretKey, CurrentSigningBank.BankPassword);
                            }
                            else if (CurrentSigningBank.DrawIdentifyCodeVisibility == System.Windows.Visibility.Visible)
                            {
                                cipher = encrypHelper.EncryptPassd(_encryptKey.SecretKey, CurrentSigningBank.DrawIdentifyCode);
                            }
                            // Second step: the encrypted value is sent with ExchTicket and
                            // ExtOperatorID from the application result, and its code replaces the
                            // first one, so a failure in either step reaches the error branch.
                            errorCode = _bankService.SignBankPwd(new SignBankPDW()
                            {
                                AccountCode = UserManager.CurrentTradeAccount.TradeCode,
                                ExchTicket = bankDealStatus.ExchTicket,
                                ExtOperatorID = bankDealStatus.ExtOperatorID,
                                CusBankId = CurrentSigningBank.CusBankID,
                                BankAccountPWD = cipher,
                                Currency = UserManager.CurrentTradeAccount.FundsAccounts == null || !UserManager.CurrentTradeAccount.FundsAccounts.Any() ? "RMB" : UserManager.CurrentTradeAccount.FundsAccounts[0].Currency
                            }, UserManager.CurrentTradeAccount.LoginCode);
                        }
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            if (errorCode == 0)
                            {
                                if (isSendBankKey)//解约密码 或 解约验证码  需要发送证券密钥的解约
                                {
                                    MessageBoxHelper.ShowSuccess(Zalrilia_Resource.Bank_TerminationSuccess, Zalrilia_Resource.Bank_BankTerminationTips, false);
                                    // In this path only the web-confirm status adds anything: the
                                    // address is opened and also shown in a MsgAlter dialog, while
                                    // other statuses get just the success message.
                                    if (bankDealStatus.Status == BankDealStatus.BankDealStatus__BankWebComfirm)
                                    {
                                        IPHelper.OpenWebAddress(bankDealStatus.WebAddress);
                                        new MsgAlter(bankDealStatus.WebAddress).ShowDialog();
                                    }
                                }
                                else
                                {
                                    
                                    // Only the path without a password or code writes the bank
                                    // apply log.
                                    LogManager.WriteBankApplyLog(1, CurrentSigningBank, UserManager.CurrentTradeAccount);
                                    // Statuses outside these three cases show no message, but the
                                    // dialog is still closed below.
                                    switch (bankDealStatus.Status)
                                    {
                                        case BankDealStatus.BankDealStatus__Succeed:
                                            MessageBoxHelper.ShowSuccess(Zalrilia_Resource.Bank_TerminationSuccess, Zalrilia_Resource.Bank_BankTerminationTips, false);
                                            break;
                                        case BankDealStatus.BankDealStatus__BankProcessing:
                                            //申请提交，签约信息审核通过后就会生效
                                            MessageBoxHelper.ShowSuccess(Zalrilia_Resource.Bank_BankTerminationInfoSubmit_Wait, Zalrilia_Resource.Bank_BankTerminationTips, false);
                                            break;
                                        // If opening the page fails, the exception leaves this
                                        // dispatcher callback before DialogResult and bnt_OK are
                                        // set.
                                        case BankDealStatus.BankDealStatus__BankWebComfirm:
                                            try
                                            {
                                                IPHelper.OpenWebAddress(bankDealStatus.WebAddress);
                                            }
                                            catch (Exception)
                                            {
                                                // A failure to open the page is raised as a
                                                // ZalriliaException with OpenIEError. The finally
                                                // block still shows the address dialog first.
                                                throw new ZalriliaException(ExceptionManager.OpenIEError);
                                            }
                                            finally
                                            {
                                                new MsgAlter(bankDealStatus.WebAddress).ShowDialog();
                                            }
                                            break;
                                    }
                                }
                                // Setting DialogResult on a window opened with ShowDialog closes
                                // it and reports success to the caller.
                                win_BankTerminationView.DialogResult = true;
                            }
                            else
                            {
                                // errorCode comes from whichever step failed, the application or
                                // the password submit.
                                ErrorManager.ShowReturnError(errorCode, Zalrilia_Resource.Bank_ErrotTips, false);
                            }
                            // Runs after a failure as well as after a success.
                            win_BankTerminationView.bnt_OK.IsEnabled = true;
                        }));
                    }, () =>
                    {
                        IsBusy = false;
                    });

                });
            }
        }

        /// <summary>
        /// 取消命令
        /// </summary>
        public RelayCommand<BankTerminationView> CancelCommand
        {
            get
            {
                return new RelayCommand<BankTerminationView>((win_BankTerminationView) =>
                {
                    // Closes the window passed as the command parameter without any service call,
                    // leaving DialogResult unset.
                    win_BankTerminationView.Close();
                });
            }
        }


        /// <summary>
        /// 全部折叠
        /// </summary>
        private void SetCollapsed()
        {
            // Resets every optional field of the current bank to hidden, so that only the codes in
            // the newest field list end up visible.
            CurrentSigningBank.PaymentNumberVisibility = Visibility.Collapsed;
            CurrentSigningBank.ProtocolNumberVisibility = Visibility.Collapsed;
            CurrentSigningBank.SignUserIdTypeVisibility = Visibility.Collapsed;
            CurrentSigningBank.AgentNameVisibility = Visibility.Collapsed;
            CurrentSigningBank.AgentCIDNumberVisibility = Visibility.Collapsed;
            CurrentSigningBank.BankPasswordVisibility = Visibility.Collapsed;
            CurrentSigningBank.DrawIdentifyCodeVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 设置签约银行信息
        /// </summary>
        private void SetSignBankInfo()
        {
            // Runs on every bank selection, with its own busy text.
            IsBusy = true;
            BusyContent = Zalrilia_Resource.Bank_GetBankInfomation_waiting;
            Task.Factory.TryStartNew(() =>
            {

                // The configuration query runs on the worker thread. Every visibility change runs
                // inside this dispatcher callback, on the UI thread.
                SigningBank signingbank = _bankService.EndQueryBankParamConfig(CurrentSigningBank.CusBankID, UserManager.CurrentTradeAccount);
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The field list from the configuration query is copied onto the selected bank
                    // object, which also holds the visibility settings.
                    CurrentSigningBank.CancleSignShowField = signingbank.CancleSignShowField;
                    SetCollapsed();
                    // A null or empty field list leaves all fields hidden.
                    if (!string.IsNullOrEmpty(CurrentSigningBank.CancleSignShowField))
                    {
                        // The name and id number fields appear only for person accounts; other
                        // account types keep them hidden even when they are listed.
                        bool isPersonnel = UserManager.CurrentTradeAccount.AccountType == ClientAccountType.Person;
                        // Codes are comma-separated integers; int.Parse throws a FormatException
                        // on an entry that is not a number, such as the empty entry after a
                        // trailing comma.
                        String[] fieldArr = CurrentSigningBank.CancleSignShowField.Split(',');
                        foreach (String field in fieldArr)
                        {
                            // Codes without a case are ignored. For "1,8,16" the payment number is
                            // shown, then the password, then the withdrawal code replaces the
                            // password, so the later of 8 and 16 wins.
                            switch (int.Parse(field))
                            {
                                // Codes 10 and 17 are accepted but show nothing in this dialog.
                                case 10://开户银行代理人姓名
                                    continue;
                                case 17://证券代理人证件号码
                                    continue;
                                case 1://缴费号码
                                    CurrentSigningBank.PaymentNumberVisibility = Visibility.Visible;
                                    continue;
                                case 2://协议号码
                                    CurrentSigningBank.ProtocolNumberVisibility = Visibility.Visible;
                                    continue;
                                case 11://证件号码
                                    CurrentSigningBank.AgentCIDNumberVisibility = isPersonnel? Visibility.Visible:Visibility.Collapsed;
                                    continue;
                                case 9://姓名
                                    CurrentSigningBank.AgentNameVisibility = isPersonnel? Visibility.Visible:Visibility.Collapsed;
                                    continue;
                                // Password and withdrawal code exclude each other: each case hides
                                // the other field.
                                case 8://银行密码
                                    CurrentSigningBank.BankPasswordVisibility = Visibility.Visible;
                                    CurrentSigningBank.DrawIdentifyCodeVisibility = Visibility.Collapsed;
                                    // The key is requested in the background the first time a
                                    // password or code field appears for the selected bank.
                                    // OkCommand reuses the cached key.
                                    if (_encryptKey == null)
                                    {
                                        // This worker task sets IsBusy itself and its completion
                                        // delegate clears it, separately from the outer busy
                                        // state.
                                        Task.Factory.TryStartNew(() =>
                                        {
                                            IsBusy = true;
                                            _encryptKey =
                                     _bankService.QueryEncryptKey(new EncryptKeyRequest()
                                     {
                                         Currency = UserManager.CurrentTradeAccount.FundsAccounts == null || !UserManager.CurrentTradeAccount.FundsAccounts.Any() ? "RMB" : UserManager.CurrentTradeAccount.FundsAccounts[0].Currency,
                                         CusBankId = CurrentSigningBank.CusBankID
                                     }, UserManager.CurrentTradeAccount.LoginCode);
                                            // An empty SecretKey only raises a message;
                                            // _encryptKey stays assigned, so OkCommand uses this
                                            // object rather than requesting a new one.
                                            if (string.IsNullOrEmpty(_encryptKey.SecretKey))
                                            {
                                                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                                {
                                                    MessageBoxHelper.ShowQuestion(Zalrilia_Resource.Bank_NoGetIncryption, Zalrilia_Resource.Bank_Error, false);
                                                }));
                                            }
                                        }, () =>
                                        {
                                            IsBusy = false;
                                        });
                                    }
                                    continue;
                                case 16://提款验证码
                                    CurrentSigningBank.DrawIdentifyCodeVisibility = Visibility.Visible;
                                    CurrentSigningBank.BankPasswordVisibility = Visibility.Collapsed;
                                    // Same prefetch as for the password field, using the same bank
                                    // id and currency rule.
                                    if (_encryptKey == null)
                                    {
                                        Task.Factory.TryStartNew(() =>
                                        {
                                            IsBusy = true;
                                            _encryptKey =
                                     _bankService.QueryEncryptKey(new EncryptKeyRequest()
                                     {
                                         Currency = UserManager.CurrentTradeAccount.FundsAccounts == null || !UserManager.CurrentTradeAccount.FundsAccounts.Any() ? "RMB" : UserManager.CurrentTradeAccount.FundsAccounts[0].Currency,
                                         CusBankId = CurrentSigningBank.CusBankID
                                     }, UserManager.CurrentTradeAccount.LoginCode);
                                            if (string.IsNullOrEmpty(_encryptKey.SecretKey))
                                            {
                                                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                                {
                                                    MessageBoxHelper.ShowQuestion(Zalrilia_Resource.Bank_NoGetIncryption, Zalrilia_Resource.Bank_Error, false);
                                                }));
                                            }
                                        }, () =>
                                        {
                                            IsBusy = false;
                                        });
                                    }
                                    continue;
                                // Code 18 reveals the SignUserIdType field.
                                case 18://操作员
                                    CurrentSigningBank.SignUserIdTypeVisibility = Visibility.Visible;
                                    continue;
                            }
                        }
                    }
                    // Bank id "2" shows BranchMessage and disables OK; any other bank enables OK
                    // again, which also lifts the block after switching away from bank "2".
                    if (CurrentSigningBank.CusBankID == "2")
                    {
                        BranchMessage = Visibility.Visible;
                        _view.bnt_OK.IsEnabled = false;
                    }
                    else
                    {
                        BranchMessage = Visibility.Collapsed;
                        _view.bnt_OK.IsEnabled = true;
                    }
                }));
            }, () =>
            {
                IsBusy = false;
            });
        }
    }
}
