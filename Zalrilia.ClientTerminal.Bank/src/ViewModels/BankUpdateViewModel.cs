/*
 * Drives the window for changing a signed bank account. On construction it loads the trade
 * account's signed banks in the background and selects the first one. Each assignment of
 * CurrentSigningBank reloads that bank's display fields and the list of banks it can be switched
 * to. Service calls run on background tasks, results are applied on the UI dispatcher, and IsBusy
 * and BusyContent describe the work in progress. The branch command reuses one BranchView, whose
 * model writes the chosen branch straight into the shared CurrentSigningBank object. OkCommand
 * validates the new account, writes it and the chosen bank id into that same object and submits it
 * through SignUpdate.
 */
using Zalrilia.ClientTerminal.Bank.Views;
using Zalrilia.ClientTerminal.Data.Model.Bank;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.WPF.Controls.Windows;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Zalrilia.ClientTerminal.Bank.ViewModels
{
    /// <summary>
    /// 银行签约信息修改窗口
    /// </summary>
    public class BankUpdateViewModel : GalaSoft.MvvmLight.ViewModelBase
    {
        /// <summary>
        /// The window this model serves; SetSignBankInfo enables or disables its bnt_OK button
        /// directly rather than through a bound property.
        /// </summary>
        private BankUpdateView view;

        #region properties
        private bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                Set(() => IsBusy, ref _isBusy, value);
            }
        }

        /// <summary>
        /// Made visible only when the selected signing bank's CusBankID is "2"; SetSignBankInfo
        /// collapses it for any other bank.
        /// </summary>
        private Visibility _branchMessage = Visibility.Collapsed;
        public Visibility BranchMessage
        {
            get { return _branchMessage; }
            set
            {
                Set(() => BranchMessage, ref _branchMessage, value);
            }

        }

        private string _busyContent;
        /// <summary>
        /// 显示加载中的提示信息
        /// </summary>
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
        /// Created on the first press of ShowBranchViewCommand and kept for later presses; the
        /// branch model cancels closing and hides the window instead, so the same instance can be
        /// shown again.
        /// </summary>
        private BranchView _branchView;
        private BranchViewModel _branchViewModel;
        /// <summary>
        /// Resolved from SimpleIoc in the constructor; every query and the final update go through
        /// it.
        /// </summary>
        private IBankService _bankService;
        private ObservableCollection<SigningBank> _signBankList;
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

        private SigningBank _currentSigningBank;
        /// <summary>
        /// 当前签约信息
        /// </summary>
        public SigningBank CurrentSigningBank
        {
            get { return _currentSigningBank; }
            // SetSignBankInfo runs on every assignment, including one that leaves the value
            // unchanged, because the result of Set is not checked.
            set
            {
                Set(() => CurrentSigningBank, ref _currentSigningBank, value);
                SetSignBankInfo();//选中已签银行后设置相应的信息
            }
        }

        private string newBranchName;
        /// <summary>
        /// 修改分行名称
        /// </summary>
        public string NewBranchName
        {
            get { return newBranchName; }
            set
            {
                Set(() => NewBranchName, ref newBranchName, value);
            }
        }

        /// <summary>
        /// Filled together with NewBranchName from the branch window's SelectBranch once
        /// ShowBranchViewCommand's ShowDialog call returns.
        /// </summary>
        private string _newFullBankId;
        /// <summary>
        /// 新的银行行号键
        /// </summary>
        public string NewFullBankId
        {
            get { return _newFullBankId; }
            set
            {
                Set(() => NewFullBankId, ref _newFullBankId, value);
            }
        }
        private string newBankAccount;
        /// <summary>
        /// 新账号
        /// </summary>
        public string NewBankAccount
        {
            get { return newBankAccount; }
            set
            {
                Set(() => NewBankAccount, ref newBankAccount, value);
            }
        }

        private string newBankAccountConfirm;
        /// <summary>
        /// 确认账号
        /// </summary>
        public string NewBankAccountConfirm
        {
            get { return newBankAccountConfirm; }
            set
            {
                Set(() => NewBankAccountConfirm, ref newBankAccountConfirm, value);
            }
        }



        /// <summary>
        /// 银行列表
        /// </summary>
        List<Banks> BankListSource;

        /// <summary>
        /// BankListSource holds the full bank list; it is fetched only while still null and is
        /// reused for later selections. BankList is the subset named by the selected signing bank's
        /// BankListId, in that order.
        /// </summary>
        private List<Banks> _bankList;

        /// <summary>
        /// 银行列表
        /// </summary>
        public List<Banks> BankList
        {
            get { return _bankList; }
            set
            {
                Set(() => BankList, ref _bankList, value);
            }
        }

        private Banks _selectBankItem;

        /// <summary>
        /// 选择的银行
        /// </summary>
        public Banks SelectBankItem
        {
            get { return _selectBankItem; }
            set
            {
                Set(() => SelectBankItem, ref _selectBankItem, value);
            }
        }


        private string _name;

        /// <summary>
        /// 银行名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                Set(() => Name, ref _name, value);
            }
        }

        private string branchBankName;
        ///// <summary>
        ///// 分行名称
        ///// </summary>
        public string BranchBankName
        {
            get { return branchBankName; }
            set
            {
                Set(() => BranchBankName, ref branchBankName, value);
            }
        }
        private string accountName;

        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName
        {
            get { return accountName; }
            set
            {
                Set(() => AccountName, ref accountName, value);
            }
        }

        /// <summary>
        /// The current account, copied from CurrentSigningBank; Validate rejects a new account
        /// equal to it after trimming both.
        /// </summary>
        private string bankAccount;

        /// <summary>
        /// 银行账号
        /// </summary>
        public string BankAccount
        {
            get { return bankAccount; }
            set
            {
                Set(() => BankAccount, ref bankAccount, value);
            }
        }
        #endregion properties
        #region BankUpdateViewModel

        /// <summary>
        /// Shows the busy state and fetches the signed banks off the UI thread; the second delegate
        /// given to TryStartNew clears IsBusy.
        /// </summary>
        public BankUpdateViewModel(BankUpdateView bankUpdateView)
        {
            view = bankUpdateView;
            IsBusy = true;
            BusyContent = Zalrilia_Resource.Bank_GetBankInfo_Waiting;
            _bankService = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<IBankService>();
            Task.Factory.TryStartNew(
                () =>
                {
                    // The flag picks which service query supplies the signed banks; both take the
                    // current trade account.
                    if (!ApplicationParameter.UseNewBankMethod)
                        SignBankList = _bankService.QueryBankCustomerSign(UserManager.CurrentTradeAccount);
                    else
                    {
                        SignBankList = _bankService.QueryBankCustomerSignBranches(UserManager.CurrentTradeAccount);
                    }

                    // The list is checked and the view is touched on the dispatcher, because WPF
                    // windows and message boxes must be used from the UI thread.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // With no signed bank there is nothing to edit, so the window closes after
                        // the message and nothing is selected.
                        if (SignBankList == null || SignBankList.Count <= 0)
                        {
                            MessageBoxHelper.ShowInfo(Zalrilia_Resource.Bank_NoSignWithBank, Zalrilia_Resource.Bank_Tips);
                            bankUpdateView.Close();
                            return;
                        }
                        // Assigning the first bank triggers SetSignBankInfo through the property
                        // setter, which fills the rest of the form.
                        CurrentSigningBank = SignBankList.FirstOrDefault();
                    }));

                },
            () =>
            {
                IsBusy = false;
            });
        }
       

        #endregion

        #region 新分行按钮 要弹出新分行窗口
        /// <summary>
        /// A new RelayCommand is built on each read of the property. It holds no state of its own,
        /// since the branch window and its model live in fields.
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand<BankUpdateView> ShowBranchViewCommand
        {
            get
            {
                return new GalaSoft.MvvmLight.Command.RelayCommand<BankUpdateView>(win_BankUpdateView =>
                {
                    if (CurrentSigningBank == null)
                    {
                        return;
                    }
                    //弹出新窗口
                    if (_branchView == null && _branchViewModel == null)
                    {
                        // Created with empty province and city names, so the branch model
                        // preselects nothing. It is bound to the CurrentSigningBank current at
                        // this first press and keeps that object for later presses.
                        _branchView = new BranchView
                        {
                            Owner = win_BankUpdateView
                        };
                        _branchViewModel = new BranchViewModel(_branchView, CurrentSigningBank, string.Empty, string.Empty);
                        _branchView.DataContext = _branchViewModel;
                    }
                    else if (string.IsNullOrEmpty(CurrentSigningBank.BranchId))
                    {
                        // On later presses the branches are reloaded only while the signing bank
                        // has no BranchId; the branch window's OK sets it.
                        _branchViewModel.LoadBranchBanks();
                    }
                    _branchView.ShowDialog();
                    // These are read however the dialog ended, OK or cancel. SelectBranch starts
                    // as a fresh Branchs, so before any row is picked the values come from that
                    // empty object.
                    NewBranchName = _branchViewModel.SelectBranch.BankName;
                    NewFullBankId = _branchViewModel.SelectBranch.FullBankId;


                });
            }
        }
        #endregion

        #region 确定按钮
        /// <summary>
        /// Returns at once with no signing bank; otherwise it submits only after Validate passes,
        /// and it leaves the window open on a failed update so the input can be corrected.
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand<BankUpdateView> OkCommand
        {
            get
            {
                return new GalaSoft.MvvmLight.Command.RelayCommand<BankUpdateView>(win_BankUpdateView =>
                {
                    if (CurrentSigningBank == null)
                    {
                        return;
                    }
                    //验证输入
                    if (Validate())
                    {
                        //提交账号修改函数
                        IsBusy = true;
                        BusyContent = Zalrilia_Resource.Bank_SubmitChangeBankInfo_Wait;
                      
                            Task.Factory.TryStartNew(
                                () =>
                                {
                                    // These writes change the same SigningBank object held in
                                    // SignBankList and shared with the branch window, whose OK has
                                    // already written BranchId and BranchBankName into it.
                                    // SetSignBankInfo enables OK only when SelectBankItem is set.
                                    // The stored account is NewBankAccount as typed, although
                                    // Validate compared trimmed text.
                                    CurrentSigningBank.BankAccount = NewBankAccount;
                                    CurrentSigningBank.Id = SelectBankItem.BankId;
                                    int result = _bankService.SignUpdate(CurrentSigningBank, UserManager.CurrentTradeAccount);
                                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        // A result of 0 means success and closes the window; any
                                        // other code is passed to ErrorManager.ShowReturnError for
                                        // display.
                                        if (result == 0)
                                        {
                                            MessageBoxHelper.ShowSuccess(Zalrilia_Resource.Bank_ChangeBankInfoSuccess_Wait, Zalrilia_Resource.Bank_Tips);
                                            win_BankUpdateView.Close();
                                        }
                                        else
                                        {
                                            ErrorManager.ShowReturnError(result, Zalrilia_Resource.Bank_ErrotTips);
                                        }
                                    }));
                                },
                                () =>
                                {
                                    IsBusy = false;
                                });
                       

                    }
                });
            }
        }
        #endregion
        #region 取消按钮
        public GalaSoft.MvvmLight.Command.RelayCommand<BankUpdateView> CancelCommand
        {
            get
            {
                return new GalaSoft.MvvmLight.Command.RelayCommand<BankUpdateView>(win_BankUpdateView =>
                {
                    // WPF ends a window shown with ShowDialog when DialogResult is set, so this
                    // closes it reporting false; nothing is saved.
                    win_BankUpdateView.DialogResult = false;
                });
            }
        }
        #endregion
        #region 验证输入
        /// <summary>
        /// 验证输入
        /// </summary>
        /// <returns></returns>
        private bool Validate()
        {
            // The checks run in order and stop at the first failure, each showing its own message
            // and returning false.
            if (string.IsNullOrEmpty(NewBankAccount))
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Bank_InputBankAccount, Zalrilia_Resource.Bank_Tips);
                return false;
            }
            if (string.IsNullOrEmpty(NewBankAccountConfirm))
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Bank_ConfirmBankAccount, Zalrilia_Resource.Bank_Tips);
                return false;
            }
            //两个账户需匹配
            if (NewBankAccount.Trim() != NewBankAccountConfirm)
            {
                // Reached when the trimmed new account differs from the untrimmed confirmation:
                // new "6222 " with confirm "6222" passes, while new "6222" with confirm "6222 "
                // fails.
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Bank_InputBankAccountDifferent, Zalrilia_Resource.Bank_Tips);
                return false;
            }
            //新账户与旧账户不能相等
            if (NewBankAccount.Trim() == BankAccount.Trim())
            {
                // Reached when the new account equals the current BankAccount after trimming both,
                // for example " 6222" against "6222 ".
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Bank_NewAndOldAccountSame, Zalrilia_Resource.Bank_Tips);
                return false;
            }
            return true;
        }
        #endregion

        #region 选中已签约银行后设置相应的信息
        /// <summary>
        /// 选中已签约银行后设置相应的信息
        /// </summary>
        private void SetSignBankInfo()
        {

            // The parameter lookup and, when needed, the one-time bank list fetch run off the UI
            // thread. The form fields, BankList and the OK button are then updated on the
            // dispatcher.
            IsBusy = true;
            BusyContent = Zalrilia_Resource.Bank_GetBankInfomation_waiting;
            Task.Factory.TryStartNew(
                () =>
                {
                    // The bank's parameter configuration carries BankListId, a comma-separated
                    // list of the bank ids offered in BankList.
                    SigningBank bankParameterModel = _bankService.EndQueryBankParamConfig(CurrentSigningBank.CusBankID, UserManager.CurrentTradeAccount);
                    // The full bank list is fetched only when ids are present and it has not been
                    // fetched yet, so later selections reuse it.
                    if (bankParameterModel != null && !string.IsNullOrEmpty(bankParameterModel.BankListId) && BankListSource == null)
                        BankListSource = _bankService.QueryBankInfo(UserManager.CurrentTradeAccount);

                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        

                        // The read-only fields always reflect the selected signing bank, even when
                        // its parameter lookup gives nothing.
                        Name = CurrentSigningBank.Name;
                        BranchBankName = CurrentSigningBank.BranchBankName;
                        AccountName = CurrentSigningBank.AccountName;
                        BankAccount = CurrentSigningBank.BankAccount;

                        if (bankParameterModel != null && !string.IsNullOrEmpty(bankParameterModel.BankListId))
                        {

                            // Each id has CR and LF trimmed from its ends, with spaces kept, and
                            // is looked up in BankListSource; ids with no match are dropped and
                            // the rest keep their listed order. Example: "01,02\r\n,09" gives
                            // "01", "02" and "09", and if "09" is unknown, BankList holds the
                            // banks for 01 and 02 with 01 selected.
                            string[] idarr = bankParameterModel.BankListId.Split(',');
                            List<Banks> temlist = new List<Banks>();
                            Banks bankmodel;
                            foreach (var item in idarr)
                            {
                                string bankId = item.Trim("\r\n".ToCharArray());
                                bankmodel = BankListSource.FirstOrDefault(c => c.BankId == bankId);
                                if (null != bankmodel)
                                    temlist.Add(bankmodel);
                            }
                            SelectBankItem = temlist.FirstOrDefault();
                            BankList = new List<Banks>(temlist);
                           
                            // OK stays enabled only if at least one listed id matched a known
                            // bank.
                            view.bnt_OK.IsEnabled = SelectBankItem != null;
                        }
                        else
                        {
                            // A missing parameter or an empty BankListId leaves no bank to choose,
                            // so the list is cleared and OK is disabled.
                            MessageBoxHelper.ShowInfo(Zalrilia_Resource.Bank_ChooseSignBankParameterSetError, Zalrilia_Resource.Bank_Tips);
                            BankList = null;
                            view.bnt_OK.IsEnabled = false;
                        }



                        // This check runs last, so it overrides the enabling above: for CusBankID
                        // "2" the branch notice is shown and OK is always disabled.
                        if (CurrentSigningBank.CusBankID == "2")
                        {
                            BranchMessage = Visibility.Visible;
                            view.bnt_OK.IsEnabled = false;
                        }
                        else
                        {
                            BranchMessage = Visibility.Collapsed;
                        }

                    }));
                },
            () =>
            {
                IsBusy = false;
            });


        }

        #endregion
    }
}
