/*
 * Runs a three-step WPF wizard that signs a bank contract for the current trade account: the
 * trader picks a bank, reads the terms, fills in account details and submits. The constructor
 * loads the customer's banks in the background and builds one radio button per bank. A click makes
 * that bank CurrentSigningBank, resets its entered fields and hides every optional field.
 * NextCommand and ReturnCommand move _currentStatus between steps, restyle the step headers and
 * switch panels. Entering the fill step resolves the allowed banks, shows the fields named by
 * ShowField and may fetch the encryption key. OkCommand validates and submits, encrypting any
 * password or draw code with that key. The province, city, card type and bank setters all write
 * straight into CurrentSigningBank, so it must be set before they receive non-null values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.Bank.Views;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Extensions;
using Zalrilia.ClientTerminal.Data.Helper;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Bank;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Helpers;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.PC.Common.Helpers;
using Zalrilia.WPF.Controls.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Zalrilia.ClientTerminal.CustomException;

namespace Zalrilia.ClientTerminal.Bank.ViewModels
{
    /// <summary>
    /// Drives BankSigningView partly through bound properties and partly by setting its named
    /// controls (grids, buttons, step titles) directly. The view is passed in both to the
    /// constructor and to each command.
    /// </summary>
    public class BankSigningViewModel : ViewModelBase
    {
        /// <summary>
        /// Resolved from the SimpleIoc container in the constructor. Every query and submit in this
        /// class goes through it.
        /// </summary>
        IBankService _bankService;

        /// <summary>
        /// NextCommand moves SelectBank to ReadInfo and ReadInfo to FillInfo. ReturnCommand moves
        /// back one step. Validate refuses to submit outside FillInfo.
        /// </summary>
        CurrentStatus _currentStatus = CurrentStatus.SelectBank;//当前第几步
        // Branch 绑定的视图
        BranchView _branchView;
        /// <summary>
        /// Created together with _branchView on the first ShowBranchViewCommand and reused after
        /// that.
        /// </summary>
        private BranchViewModel _branchViewModel;

        /// <summary>
        /// Key for encrypting the bank password or draw code of the current bank. It is cleared by
        /// BankChanged, so picking another bank makes the next fill step query a key for that
        /// bank's CusBankID.
        /// </summary>
        private EncryptKey _encryptKey;

        private bool _isBusy = false;
        /// <summary>
        /// Bound busy indicator. Each background task here is started with a second lambda that
        /// sets it back to false.
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            set { Set(() => IsBusy, ref _isBusy, value); }
        }

        private String _busyContent;
        public String BusyContent
        {
            get { return _busyContent; }
            set { Set(() => BusyContent, ref _busyContent, value); }
        }

        private Dictionary<ClientCardType, string> _clientCardTypes;
        /// <summary>
        /// Built on first read from the ClientCardType enum and then cached. BankChanged takes its
        /// first entry as the default credential type.
        /// </summary>
        public Dictionary<ClientCardType, string> ClientCardTypes
        {
            get { return _clientCardTypes ?? (_clientCardTypes = EnumExtensions.ToDictionary<ClientCardType>()); }
        }

        ObservableCollection<SigningBank> AccoumtBankSignList; // 账户的签约银行列表
        SigningBank _currentSigningBank;
        /// <summary>
        /// The record being edited and finally submitted. radiobnt_Click sets it to the clicked
        /// bank's SigningBank. BankChanged, the field setters and the ShowField switch then mutate
        /// that same object.
        /// </summary>
        public SigningBank CurrentSigningBank
        {
            get { return _currentSigningBank; }
            set { Set(() => CurrentSigningBank, ref _currentSigningBank, value); }
        }

        // 省份列表
        List<Province> _ProvinceList;
        /// <summary>
        /// The province list loaded in the fill step when ShowField contains 12.
        /// </summary>
        public List<Province> ProvinceList
        {
            get { return _ProvinceList; }
            set
            {
                Set(() => ProvinceList, ref _ProvinceList, value);
                // Picks the first province only while none is selected. The CurrentProvince setter
                // then loads that province's cities, and the CityList setter picks the first city,
                // so one assignment fills ProvinceCode and CityCode. A later reload keeps the
                // existing selection.
                if (CurrentProvince == null && ProvinceList != null && ProvinceList.Count > 0)
                {
                    CurrentProvince = ProvinceList.First();
                }
            }
        }

        // 当前选择的省份
        private Province _CurrentProvince;
        public Province CurrentProvince
        {
            get { return _CurrentProvince; }
            set
            {
                // Only a real change to a non-null province writes ProvinceCode and reloads
                // cities. Setting null clears the selection but leaves CurrentSigningBank and
                // CityList as they were.
                if (_CurrentProvince != value)
                {
                    if (value != null)
                    {
                        // The city query runs synchronously on whichever thread sets this
                        // property. CityList is assigned before CurrentProvince itself, so the
                        // first city is already chosen when the province change is announced.
                        CurrentSigningBank.ProvinceCode = value.ProvinceCode;
                        // 获取城市 改变省份的时候就重新获取城市
                        CityList = _bankService.QueryCityInfo(value.ProvinceCode, UserManager.CurrentTradeAccount);
                    }
                }
                Set(() => CurrentProvince, ref _CurrentProvince, value);
            }
        }
        // 市列表
        private List<City> _CityList;
        public List<City> CityList
        {
            get { return _CityList; }
            set
            {
                // Auto-selection happens only when a different list instance arrives and it has at
                // least one city. A null or empty list leaves the previous CurrentCity, and its
                // CityCode, in place.
                if (_CityList != value)
                {
                    if (value != null && value.Count > 0)
                    {
                        CurrentCity = value.First();
                    }
                }
                Set(() => CityList, ref _CityList, value);
            }
        }
        // 当前选择的城市

        public List<DropDataTemplate> BankCardTypeList
        {
            // Builds a new list from the BankCardType enum on every read, so each binding read
            // gets a fresh list.
            get { return EnumHelper.EnumToDictionary(typeof(BankCardType)); }
        }

        private City _CurrentCity;
        public City CurrentCity
        {
            get { return _CurrentCity; }
            set
            {
                // Copies CityCode into the signing record only when the city actually changes to a
                // non-null value.
                if (_CurrentCity != value)
                {
                    if (value != null)
                    {
                        CurrentSigningBank.CityCode = value.CityCode;
                    }
                }
                Set(() => CurrentCity, ref _CurrentCity, value);
            }
        }
        // 银行类型
        private DropDataTemplate _CurrntBankCardType;
        public DropDataTemplate CurrentBankCardType
        {
            get { return _CurrntBankCardType; }
            set
            {
                // Stores the selected entry's Value as the record's BankCardType. A null selection
                // leaves the previous value.
                if (_CurrntBankCardType != value)
                {
                    if (value != null)
                    {
                        CurrentSigningBank.BankCardType = value.Value;
                    }
                }
                Set(() => CurrentBankCardType, ref _CurrntBankCardType, value);
            }
        }

        /// <summary>
        /// Every bank the service knows. It is fetched on the first entry to the fill step and then
        /// reused for later entries and for other selected banks.
        /// </summary>
        private List<Banks> BankListSource;
        private ObservableCollection<Banks> _bankList;
        /// <summary>
        /// The banks allowed for the selected signing bank: the ids in its BankListId, in that
        /// order, that exist in BankListSource.
        /// </summary>
        public ObservableCollection<Banks> BankList
        {
            get { return _bankList; }
            set { Set(() => BankList, ref _bankList, value); }
        }

        private Banks _selectBankItem;
        public Banks SelectBankItem
        {
            get { return _selectBankItem; }
            set
            {
                // The notification comes first, then the chosen bank's id and name are copied into
                // the record. A null selection leaves Id and Name unchanged. Validate rejects the
                // submit while either is empty.
                Set(() => SelectBankItem, ref _selectBankItem, value);
                if (value != null)
                {
                    CurrentSigningBank.Id = value.BankId;
                    CurrentSigningBank.Name = value.BankName;
                }
            }
        }
        private string _bankAccountConfirm;
        /// <summary>
        /// Second entry of the bank account number. Validate requires it to equal BankAccount
        /// exactly. BankChanged clears it.
        /// </summary>
        public string BankAccountConfirm
        {
            get { return _bankAccountConfirm; }
            set { Set(() => BankAccountConfirm, ref _bankAccountConfirm, value); }
        }
        /// <summary>
        /// Kept so SetCollapsed can enable or disable the Next button outside the commands.
        /// </summary>
        private BankSigningView bankSigningView { get; set; }
        /// <summary>
        /// This is the can-execute result of OkCommand. It is set to false when the key query
        /// returns a blank SecretKey, and back to true when a later query returns one or the bank changes.
        /// </summary>
        public bool canOkConmmad = true;//加密秘钥是否获取
        /// <summary>
        /// 构造法
        /// </summary>
        /// <param name="win_bankSigningView"></param>
        public BankSigningViewModel(BankSigningView win_bankSigningView)
        {
            // Next stays disabled until the bank list has loaded and a bank has been selected.
            // SetCollapsed turns it back on, except for bank id "2".
            win_bankSigningView.bnt_Next.IsEnabled = false;
            bankSigningView = win_bankSigningView;
            _bankService = SimpleIoc.Default.GetInstance<IBankService>();
            IsBusy = true;
            BusyContent = Resources.Zalrilia_Resource.Bank_GetBankInfo_Waiting;
            // Only the customer bank query runs on the worker thread. Everything that touches
            // controls is marshalled to the UI dispatcher.
            Task.Factory.TryStartNew(() =>
            {
                List<SigningBank> list = _bankService.QueryCusBankInfo(UserManager.CurrentTradeAccount);
                Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                {
                    // With no banks returned, no radio buttons are built and Next stays disabled.
                    if (list != null && list.Count > 0)
                    {
                        int i = 0;
                        win_bankSigningView.grid_SelectBank.Children.Clear();
                        // Only banks flagged ShowSignType_Show are offered. If the filter removes
                        // all of them, CurrentSigningBank stays null, SetCollapsed returns early
                        // and Next stays disabled.
                        list = list.Where(bank => bank.ShowBankSign == ShowBankSign.ShowSignType_Show).ToList();
                        foreach (SigningBank item in list)
                        {
                            // Per-bank parameters are fetched inside the dispatcher callback.
                            // ShowField and BankListId are copied onto the item because
                            // NextCommand reads them from CurrentSigningBank when the fill step
                            // opens.
                            SigningBank signBank = _bankService.EndQueryBankParamConfig(item.CusBankID, UserManager.CurrentTradeAccount);
                            if (signBank != null)
                            {
                                item.ShowField = signBank.ShowField;
                                item.BankListId = signBank.BankListId;
                                // An empty RiskTip is replaced by the default resource text. A
                                // null RiskTip leaves the item's own value untouched.
                                if (signBank.RiskTip != null)
                                {
                                    if (signBank.RiskTip.Equals("") || signBank.RiskTip == null)
                                    {
                                        signBank.RiskTip = Resources.Zalrilia_Resource.vail_RiskTip;
                                    }
                                    item.RiskTip = signBank.RiskTip;
                                }
                            }
                            // One auto-height row per bank. The counter i gives the row index, so
                            // banks appear in list order.
                            win_bankSigningView.grid_SelectBank.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                            string content = string.Empty;
                            // Bank id "2" gets a formatted procedure text built from its name
                            // instead of the plain name. SetCollapsed also keeps Next disabled for
                            // this id.
                            if (item.CusBankID == "2") // 建行提示
                            {
                                content = string.Format(Resources.Zalrilia_Resource.Bank_CCB_SignProcedures, item.CusBankName);
                            }
                            else
                            {
                                content = item.CusBankName;
                            }
                            // The SigningBank travels in Tag, which is how radiobnt_Click finds
                            // the bank that was chosen.
                            RadioButton r_Bank = new RadioButton()
                            {
                                Tag = item,
                                Content = content,
                                Margin = new Thickness(5),
                                VerticalAlignment = VerticalAlignment.Center,
                            };
                            r_Bank.Foreground = r_Bank.FindResource("ZalriliaBrush84") as Brush;
                            r_Bank.Click += radiobnt_Click;
                            win_bankSigningView.grid_SelectBank.Children.Add(r_Bank);
                            r_Bank.SetValue(Grid.RowProperty, i);
                            // Setting IsChecked in code does not raise Click in WPF. So the
                            // handler is called directly with null args to make the first bank
                            // current, reset its fields and enable Next.
                            if (i == 0)
                            {
                                r_Bank.IsChecked = true;
                                radiobnt_Click(r_Bank, null);
                            }
                            i++;
                        }
                        // Runs SetCollapsed again for whatever bank is current once all buttons
                        // exist, settling the Next button state.
                        SetCollapsed();
                    }
                    else
                    {
                        win_bankSigningView.bnt_Next.IsEnabled = false;
                    }

                }));
            }, () => IsBusy = false);
        }

        /// <summary>
        /// 返回按钮
        /// </summary>
        public RelayCommand<BankSigningView> ReturnCommand
        {
            get
            {
                return new RelayCommand<BankSigningView>((win_BankSigningView) =>
                {
                    // From ReadInfo it goes back to bank selection. From any other step, in
                    // practice FillInfo since Return is hidden on the first step, it goes back to
                    // ReadInfo.
                    if (_currentStatus == CurrentStatus.ReadInfo)
                    {
                        _currentStatus = CurrentStatus.SelectBank;
                        win_BankSigningView.StepTitle.Foreground = win_BankSigningView.FindResource("ZalriliaBrush10") as Brush;
                        win_BankSigningView.Step2Title.Foreground = win_BankSigningView.FindResource("ZalriliaBrush84") as Brush;
                        win_BankSigningView.path_ReadInfoTitle.Fill = win_BankSigningView.FindResource("ZalriliaBrush56") as Brush;
                        win_BankSigningView.path_ReadInfoTitle.Stroke = win_BankSigningView.FindResource("ZalriliaBrush54") as Brush;
                        win_BankSigningView.path_SelectBankTitle.Fill = win_BankSigningView.FindResource("ZalriliaBrush3") as Brush;
                        win_BankSigningView.path_SelectBankTitle.Stroke = win_BankSigningView.FindResource("ZalriliaBrush55") as Brush;

                        // Replaces the IsEnabled binding that NextCommand put on Next, so the
                        // terms checkbox no longer controls it on the first step.
                        win_BankSigningView.bnt_Next.SetBinding(Button.IsEnabledProperty, "");
                        win_BankSigningView.grid_ReadInfo.Visibility = Visibility.Collapsed;
                        win_BankSigningView.grid_SelectBank.Visibility = Visibility.Visible;
                        win_BankSigningView.checkBox.Visibility = Visibility.Collapsed;
                        // Return is hidden on the first step and shown again by NextCommand.
                        win_BankSigningView.bnt_Return.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        _currentStatus = CurrentStatus.ReadInfo;
                        win_BankSigningView.Step2Title.Foreground = win_BankSigningView.FindResource("ZalriliaBrush10") as Brush;
                        win_BankSigningView.Step3Title.Foreground = win_BankSigningView.FindResource("ZalriliaBrush84") as Brush;
                        win_BankSigningView.path_FillInfoTitle.Fill = win_BankSigningView.FindResource("ZalriliaBrush56") as Brush;
                        win_BankSigningView.path_FillInfoTitle.Stroke = win_BankSigningView.FindResource("ZalriliaBrush54") as Brush;
                        win_BankSigningView.path_ReadInfoTitle.Stroke = win_BankSigningView.FindResource("ZalriliaBrush55") as Brush;
                        win_BankSigningView.path_ReadInfoTitle.Fill = win_BankSigningView.FindResource("ZalriliaBrush3") as Brush;

                        win_BankSigningView.grid_FillInfo.Visibility = Visibility.Collapsed;
                        win_BankSigningView.grid_ReadInfo.Visibility = Visibility.Visible;
                        // Next's IsEnabled is still bound to this checkbox from the forward move,
                        // so checking it keeps Next usable when coming back from the fill step.
                        win_BankSigningView.checkBox.IsChecked = true;
                        win_BankSigningView.checkBox.Visibility = Visibility.Visible;
                        // Reverses the fill step's swap, where Next is hidden and OK shown.
                        win_BankSigningView.bnt_Next.Visibility = Visibility.Visible;
                        win_BankSigningView.bnt_OK.Visibility = Visibility.Collapsed;
                    }
                });
            }
        }


        /// <summary>
        /// 下一步
        /// </summary>
        public RelayCommand<BankSigningView> NextCommand
        {
            get
            {
                return new RelayCommand<BankSigningView>((win_BankSigningView) =>
                {
                    // SelectBank moves to ReadInfo. Any other state moves to FillInfo; Next is
                    // hidden in FillInfo, so this path normally starts from ReadInfo.
                    if (_currentStatus == CurrentStatus.SelectBank) // 到阅读信息
                    {
                        _currentStatus = CurrentStatus.ReadInfo;
                        win_BankSigningView.Step2Title.Foreground = win_BankSigningView.FindResource("ZalriliaBrush10") as Brush;
                        win_BankSigningView.StepTitle.Foreground = win_BankSigningView.FindResource("ZalriliaBrush84") as Brush;
                        win_BankSigningView.path_SelectBankTitle.Fill = win_BankSigningView.FindResource("ZalriliaBrush56") as Brush;
                        win_BankSigningView.path_SelectBankTitle.Stroke = win_BankSigningView.FindResource("ZalriliaBrush54") as Brush;
                        win_BankSigningView.path_ReadInfoTitle.Fill = win_BankSigningView.FindResource("ZalriliaBrush3") as Brush;
                        win_BankSigningView.path_ReadInfoTitle.Stroke = win_BankSigningView.FindResource("ZalriliaBrush55") as Brush;

                        // The checkbox is unchecked first, and Next's IsEnabled is then bound to
                        // its IsChecked by element name. The trader must tick it to pass the terms
                        // step.
                        win_BankSigningView.checkBox.IsChecked = false;
                        Binding binder = new System.Windows.Data.Binding()
                        {
                            ElementName = "checkBox",
                            Path = new System.Windows.PropertyPath("IsChecked"),
                        };
                        win_BankSigningView.bnt_Next.SetBinding(Button.IsEnabledProperty, binder);

                        win_BankSigningView.grid_SelectBank.Visibility = Visibility.Collapsed;
                        win_BankSigningView.grid_ReadInfo.Visibility = Visibility.Visible;
                        win_BankSigningView.checkBox.Visibility = Visibility.Visible;
                        win_BankSigningView.bnt_Return.Visibility = Visibility.Visible;
                    }

                    else // 到填写信息
                    {
                        _currentStatus = CurrentStatus.FillInfo;
                        win_BankSigningView.Step3Title.Foreground = win_BankSigningView.FindResource("ZalriliaBrush10") as Brush;
                        win_BankSigningView.Step2Title.Foreground = win_BankSigningView.FindResource("ZalriliaBrush84") as Brush;
                        win_BankSigningView.path_ReadInfoTitle.Fill = win_BankSigningView.FindResource("ZalriliaBrush56") as Brush;
                        win_BankSigningView.path_ReadInfoTitle.Stroke = win_BankSigningView.FindResource("ZalriliaBrush54") as Brush;
                        win_BankSigningView.path_FillInfoTitle.Stroke = win_BankSigningView.FindResource("ZalriliaBrush55") as Brush;
                        win_BankSigningView.path_FillInfoTitle.Fill = win_BankSigningView.FindResource("ZalriliaBrush3") as Brush;
                        win_BankSigningView.grid_ReadInfo.Visibility = Visibility.Collapsed;
                        win_BankSigningView.grid_FillInfo.Visibility = Visibility.Visible;
                        win_BankSigningView.checkBox.Visibility = Visibility.Collapsed;
                        win_BankSigningView.bnt_Next.Visibility = Visibility.Collapsed;
                        win_BankSigningView.bnt_OK.Visibility = Visibility.Visible;
                        //绑定银行列表源
                        if (!string.IsNullOrEmpty(CurrentSigningBank.BankListId))
                        {
                            //处理银行
                            if (BankListSource == null)
                            {
                                // The full list is fetched synchronously on the UI thread, and
                                // only once.
                                BankListSource = _bankService.QueryBankInfo(UserManager.CurrentTradeAccount);
                            }



                            // Ids come as a comma list and are matched after trimming. Ids with no
                            // match are dropped. For "3,7,9" with no bank 7 in the source, the
                            // list becomes banks 3 and 9, and 3 is preselected.
                            string[] bank_list = CurrentSigningBank.BankListId.Split(',');
                            List<Banks> list = new List<Banks>();
                            foreach (var bankId in bank_list)
                            {
                                var temp = bankId.Trim("\\r\\n".ToCharArray());
                                var _bank = BankListSource.FirstOrDefault(c => c.BankId == temp);
                                if (_bank != null)
                                {
                                    list.Add(_bank);
                                }
                            }

                            // Set before BankList so the first bank's id and name are already in
                            // the record. When nothing matched this is null, Id and Name stay
                            // empty from BankChanged, and Validate asks the trader to select a
                            // bank.
                            SelectBankItem = list.FirstOrDefault();
                            BankList = new ObservableCollection<Banks>(list);
                            // OK is enabled even when the filtered list is empty. Validate catches
                            // that case instead.
                            win_BankSigningView.bnt_OK.IsEnabled = true;
                        }
                        else
                        {
                            MessageBoxHelper.ShowInfo(Zalrilia_Resource.Bank_SignBank_ParameterError, Zalrilia_Resource.Bank_Tips, false);
                            BankList = null;
                            win_BankSigningView.bnt_OK.IsEnabled = false;
                        }
                        // The agent name, card type and id fields (codes 9 to 11) are shown only
                        // for personal accounts.
                        bool isPersonalAccount = UserManager.CurrentTradeAccount.AccountType == ClientAccountType.PersonalAccount;
                        // ShowField is a comma list of numeric field codes, and each known code
                        // makes one field visible. For "1,5,12" the payment number, branch and
                        // province fields appear and provinces are loaded. Unknown codes are
                        // ignored, and a non-numeric entry makes int.Parse throw. Fields not
                        // listed stay hidden from the last SetCollapsed.
                        if (!string.IsNullOrEmpty(CurrentSigningBank.ShowField))
                        {
                            string[] values = CurrentSigningBank.ShowField.Split(',');

                            foreach (var target in values)
                            {
                                switch (int.Parse(target))
                                {
                                    case 1:
                                        CurrentSigningBank.PaymentNumberVisibility = Visibility.Visible;
                                        break;
                                    case 2:
                                        CurrentSigningBank.ProtocolNumberVisibility = Visibility.Visible;
                                        break;
                                    case 5:
                                        CurrentSigningBank.BranchVisibility = Visibility.Visible;
                                        break;
                                    case 8:
                                        // Codes 8 and 16 each hide the other's field, so at most
                                        // one of password and draw code is visible. If both codes
                                        // are listed, the later one wins.
                                        CurrentSigningBank.BankPasswordVisibility = Visibility.Visible;
                                        CurrentSigningBank.DrawIdentifyCodeVisibility = Visibility.Collapsed;
                                        // The key is fetched once per chosen bank, in the background.
                                        // The currency is that of the first funds account, or
                                        // "RMB" when there is none.
                                        if (_encryptKey == null)
                                        {
                                            // The null check runs on the UI thread, but
                                            // _encryptKey is assigned inside the task. OkCommand
                                            // queries the key itself if it is still null at submit
                                            // time.
                                            Task.Factory.TryStartNew(() =>
                                            {
                                                IsBusy = true;
                                                _encryptKey = _bankService.QueryEncryptKey(new EncryptKeyRequest { Currency = (UserManager.CurrentTradeAccount.FundsAccounts == null || !UserManager.CurrentTradeAccount.FundsAccounts.Any()) ? "RMB" : UserManager.CurrentTradeAccount.FundsAccounts[0].Currency, CusBankId = CurrentSigningBank.CusBankID }, UserManager.CurrentTradeAccount.LoginCode);
                                                // A blank key disables OK through canOkConmmad. The
                                                // error box is dispatched to the UI thread because
                                                // this code runs on a worker thread.
                                                if (string.IsNullOrWhiteSpace(_encryptKey.SecretKey))
                                                {
                                                    canOkConmmad = false;
                                                    Application.Current.Dispatcher.BeginInvoke((Action)(() => MessageBoxHelper.ShowQuestion(Zalrilia_Resource.Bank_NoGetIncryption, Zalrilia_Resource.Bank_Error, false)));
                                                }
                                                else
                                                {
                                                    canOkConmmad = true;
                                                }
                                            }, () => IsBusy = false);
                                        }
                                        break;
                                    case 9: // 授权代理人姓名
                                        CurrentSigningBank.AgentNameVisibility = (isPersonalAccount) ? Visibility.Visible : Visibility.Collapsed;
                                        break;
                                    case 10: // 授权代理人证件类型
                                        CurrentSigningBank.AgentCardTypeVisibility = (isPersonalAccount) ? Visibility.Visible : Visibility.Collapsed;
                                        break;
                                    case 11: // 授权代理人证件号码
                                        CurrentSigningBank.AgentCIDNumberVisibility = (isPersonalAccount) ? Visibility.Visible : Visibility.Collapsed;
                                        break;
                                    case 12:
                                        // Loads provinces synchronously. The ProvinceList setter
                                        // selects the first province only if none is selected yet,
                                        // and that also loads and selects cities.
                                        ProvinceList = _bankService.QueryProvinceInfo(UserManager.CurrentTradeAccount);
                                        CurrentSigningBank.ProvinceVisibility = Visibility.Visible;
                                        break;
                                    case 13:
                                        // Only shows the city field. Its items come from the
                                        // province selection, not from this code.
                                        CurrentSigningBank.CityVisibility = Visibility.Visible;
                                        break;
                                    case 16:
                                        // Same as code 8, but for the draw code. The key query and
                                        // the canOkConmmad handling are identical.
                                        CurrentSigningBank.DrawIdentifyCodeVisibility = Visibility.Visible;
                                        CurrentSigningBank.BankPasswordVisibility = Visibility.Collapsed;
                                        if (_encryptKey == null)
                                        {
                                            Task.Factory.TryStartNew(() =>
                                            {
                                                IsBusy = true;
                                                _encryptKey = _bankService.QueryEncryptKey(new EncryptKeyRequest { Currency = (UserManager.CurrentTradeAccount.FundsAccounts == null || !UserManager.CurrentTradeAccount.FundsAccounts.Any()) ? "RMB" : UserManager.CurrentTradeAccount.FundsAccounts[0].Currency, CusBankId = CurrentSigningBank.CusBankID }, UserManager.CurrentTradeAccount.LoginCode);
                                                if (string.IsNullOrWhiteSpace(_encryptKey.SecretKey))
                                                {
                                                    canOkConmmad = false;
                                                    Application.Current.Dispatcher.BeginInvoke((Action)(() => MessageBoxHelper.ShowQuestion(Zalrilia_Resource.Bank_NoGetIncryption, Zalrilia_Resource.Bank_Error, false)));
                                                }
                                                else
                                                {
                                                    canOkConmmad = true;
                                                }
                                            }, () => IsBusy = false);
                                        }
                                        break;
                                    case 18: //授权代理人身份证下拉
                                        // Code 18 makes the signing user id type selector visible.
                                        CurrentSigningBank.SignUserIdTypeVisibility = Visibility.Visible;
                                        break;
                                }
                            }
                        }
                    }
                });
            }
        }
        /// <summary>
        /// 确定
        /// </summary>
        public RelayCommand<BankSigningView> OkCommand
        {
            get
            {
                return new RelayCommand<BankSigningView>((win_BankSigningView) =>
                {
                    // Validation runs on the UI thread and shows its own message box for the first
                    // failing rule. Nothing is sent unless it passes.
                    if (Validate())
                    {
                        IsBusy = true;
                        BusyContent = Resources.Zalrilia_Resource.Bank_SubmitingSignData_Waiting;
                        Task.Factory.TryStartNew(() =>
                        {
                            var bankDealStatus = new BankSignResult();
                            // Stays -1 unless a service call sets it. Only 0 counts as success
                            // below.
                            int result = -1;
                            // True when the fill step showed a password or draw code field, that
                            // is, ShowField held 8 or 16.
                            var isSendBankKey = (CurrentSigningBank.BankPasswordVisibility == Visibility.Visible || CurrentSigningBank.DrawIdentifyCodeVisibility == Visibility.Visible);
                            // Two submit orders. With UseNewBankMethod, the secret is encrypted
                            // first and sent inside the one BankContractApply call. Otherwise the
                            // contract is applied first, and on success the encrypted secret goes
                            // in a separate SignBankPwd call, whose code then replaces result.
                            if (ApplicationParameter.UseNewBankMethod)
                            {
                                if (isSendBankKey)
                                {
                                    EncryptHelper encryptHelper = new EncryptHelper();
                                    // Covers the case where the background key fetch never ran or
                                    // has not finished. The query here is synchronous on the
                                    // worker thread.
                                    if (_encryptKey == null)
                                    {
                                        _encryptKey = _bankService.QueryEncryptKey(new EncryptKeyRequest { Currency = (UserManager.CurrentTradeAccount.FundsAccounts == null || !UserManager.CurrentTradeAccount.FundsAccounts.Any()) ? "RMB" : UserManager.CurrentTradeAccount.FundsAccounts[0].Currency, CusBankId = CurrentSigningBank.CusBankID }, UserManager.CurrentTradeAccount.LoginCode);
                                    }
                                    var key = "";
                                    if (CurrentSigningBank.BankPasswordVisibility == Visibility.Visible)
                                    {
                                        // The encrypted value is stored on the record in
                                        // BankPasswordEncrypt or DrawIdentifyCodeEncrypt, so it is
                                        // sent with the apply call.
                                        key = encryptHelper.EncryptPassd(_encryptKey.SecretKey, CurrentSigningBank.BankPassword);
                                        CurrentSigningBank.BankPasswordEncrypt = key;
                                    }
                                    else if (CurrentSigningBank.DrawIdentifyCodeVisibility == Visibility.Visible)
                                    {
                                        key = encryptHelper.EncryptPassd(_encryptKey.SecretKey, CurrentSigningBank.DrawIdentifyCode);
                                        CurrentSigningBank.DrawIdentifyCodeEncrypt = key;
                                    }
                                }
                                result = _bankService.BankContractApply(CurrentSigningBank,
                                    UserManager.CurrentTradeAccount, out bankDealStatus);
                            }
                            else
                            {
                                result = _bankService.BankContractApply(CurrentSigningBank,
                                    UserManager.CurrentTradeAccount, out bankDealStatus);
                                // The password step runs only after a successful apply, because it
                                // needs the ExchTicket and ExtOperatorID that the apply returned
                                // in bankDealStatus.
                                if (isSendBankKey && result == 0)
                                {
                                    EncryptHelper encryptHelper = new EncryptHelper();
                                    if (_encryptKey == null)
                                    {
                                        _encryptKey = _bankService.QueryEncryptKey(new EncryptKeyRequest { Currency = (UserManager.CurrentTradeAccount.FundsAccounts == null || !UserManager.CurrentTradeAccount.FundsAccounts.Any()) ? "RMB" : UserManager.CurrentTradeAccount.FundsAccounts[0].Currency, CusBankId = CurrentSigningBank.CusBankID }, UserManager.CurrentTradeAccount.LoginCode);
                                    }
                                    var key = "";
                                    if (CurrentSigningBank.BankPasswordVisibility == Visibility.Visible)
                                        key = encryptHelper.EncryptPassd(_encryptKey.SecretKey, CurrentSigningBank.BankPassword);
                                    else if (CurrentSigningBank.DrawIdentifyCodeVisibility == Visibility.Visible)
                                        key = encryptHelper.EncryptPassd(_encryptKey.SecretKey, CurrentSigningBank.DrawIdentifyCode);
                                    // The currency uses the same rule as the key request: the
                                    // first funds account's currency, or "RMB" when there is none.
                                    result = _bankService.SignBankPwd(new SignBankPDW()
                                    {
                                        AccountCode = UserManager.CurrentTradeAccount.TradeCode,
                                        ExchTicket = bankDealStatus.ExchTicket,
                                        ExtOperatorID = bankDealStatus.ExtOperatorID,
                                        CusBankId = CurrentSigningBank.CusBankID,
                                        BankAccountPWD = key,
                                        Currency = (UserManager.CurrentTradeAccount.FundsAccounts == null || !UserManager.CurrentTradeAccount.FundsAccounts.Any()) ? "RMB" : UserManager.CurrentTradeAccount.FundsAccounts[0].Currency
                                    }, UserManager.CurrentTradeAccount.LoginCode);
                                }
                            }
                            // The outcome is shown on the UI thread, since this runs inside the
                            // worker task.
                            Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                            {
                                if (result == 0)
                                {
                                    // With a bank key sent, success is reported without checking
                                    // the status first. A BankWebComfirm status still opens the
                                    // bank's web address and shows it in a dialog.
                                    if (isSendBankKey)
                                    {
                                        MessageBoxHelper.ShowSuccess(Resources.Zalrilia_Resource.Bank_SignSuccess,
                                            Resources.Zalrilia_Resource.Bank_BankSignTips, false);
                                        //银行签约需要到银行Web平台输入参数
                                        if (bankDealStatus.Status == BankDealStatus.BankDealStatus__BankWebComfirm)
                                        {
                                            IPHelper.OpenWebAddress(bankDealStatus.WebAddress);
                                            new MsgAlter(bankDealStatus.WebAddress).ShowDialog();
                                        }
                                    }
                                    else
                                    {
                                        // Without a bank key, the message depends on the returned
                                        // status. Any status not listed shows nothing, but the
                                        // sign is still logged and the window still closes.
                                        switch (bankDealStatus.Status)
                                        {
                                            case BankDealStatus.BankDealStatus__Succeed:
                                                MessageBoxHelper.ShowSuccess(Resources.Zalrilia_Resource.Bank_SignSuccess,
                                                    Resources.Zalrilia_Resource.Bank_BankSignTips, false);
                                                break;
                                            case BankDealStatus.BankDealStatus__Pend:
                                                MessageBoxHelper.ShowSuccess(
                                                    Resources.Zalrilia_Resource.Bank_BankSignInfoSubmit_Waiting,
                                                    Resources.Zalrilia_Resource.Bank_BankSignTips, false);
                                                break;
                                            // The bank needs the trader to finish on its web page,
                                            // so the address is opened in the browser.
                                            case BankDealStatus.BankDealStatus__BankWebComfirm:
                                                try
                                                {
                                                    IPHelper.OpenWebAddress(bankDealStatus.WebAddress);
                                                }
                                                catch (Exception)
                                                {
                                                    // A failure to open the browser is raised as
                                                    // ZalriliaException. The finally block still shows
                                                    // the address, so the trader can open it by hand.
                                                    throw new ZalriliaException(ExceptionManager.OpenIEError);
                                                }
                                                finally
                                                {
                                                    new MsgAlter(bankDealStatus.WebAddress).ShowDialog();
                                                }
                                                break;
                                        }
                                    }

                                    // Every result of 0 is logged and closes the window. On any
                                    // other code the window stays open and the error for that code
                                    // is shown.
                                    LogManager.WriteBankApplyLog(0, CurrentSigningBank, UserManager.CurrentTradeAccount);
                                    win_BankSigningView.Close();
                                }
                                else
                                {
                                    ErrorManager.ShowReturnError(result, Resources.Zalrilia_Resource.Bank_ErrotTips, false);
                                }
                            }));

                        }, () => IsBusy = false);
                    }
                }, P => canOkConmmad);
            }
        }
        /// <summary>
        /// 取消
        /// </summary>
        public RelayCommand<BankSigningView> CancelCommand
        {
            get
            {
                return new RelayCommand<BankSigningView>((win_BankSigningView) =>
                {
                    // Closes the wizard without sending anything. Entered data stays only on the
                    // in-memory SigningBank.
                    win_BankSigningView.Close();
                });
            }
        }

        /// <summary>
        /// 支行绑定上调上一个视图BranchView
        /// </summary>
        public RelayCommand<BankSigningView> ShowBranchViewCommand
        {
            get
            {
                return new RelayCommand<BankSigningView>((win_BankSigningView) =>
                {
                    // The branch window and its view model are built once and reused. A missing
                    // province or city is passed as an empty name.
                    if (_branchView == null && _branchViewModel == null)
                    {
                        _branchView = new BranchView();
                        _branchView.Owner = win_BankSigningView;
                        _branchViewModel = new BranchViewModel(_branchView, CurrentSigningBank, CurrentProvince == null ? string.Empty : CurrentProvince.ProvinceName, CurrentCity == null ? string.Empty : CurrentCity.CityName);
                        _branchView.DataContext = _branchViewModel;
                    }
                    else
                    {
                        // When the window is reused and no branch has been chosen yet, the branch
                        // list is reloaded so a changed province or city is picked up.
                        if (String.IsNullOrEmpty(CurrentSigningBank.BranchId))
                        {
                            //开户省份和开户市切换后再去绑定地址对应信息
                            _branchViewModel.LoadBranchBanks();
                        }
                    }
                    // Removing the handler before adding it keeps exactly one subscription,
                    // however often the window is opened.
                    _branchView.Closed -= _branchView_Closed;
                    _branchView.Closed += _branchView_Closed;
                    // Modal, so _branchView_Closed has already updated the province and city when
                    // this command returns.
                    _branchView.ShowDialog();
                });
            }
        }

        /// <summary>
        /// Copies the branch window's province and city choice back into this wizard's selectors.
        /// </summary>
        private void _branchView_Closed(object sender, EventArgs e)
        {
            BranchViewModel vm = _branchView.DataContext as BranchViewModel;//转换数据类型
            if (!String.IsNullOrWhiteSpace(vm.SelectProvinceId))
            {
                // The branch view model keys provinces by id. The id is turned into a name, and
                // the name is looked up in ProvinceList. First throws if either lookup finds no
                // match.
                string provinceName = vm.ProvinceList.Where(x => x.Key == vm.SelectProvinceId).First().Value; //找到指定的省份ID然后Value存取这个省份名称
                // Setting the province reloads CityList and preselects its first city. It must
                // come before the city lookup below, which searches the reloaded list.
                CurrentProvince = ProvinceList.Where(x => x.ProvinceName == provinceName).First(); //将获取这个省份名称，传递给CurrentProvince的ProvinceName属性
            }
            if (!String.IsNullOrWhiteSpace(vm.SelectCityName))
            {
                // Matches the chosen city by name within the current CityList. If the name is
                // missing there, First throws.
                CurrentCity = CityList.Where(x => x.CityName == vm.SelectCityName).First();// 获取城市名称传递给CurrentCity的CityName属性
            }
        }

        private void radiobnt_Click(object sender, RoutedEventArgs e)
        {
            // Ignores senders that are not radio buttons or carry no SigningBank in Tag.
            RadioButton bnt = sender as RadioButton;
            if (bnt != null)
            {
                SigningBank item = bnt.Tag as SigningBank;
                if (item == null)
                    return;
                // The order matters: the record is switched first, so the reset in BankChanged and
                // the hiding in SetCollapsed apply to the newly chosen bank.
                CurrentSigningBank = item;
                BankChanged();
                SetCollapsed();
            }
        }

        /// <summary>
        /// 银行类型变更
        /// </summary>
        void BankChanged()
        {
            // Clears the chosen bank id and name, so Validate demands a bank chosen again in the
            // fill step.
            CurrentSigningBank.Id = string.Empty;
            CurrentSigningBank.Name = string.Empty;
            // The account name is prefilled with the customer's name. The account, confirmation,
            // payment, protocol and credential fields start empty.
            CurrentSigningBank.AccountName = UserManager.CurrentTradeAccount.CustomerName;
            CurrentSigningBank.BankAccount = string.Empty;
            BankAccountConfirm = string.Empty;
            CurrentSigningBank.PaymentNumber = string.Empty;
            CurrentSigningBank.ProtocolNumber = string.Empty;
            // The first card type becomes the default credential type. With no entries,
            // FirstOrDefault gives the enum's default value.
            var codeTypePair = ClientCardTypes.FirstOrDefault();
            CurrentSigningBank.CredentialType = codeTypePair.Key;
            CurrentSigningBank.CredentialNumber = string.Empty;
            // Dropping the key and re-enabling OK lets the next fill step fetch a key for this
            // bank, and keeps a blank key from the previous bank from blocking it.
            _encryptKey = null;
            canOkConmmad = true;
        }

        /// <summary>
        /// 隐藏字段
        /// </summary>
        void SetCollapsed()
        {
            // Returns early when no bank is selected, for example when the filtered bank list was
            // empty.
            if (CurrentSigningBank == null)
                return;
            //若当前银行为建设银行，下一步按钮不可用
            if (CurrentSigningBank.CusBankID == "2")
            {
                bankSigningView.bnt_Next.IsEnabled = false;
            }
            else
            {
                bankSigningView.bnt_Next.IsEnabled = true;
            }
            // Every optional field starts hidden. NextCommand turns on only the fields named in
            // ShowField when the fill step opens.
            CurrentSigningBank.PaymentNumberVisibility = Visibility.Collapsed;
            CurrentSigningBank.ProtocolNumberVisibility = Visibility.Collapsed;
            CurrentSigningBank.BranchVisibility = Visibility.Collapsed;
            CurrentSigningBank.AgentNameVisibility = Visibility.Collapsed;
            CurrentSigningBank.AgentCardTypeVisibility = Visibility.Collapsed;
            CurrentSigningBank.AgentCIDNumberVisibility = Visibility.Collapsed;
            CurrentSigningBank.BankPasswordVisibility = Visibility.Collapsed;
            CurrentSigningBank.DrawIdentifyCodeVisibility = Visibility.Collapsed;
            CurrentSigningBank.CityVisibility = Visibility.Collapsed;
            CurrentSigningBank.ProvinceVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        private Boolean Validate()
        {
            // Blocks submits from any step but FillInfo, with no message shown.
            if (_currentStatus != CurrentStatus.FillInfo)
            {
                return false;
            }
            if (string.IsNullOrEmpty(CurrentSigningBank.Id) || string.IsNullOrEmpty(CurrentSigningBank.Name))
            {
                MessageBoxHelper.ShowInfo(Resources.Zalrilia_Resource.Bank_SelectBankAccount,
                                    Resources.Zalrilia_Resource.Bank_Tips, false);
                return false;
            }
            if (CurrentSigningBank.BranchVisibility == Visibility.Visible)
            {
                // This writes into the record even if a later rule fails, so the placeholder stays
                // until the trader picks a branch.
                if (string.IsNullOrEmpty(CurrentSigningBank.BranchId) || string.IsNullOrEmpty(CurrentSigningBank.BranchBankName))
                {
                    //当支行信息为空时，赋值为九个0
                    CurrentSigningBank.BranchId = "000000000";
                    CurrentSigningBank.BranchBankName = "000000000";
                }
            }

            if (string.IsNullOrEmpty(CurrentSigningBank.AccountName))
            {
                MessageBoxHelper.ShowInfo(Resources.Zalrilia_Resource.Bank_InputAccountName,
                    Resources.Zalrilia_Resource.Bank_Tips, false);
                return false;
            }
            if (string.IsNullOrEmpty(CurrentSigningBank.BankAccount))
            {
                MessageBoxHelper.ShowInfo(Resources.Zalrilia_Resource.Bank_InputBankAccount,
                    Resources.Zalrilia_Resource.Bank_Tips, false);
                return false;
            }
            // Digits only, so an account such as "6222 01" fails on its space. The empty case was
            // already rejected above.
            Regex p = new Regex(@"^[0-9]*$");
            if (!p.IsMatch(CurrentSigningBank.BankAccount))
            {
                MessageBoxHelper.ShowInfo("银行账号存在非法字符！", Zalrilia_Resource.Bank_Tips, false);
                return false;
            }
            if (string.IsNullOrEmpty(BankAccountConfirm))
            {
                MessageBoxHelper.ShowInfo(Resources.Zalrilia_Resource.Bank_ConfirmBankAccount,
                    Resources.Zalrilia_Resource.Bank_Tips, false);
                return false;
            }
            // Compared exactly, with no trimming or normalizing.
            if (!BankAccountConfirm.Equals(CurrentSigningBank.BankAccount))
            {
                MessageBoxHelper.ShowInfo("确认银行账号不匹配！", Zalrilia_Resource.Bank_Tips, false);
                return false;
            }

            if (CurrentSigningBank.BankAccount.Trim() != BankAccountConfirm.Trim())
            {
                MessageBoxHelper.ShowInfo(Resources.Zalrilia_Resource.Bank_InputBankAccountDifferent,
                    Resources.Zalrilia_Resource.Bank_Tips, false);
                return false;
            }
            // Each optional field below is required only while it is visible, that is, only when
            // ShowField asked for it.
            if (CurrentSigningBank.PaymentNumberVisibility == Visibility.Visible && string.IsNullOrEmpty(CurrentSigningBank.PaymentNumber))
            {
                MessageBoxHelper.ShowInfo(Resources.Zalrilia_Resource.Bank_InputPaymentCode,
                    Resources.Zalrilia_Resource.Bank_Tips, false);
                return false;
            }
            if (CurrentSigningBank.ProtocolNumberVisibility == Visibility.Visible && string.IsNullOrEmpty(CurrentSigningBank.ProtocolNumber))
            {
                MessageBoxHelper.ShowInfo(Resources.Zalrilia_Resource.Bank_InputProcotolCode,
                    Resources.Zalrilia_Resource.Bank_Tips, false);
                return false;
            }
            if (CurrentSigningBank.AgentNameVisibility == Visibility.Visible && string.IsNullOrEmpty(CurrentSigningBank.AgentName))
            {
                MessageBoxHelper.ShowInfo(Resources.Zalrilia_Resource.Bank_InputAuthorizeAgentName,
                    Resources.Zalrilia_Resource.Bank_Tips, false);
                return false;
            }
            if (CurrentSigningBank.BankPasswordVisibility == Visibility.Visible && string.IsNullOrEmpty(CurrentSigningBank.BankPassword))
            {
                MessageBoxHelper.ShowInfo(Resources.Zalrilia_Resource.Bank_InputBankPassword,
                    Resources.Zalrilia_Resource.Bank_Tips, false);
                return false;
            }
            if (CurrentSigningBank.AgentCIDNumberVisibility == Visibility.Visible && string.IsNullOrEmpty(CurrentSigningBank.AgentCID))
            {
                MessageBoxHelper.ShowInfo(Resources.Zalrilia_Resource.Bank_InputCorrectAuthoAgentCode,
                    Resources.Zalrilia_Resource.Bank_Tips, false);
                return false;
            }

            // Both the province and the city are required whenever the province field is visible.
            if (CurrentSigningBank.ProvinceVisibility == Visibility.Visible && CurrentProvince == null)
            {
                MessageBoxHelper.ShowInfo(Resources.Zalrilia_Resource.Bank_ChooseOpenAccountProvince,
                    Resources.Zalrilia_Resource.Bank_Tips, false);
                return false;
            }
            if (CurrentSigningBank.ProvinceVisibility == Visibility.Visible && CurrentCity == null)
            {
                MessageBoxHelper.ShowInfo(Resources.Zalrilia_Resource.Bank_ChooseOpenAccountCity,
                    Resources.Zalrilia_Resource.Bank_Tips, false);
                return false;
            }
            // Reaching this point means every visible required field has a value and the account
            // numbers match.
            return true;
        }
    }
}
