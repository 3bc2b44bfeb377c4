/*
 * Runs the login window. It takes the login, system and financing services from SimpleIoc, probes
 * the server lines once the quote link reports that it is connected, and restores remembered
 * accounts and the last chosen line once LoginManager signals completion. LoginCommand validates
 * the form, signs in on a worker task, then on the UI thread checks member resources, applies
 * server-side client parameters and opens the links in the background. Post-login loading is
 * tracked through Messenger: every QueryType except Chat must report success on LoadDate, and
 * option modules report on OptionModuleInit, their combined result being forwarded as the Account
 * report. When the last report arrives, the login window gives way to Home after the rate-notice
 * and agreement dialogs, and a failed report logs out and unlocks the form.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.Helpers;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.UI2014.Utilities;
using Zalrilia.ClientTerminal.UI2014.Views;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.WPF.Controls.Keyboard;
using Zalrilia.WPF.Controls.Windows;
using Application = System.Windows.Application;
using Control = System.Windows.Controls.Control;
using System.Windows.Controls;

namespace Zalrilia.ClientTerminal.UI2014.ViewModels
{
    /// <summary>
    /// Inherits ViewModelBase for Set and RaisePropertyChanged; every Set-backed property below
    /// notifies the view only when the new value differs from the stored one.
    /// </summary>
    public class LoginViewModel : ViewModelBase
    {
        #region 常量字段

        /// <summary>
        /// Limit on thrown login failures. The check in LoginCommand is &gt;=, so with 6 the first
        /// five exceptions only show their message and the sixth shows LoginTimesError and exits
        /// the process; logins that merely return false are not counted.
        /// </summary>
        private const int c_MaxLoginError = 6;
        /// <summary>
        /// Incremented only in LoginCommand's catch block and never reset, so thrown failures
        /// accumulate across attempts for the life of this view model.
        /// </summary>
        private int _loginCount = 0; //登陆计数器

        #endregion

        #region 私有字段

        /// <summary>
        /// Shared by the LoadDate and OptionModuleInit handlers and by the _initNum countdown, all
        /// of which can run on worker threads; holding it keeps list removals and counter updates
        /// from interleaving.
        /// </summary>
        private object _lockObject = new object();
        /// <summary>
        /// Countdown of completions needed before IsMainEnabled turns on. Starting at 1, the first
        /// call of OnLoginCompleted or UpdateMessage brings it to 0 and enables the main area;
        /// later calls only drive it negative and leave IsMainEnabled as it is.
        /// </summary>
        int _initNum = 1;
        private readonly ObservableCollection<TradeServer> _serverCollection = new ObservableCollection<TradeServer>();
        /// <summary>
        /// Remembered accounts filled by InitData: this list holds code-login entries matched by
        /// UserName, and the phone list below holds phone-login entries matched by PhoneUserName.
        /// The account setters and RememberAccountMethod read IsSaveAccount from them.
        /// </summary>
        private List<UserInfo> _loginAccountList = new List<UserInfo>();
        private List<UserInfo> _phoneLoginAccountList = new List<UserInfo>();

        private bool bLoginCompleted = false; //服务器选择和连接是否完成。
        private string _tradeAccount = String.Empty;
        private string _phoneAccount = String.Empty;
        private string _tradePassword = String.Empty;
        private string _comPassword = String.Empty;
        /// <summary>
        /// Reset to 1 by LoginCommand and to 0 by a failed load report; each successful LoadDate
        /// report adds 10.
        /// </summary>
        private double _processRate = 1;
        private bool _isEnabled = true;
        private string _connectTestInfo = String.Empty;
        private string _identifyingCode = String.Empty;
        /// <summary>
        /// Source of the captcha: IdentifyingCodeImg is drawn from it, and ValidData compares the
        /// typed code with vc.CheckCode, ignoring case.
        /// </summary>
        ValidCode vc = new ValidCode(4, ValidCode.CodeType.Words);
        /// <summary>
        /// Query types still awaited during post-login loading; rebuilt by RegisterLoadDataMessage
        /// on each attempt and emptied as LoadDate successes arrive.
        /// </summary>
        private List<QueryType> queryTypeValue;
        private IFinancingAndInvestmentService _financingAndInvestmentService;
        private ISystemService _iSystemService;
        /// <summary>
        /// Module ids from ApplicationParameter.OptionInitMoudle, kept as text; each successful
        /// OptionModuleInit report removes the string form of its enum value.
        /// </summary>
        private List<string> _optionModules;
        public string LoginRemark
        {
            // Read straight from ApplicationParameter with no change notification, so a binding
            // shows the value present when it reads the property.
            get{return ApplicationParameter.LoginRemark;}
        }

        #endregion
        #region 字符

        public ILoginService _loginService { get; set; }

        #endregion
        #region 属性

        public ObservableCollection<TradeServer> ServerCollection
        {
            get { return _serverCollection; }
        }

        
        /// <summary>
        /// Loaded in the constructor to find the member's logo folder, and replaced in LoginedSave
        /// with the member just signed in, which is then saved for the next start.
        /// </summary>
        private LastLoginUser lastLoginUser;

        /// <summary>
        /// 交易所列表
        /// </summary>
        public Dictionary<int, string> TradeExchanges { get; set; }

        /// <summary>
        /// 交易所
        /// </summary>
        private KeyValuePair<int, string> _tradeExchange;
        /// <summary>
        /// Only its Key is read here, as text, when SetCommand opens the line settings dialog;
        /// while unset it is the default pair, whose key is 0.
        /// </summary>
        public KeyValuePair<int, string> TradeExchange
        {
            get { return _tradeExchange; }
            set { Set(() => this.TradeExchange, ref _tradeExchange, value); }
        }

        /// <summary>
        /// 登陆类型(0 账号登陆,1为手机号登陆)
        /// </summary>
        private List<DropDataTemplate> _loginTypeList;
        public List<DropDataTemplate> LoginTypeList
        {
            get { return _loginTypeList; }
            set { Set(() => LoginTypeList, ref _loginTypeList, value); }
        }

        /// <summary>
        /// 当前登陆方式
        /// </summary>
        private DropDataTemplate _currentLoginType;
        public DropDataTemplate CurrentLoginType
        {
            get { return _currentLoginType; }
            // The setter dereferences the new value, so it must not be null. Code login shows the
            // account field and hides the phone field, phone login does the reverse, and any other
            // value leaves both visibilities as they were; RememberAccountMethod then refreshes
            // IsSaveAccount for the chosen type.
            set
            {
                Set(() => CurrentLoginType, ref _currentLoginType, value);
                if (CurrentLoginType.Value == (int)LoginType.LogingCode)
                {
                    TradeLoginVisibility = Visibility.Visible;
                    PhoneLoginVisibility = Visibility.Collapsed;
                }
                else if (CurrentLoginType.Value == (int)LoginType.PhoneNumber)
                {
                    TradeLoginVisibility = Visibility.Collapsed;
                    PhoneLoginVisibility = Visibility.Visible;
                }
                RememberAccountMethod();
            }
        }

        /// <summary>
        /// 显示账号登陆
        /// </summary>
        private Visibility _tradeLoginVisibility;
        public Visibility TradeLoginVisibility
        {
            get { return _tradeLoginVisibility; }
            set { Set(() => TradeLoginVisibility, ref _tradeLoginVisibility, value); }
        }

        /// <summary>
        /// 显示手机号登陆
        /// </summary>
        private Visibility _phoneLoginVisibility;
        public Visibility PhoneLoginVisibility
        {
            get { return _phoneLoginVisibility; }
            set { Set(() => PhoneLoginVisibility, ref _phoneLoginVisibility, value); }
        }

        public List<UserInfo> LoginAccountList
        {
            get { return _loginAccountList; }
            set { Set(() => LoginAccountList, ref _loginAccountList, value); }
        }

        public List<UserInfo> PhoneLoginAccountList
        {
            get { return _phoneLoginAccountList; }
            set { Set(() => PhoneLoginAccountList, ref _phoneLoginAccountList, value); }
        }

        /// <summary>
        /// 真实账户
        /// </summary>
        public string TradeAccount
        {
            get { return _tradeAccount; }
            // Setting the same text again does nothing. A new account clears both password fields,
            // so a typed password is never carried over to another remembered account.
            // IsSaveAccount then follows the remembered entry whose UserName matches exactly, and
            // falls back to false for an unknown name; while LoginAccountList is null it keeps its
            // value.
            set
            {
                if (_tradeAccount == value) return;
                _tradeAccount = value;
                RaisePropertyChanged(() => TradeAccount);
                TradePassword = string.Empty;
                ComPassword = string.Empty;
                if (LoginAccountList == null) return;
                var userInfo = LoginAccountList.FirstOrDefault(user => _tradeAccount.Equals(user.UserName));
                if (userInfo != null)
                {
                    IsSaveAccount = userInfo.RememberAccount;
                    return;
                }
                IsSaveAccount = false;
            }
        }

        /// <summary>
        /// 手机账户
        /// </summary>
        public string PhoneAccount
        {
            get { return _phoneAccount; }
            // Mirrors TradeAccount, but matches PhoneLoginAccountList by PhoneUserName.
            // TradePassword is the one password LoginCommand sends for either login type, which is
            // why both setters clear it.
            set
            {
                if (_phoneAccount == value) return;
                _phoneAccount = value;
                RaisePropertyChanged(() => PhoneAccount);
                TradePassword = string.Empty;
                ComPassword = string.Empty;
                if (PhoneLoginAccountList == null) return;
                var userInfo = PhoneLoginAccountList.FirstOrDefault(user => _phoneAccount.Equals(user.PhoneUserName));
                if (userInfo != null)
                {
                    IsSaveAccount = userInfo.RememberAccount;
                    return;
                }
                IsSaveAccount = false;
            }
        }

        /// <summary>
        /// 交易密码
        /// </summary>
        public string TradePassword
        {
            get { return _tradePassword; }
            set { Set(() => TradePassword, ref _tradePassword, value); }
        }

        /// <summary>
        /// 通讯密码
        /// </summary>
        public string ComPassword
        {
            get { return _comPassword; }
            set { Set(() => ComPassword, ref _comPassword, value); }
        }

        /// <summary>
        /// 记住密码
        /// </summary>
        private bool _isSaveAccount;
        public bool IsSaveAccount
        {
            get { return _isSaveAccount; }
            set { Set(() => IsSaveAccount, ref _isSaveAccount, value); }
        }

        /// <summary>
        /// 进度
        /// </summary>
        public double ProcessRate
        {
            set {Set(() => ProcessRate, ref _processRate, value); }
            get { return _processRate; }
        }

        /// <summary>
        /// 可用性
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { Set(() => IsEnabled, ref _isEnabled, value); }
        }

        /// <summary>
        /// 主界面需不需要显示
        /// </summary>
        private bool _isMainEnabled;
        /// <summary>
        /// Turned on by the _initNum countdown in OnLoginCompleted or UpdateMessage, under
        /// _lockObject; nothing in this class turns it off again.
        /// </summary>
        public bool IsMainEnabled
        {
            get
            {
                return _isMainEnabled;
            }
            set
            {
                Set(() => IsMainEnabled, ref _isMainEnabled, value);
            }
        }


        /// <summary>
        /// 只读
        /// </summary>
        private bool _isReadOnly;
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { Set(() => IsReadOnly, ref _isReadOnly, value); }
        }

        public string ConnectTestInfo
        {
            get { return _connectTestInfo; }
            set { Set(() => ConnectTestInfo, ref _connectTestInfo, value); }
        }


        /// <summary>
        /// OK执行
        /// </summary>
        private bool _isOKCommand;
        /// <summary>
        /// LoginCommand uses this as its can-execute condition. It starts false and becomes true
        /// once the constructor's handler has queued line probing for the quote link, without
        /// waiting for probing to end. The setter raises no PropertyChanged, so the command only
        /// sees the change when its can-execute state is queried again.
        /// </summary>
        public bool IsOKCommand
        {
            get { return _isOKCommand; }
            set { _isOKCommand = value; }
        }

        /// <summary>
        /// 连接管理之服务
        /// </summary>
        public static string SystemName
        {
            get { return ApplicationParameter.TradeSystemName; }
        }

        /// <summary>
        /// 连接管理之线路是否已经选择
        /// </summary>
        public Dictionary<Services, string> DicServices { get; set; }

        /// <summary>
        /// 线路选择
        /// </summary>
        private Services _selectServices;

        public Services SelectServices
        {
            get { return _selectServices; }
            set
            {
                // Every assignment is written through to UserManager.LoginAccount.Services,
                // including those made by line probing on a worker thread and by InitData, so
                // LoginAccount must be non-null whenever this is set. LoginedSave stores the final
                // value as the account's LastServices.
                Set(() => SelectServices, ref _selectServices, value);
                UserManager.LoginAccount.Services = value;
            }
        }

        /// <summary>
        /// 图片路径
        /// </summary>
        public string _imagePath;

        public string ImagePath
        {
            get
            {
                return _imagePath;
            }
            // Notifies ImageSource, the property derived from this path; no notification is raised
            // for ImagePath itself.
            set
            {
                _imagePath = value;
                RaisePropertyChanged(() => ImageSource);
            }
        }

        /// <summary>
        /// 图片资源
        /// </summary>
        public BitmapImage ImageSource
        {
            // Decodes a new BitmapImage from the file on every read, and returns null when the
            // file does not exist.
            get
            {
                if (File.Exists(ImagePath))
                {
                    return new BitmapImage(new Uri(ImagePath));
                }
                return null;
            }
        }

        /// <summary>
        /// 验证码
        /// </summary>
        private ImageSource _identifyingCodeImg;

        public ImageSource IdentifyingCodeImg
        {
            get { return _identifyingCodeImg; }
            set { Set(() => IdentifyingCodeImg, ref _identifyingCodeImg, value); }
        }

        public string IdentifyingCode
        {
            get { return _identifyingCode; }
            set { Set(() => IdentifyingCode, ref _identifyingCode, value); }
        }

        /// <summary>
        /// Computed from ApplicationParameter.IsShowIdentifyingCode and never notified. The same
        /// flag decides in the constructor whether a captcha image is made and in ValidData whether
        /// the code is checked.
        /// </summary>
        public Visibility IdentifyingCodeVisiable
        {
            get
            {
                return ApplicationParameter.IsShowIdentifyingCode
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 忙碌状态  true:忙碌  false:空闲
        /// </summary>
        private bool _isBusy;

        /// <summary>
        /// True while the constructor's line-probing task runs; that task's finally block clears it
        /// through the dispatcher.
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            set { Set(() => IsBusy, ref _isBusy, value); }
        }
        #endregion

        /// <summary>
        /// 请求计数
        /// </summary>
        int _queryCount = 0;

        /// <summary>
        /// 秒表计时
        /// </summary>
        private Stopwatch stopwatch;

        /// <summary>
        /// 构造函数
        /// </summary>
        public LoginViewModel()
        {
            #region 依赖注入对象
            // The services are resolved once, here, so ILoginService,
            // IFinancingAndInvestmentService and ISystemService must be registered in SimpleIoc
            // before this view model is created.
            _loginService = SimpleIoc.Default.GetInstance<ILoginService>();
            _financingAndInvestmentService = SimpleIoc.Default.GetInstance<IFinancingAndInvestmentService>();
            _iSystemService = SimpleIoc.Default.GetInstance<ISystemService>();
            // Line probing starts only when the quote line (the type LinkerManager connects) reports
            // that it is connected. Other proxy types are ignored.
            Messenger.Default.Register<ServiceProxyType>(this, MessengerTokens.ServiceConnectCompleted, e => {
                if(e == LinkerManager.QuoteLinkType)
                {
                    // Set before the worker starts; the finally block below clears it when probing
                    // ends, whatever the outcome.
                    IsBusy = true;
                    Task.Factory.TryStartNew(() => {
                        try
                        {
                            ServiceProxyType serviceProxyType = LinkerManager.QuoteLinkType;
                            // The indexer requires a quote line entry in
                            // ServerAddressConfigs. If it is missing, the exception ends up in the
                            // catch below, which only logs it.
                            List<ServerAddressConfig> lstServerAddresseConfig = UserManager.LoginAccount.ServerAddressConfigs[serviceProxyType];
                            // Only the first config entry for the quote link is probed. Lines are
                            // tried in a fixed priority: ChinaNetMianLinked, then
                            // UnionNetMianLinked, then MobileNetMianLinked, then SpareLinked. A
                            // tier is probed only when every earlier tier found no reachable
                            // address.
                            if(lstServerAddresseConfig.Any() && lstServerAddresseConfig[0].ServerAddresses.Any())
                            {
                                #region 如果有主线路的存在

                                //连接主线路是否成功
                                bool mainLinkResult = false;
                                //找出主线路
                                List<ServerAddress> lstMainServerAddresses = lstServerAddresseConfig[0].ServerAddresses.FindAll(
                                    k => k.Services == Services.ChinaNetMianLinked);
                                //如果有主线路的存在
                                if(lstMainServerAddresses.Any())
                                {
                                    //循环枚举主线路
                                    foreach(ServerAddress address in lstMainServerAddresses)
                                    {
                                        //连接主线路的IP
                                        string[] ipPort = address.Address.Split(':');
                                        // Addresses are "host:port" strings. An address with no
                                        // ':' or a non-numeric port throws here, and the catch
                                        // below then skips the remaining tiers and the BizService
                                        // probe.
                                        TimeSpan timeSpan = TimeSpan.Zero;
                                        timeSpan = LinkerManager.TestSpeed(ipPort[0], int.Parse(ipPort[1]));
                                        // A probe under 6000 ms counts as reachable, and any
                                        // negative result counts as unreachable. For example, 120
                                        // ms passes, while 6000 ms fails the address and the loop
                                        // tries the next one.
                                        if(timeSpan.TotalMilliseconds < 6000 && timeSpan.TotalMilliseconds >= 0)//说明主线路连接成功,单位毫秒
                                        {
                                            mainLinkResult = true;
                                            ServerAddress serverAddress = UserManager.LoginAccount.ServerAddressConfigs
                                                                                     [serviceProxyType][0]
                                                                                 .ServerAddresses.FirstOrDefault(
                                                                                     k => k.IsSelected && k.Services == address.Services);
                                            // An address is marked only when no address of the
                                            // same line type is already selected; otherwise the
                                            // loop goes on. The first reachable address that gets
                                            // marked ends the loop, so this tier newly marks at
                                            // most one address.
                                            if(serverAddress == null)
                                            {
                                                address.IsSelected = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                //如果主线路连接不成功、就同正常线路匹配
                                if(!mainLinkResult)
                                {
                                    // No main address answered, so the selection falls back to the
                                    // union line and ConnectTestInfo explains the fallback. When
                                    // the main tier succeeds, SelectServices is not touched here
                                    // and keeps the value it already had.
                                    SelectServices = Services.UnionNetMianLinked;
                                    ConnectTestInfo = String.Format(
                                            Zalrilia_Resource.LinkTip1, Zalrilia_Resource.ChinaNetMianLinked,
                                            Zalrilia_Resource.UnionNetMianLinked);
                                }
                                // Each tier keeps its own success flag, and the later conditions
                                // combine them so that a success in any tier stops every tier
                                // after it.
                                bool normalLinkResult = false;
                                //如果主线路没有通
                                if(!mainLinkResult)
                                {
                                    //找出正常线路
                                    List<ServerAddress> normalServerAddresses = lstServerAddresseConfig[0].ServerAddresses.FindAll(
                                        k => k.Services == Services.UnionNetMianLinked);
                                    //如果正常线路存在
                                    if(normalServerAddresses.Any())
                                    {
                                        //循环枚举正常线路
                                        foreach(ServerAddress address in normalServerAddresses)
                                        {
                                            string[] ipPort = address.Address.Split(':');
                                            TimeSpan timeSpan = TimeSpan.Zero;
                                            timeSpan = LinkerManager.TestSpeed(ipPort[0], int.Parse(ipPort[1]));
                                            //判断是否连接上正常线路
                                            if(timeSpan.TotalMilliseconds < 6000 && timeSpan.TotalMilliseconds >= 0)
                                            {
                                                normalLinkResult = true;
                                                //连接上正常线路、开始查找状态
                                                ServerAddress serverAddress = UserManager.LoginAccount.ServerAddressConfigs
                                                                                         [serviceProxyType][0]
                                                                                     .ServerAddresses.FirstOrDefault(
                                                                                         k => k.IsSelected && k.Services == address.Services);
                                                //没有找到状态
                                                if(serverAddress == null)
                                                {
                                                    address.IsSelected = true;
                                                    break;
                                                }
                                            }
                                        }
                                        // Set after the loop whenever union addresses exist, even
                                        // if none answered; the block just below then replaces it
                                        // with the mobile line when the union tier failed.
                                        SelectServices = Services.UnionNetMianLinked;
                                    }
                                    //如果正常线路没通，和移动线路匹配
                                    if(!normalLinkResult)
                                    {
                                        SelectServices = Services.MobileNetMianLinked;
                                        ConnectTestInfo = string.Format(
                                            Zalrilia_Resource.LinkTip2,
                                            Zalrilia_Resource.ChinaNetMianLinked,
                                            Zalrilia_Resource.UnionNetMianLinked,
                                            Zalrilia_Resource.MobileNetMianLinked);
                                    }
                                }
                                //如果正常线路没通
                                bool mobileLinkResult = false;
                                if(!normalLinkResult && !mainLinkResult)
                                {
                                    //找出移动线路
                                    List<ServerAddress> mobileServerAddresses = lstServerAddresseConfig[0].ServerAddresses.FindAll(
                                        k => k.Services == Services.MobileNetMianLinked);
                                    //如果移动线路存在
                                    if(mobileServerAddresses.Any())
                                    {
                                        //循环枚举移动线路
                                        foreach(ServerAddress address in mobileServerAddresses)
                                        {
                                            string[] ipPort = address.Address.Split(':');
                                            TimeSpan timeSpan = TimeSpan.Zero;
                                            timeSpan = LinkerManager.TestSpeed(ipPort[0], int.Parse(ipPort[1]));
                                            //判断是否连接上移动线路
                                            if(timeSpan.TotalMilliseconds < 6000 && timeSpan.TotalMilliseconds >= 0)
                                            {
                                                mobileLinkResult = true;
                                                //连接上移动线路后、修改状态
                                                ServerAddress serverAddress = UserManager.LoginAccount.ServerAddressConfigs
                                                                                         [serviceProxyType][0]
                                                                                     .ServerAddresses.FirstOrDefault(
                                                                                         k => k.IsSelected && k.Services == address.Services);
                                                //移动没有状态，为此线路添加状态
                                                if(serverAddress == null)
                                                {
                                                    address.IsSelected = true;
                                                    // Repeats the mobile choice already made when the
                                                    // union tier failed, so SelectServices is the mobile
                                                    // line whether or not an address was newly marked.
                                                    SelectServices = Services.MobileNetMianLinked;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    //如果移动没有通、和备用线路匹配
                                    if(!mobileLinkResult)
                                    {
                                        SelectServices = Services.SpareLinked;
                                        ConnectTestInfo = string.Format(
                                            Zalrilia_Resource.LinkTip3,
                                            Zalrilia_Resource.ChinaNetMianLinked,
                                            Zalrilia_Resource.UnionNetMianLinked,
                                            Zalrilia_Resource.MobileNetMianLinked,
                                            Zalrilia_Resource.SpareLinked);
                                    }
                                }
                                //如果主线、正常、移动都没有通过，备用线路链接
                                if(!mobileLinkResult && !mainLinkResult && !normalLinkResult)
                                {
                                    // Reaching this tier means the three earlier tiers all failed;
                                    // this message is replaced below if no spare address answers
                                    // either.
                                    ConnectTestInfo = Zalrilia_Resource.MainIsNotLinkedNowIsSpare;
                                    //找出备用线路
                                    List<ServerAddress> spareServerAddress = lstServerAddresseConfig[0].ServerAddresses.FindAll(
                                        k => k.Services == Services.SpareLinked);
                                    bool spareLinkResult = false;
                                    //如果备用线路存在
                                    if(spareServerAddress.Any())
                                    {
                                        //循环枚举备用线路
                                        foreach(ServerAddress address in spareServerAddress)
                                        {
                                            string[] ipPort = address.Address.Split(':');
                                            TimeSpan timeSpan = TimeSpan.Zero;
                                            timeSpan = LinkerManager.TestSpeed(ipPort[0], int.Parse(ipPort[1]));
                                            //根据枚举出来的连接速度来设置是否勾选
                                            if(timeSpan.TotalMilliseconds < 6000 && timeSpan.TotalMilliseconds >= 0)
                                            {
                                                // The spare loop does not break: it probes every
                                                // spare address, and marks the first reachable one
                                                // only if none is selected yet, since each later
                                                // match then finds that selection.
                                                spareLinkResult = true;
                                                //连接备用线路后、修改状态
                                                ServerAddress serverAddress = UserManager.LoginAccount.ServerAddressConfigs
                                                                                         [serviceProxyType][0]
                                                                                     .ServerAddresses.FirstOrDefault(
                                                                                         k => k.IsSelected && k.Services == address.Services);
                                                if(serverAddress == null)
                                                {
                                                    address.IsSelected = true;
                                                }
                                            }
                                        }
                                    }
                                    // With no reachable spare address the selection stays on
                                    // SpareLinked, and ConnectTestInfo gets its final failure
                                    // text.
                                    if(!spareLinkResult)
                                    {
                                        SelectServices = Services.SpareLinked;
                                        ConnectTestInfo = Zalrilia_Resource.MainAndSpareNotLinkedPleaseChecked;
                                    }

                                }
                                #endregion
                            }
                            else
                            {
                                // With no quote addresses configured, probing is skipped and only
                                // this hint is set; the BizService probe below still runs.
                                ConnectTestInfo = Zalrilia_Resource.PleaseWriteBizLinked;
                            }
                            List<ServerAddressConfig> lstServerAddressesChat = UserManager.LoginAccount.ServerAddressConfigs[
                                ServiceProxyType.BizService];
                            // As at the quote lookup, this indexer requires a BizService (the
                            // business line that pushes) entry.
                            if(lstServerAddressesChat.Any() && lstServerAddressesChat[0].ServerAddresses.Any())
                            {
                                // BizService addresses are probed in list order without tiers. The
                                // first reachable address whose line type has no selected address
                                // is marked, and that ends the loop.
                                foreach(ServerAddress address in lstServerAddressesChat[0].ServerAddresses)
                                {
                                    string[] ipPort = address.Address.Split(':');
                                    TimeSpan timeSpan = TimeSpan.Zero;
                                    timeSpan = LinkerManager.TestSpeed(ipPort[0], int.Parse(ipPort[1]));
                                    //根据枚举出来的连接速度来设置是否勾选
                                    if(timeSpan.TotalMilliseconds < 6000 && timeSpan.TotalMilliseconds >= 0)
                                    {
                                        ServerAddress serverAddress = UserManager.LoginAccount.ServerAddressConfigs
                                                                                 [ServiceProxyType.BizService][0]
                                                                             .ServerAddresses.FirstOrDefault(
                                                                                 k => k.IsSelected && k.Services == address.Services);
                                        if(serverAddress == null)
                                        {
                                            address.IsSelected = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        catch(Exception ex)
                        {
                            // Any failure, such as a missing dictionary key or a bad address, is
                            // only logged by its message; selections made before the failure stay
                            // in place.
                            LogManager.WriteLog(typeof(LoginViewModel), "LoginViewModel", ex.Message);
                            Application.Current.Dispatcher.BeginInvoke(
                                (Action)(() =>
                                {
                                    IsBusy = false;
                                }));
                        }
                        finally
                        {
                            // Runs on success and on failure, so IsBusy is cleared on the UI
                            // thread in both cases; after a failure the catch has already queued
                            // the same update.
                            Application.Current.Dispatcher.BeginInvoke(
                                        (Action)(() =>
                                        {
                                            IsBusy = false;
                                        }));
                        }
                    });
                    // Set right after the probe task is queued, not when it finishes, so login
                    // becomes available while probing may still be changing the selected line.
                    IsOKCommand = true;
                }
            });
            #endregion
            #region 加载各种需要加载的数据
            // LoginTypeList comes from the LoginType enum. Choosing code login here runs the
            // CurrentLoginType setter, which sets the field visibilities before any saved account
            // is loaded.
            LoginTypeList = EnumHelper.EnumToDictionary(typeof(LoginType));
            CurrentLoginType = LoginTypeList.FirstOrDefault(k => k.Value == (int)LoginType.LogingCode);

            // The manager is held only by this local variable and its event subscription.
            // Subscribing before AutoLoginQuoteAccount is called means a completion raised during
            // that call still reaches OnLoginCompleted.
            var loginManager = new LoginManager();
            //登录验证完成后执行
            loginManager.OnLoginCompletedEvent += OnLoginCompleted;
            //自动登陆
            loginManager.AutoLoginQuoteAccount();
            //上次登录的用户
            lastLoginUser = LastLoginUser.GetLastLoginUser();
            // The logo comes from the last member's folder when it holds ExchangeLogo.png, and
            // otherwise from the shared config folder, where the file may also be missing.
            // LoginedSave writes that member folder as SysConfigFolderPath plus the member code.
            if (lastLoginUser != null
                && File.Exists(Path.Combine(lastLoginUser.MemberPath, "ExchangeLogo.png")))
            {
                ImagePath = Path.Combine(lastLoginUser.MemberPath, "ExchangeLogo.png");
            }
            else
            {
                ImagePath = Path.Combine(UserManager.SysConfigFolderPath, "ExchangeLogo.png");
            }

            //是否初始化验证码
            if (ApplicationParameter.IsShowIdentifyingCode)
            {
                // The captcha image is made only when the feature is on; otherwise
                // IdentifyingCodeImg stays null and ValidData skips both code checks.
                IdentifyingCodeImg = BitmapFrame.Create(vc.CreateCheckCodeImage());
            }
            #endregion
        }

        /// <summary>
        /// 验证完成后执行
        /// </summary>
        private void OnLoginCompleted(object sender, EventArgs e)
        {
            // InitData runs first, so saved accounts and the line list are loaded before the
            // countdown below can turn on IsMainEnabled.
            InitData();

            lock (_lockObject)
            {
                _initNum--;
                if (_initNum == 0)
                {
                    IsMainEnabled = true;
                }
            }
        }

        /// <summary>
        /// 给服务器链接状态给个提示
        /// </summary>
        /// <param name="proxyType"></param>
        private void ServiceProxyConnectInfo(ServiceProxyType proxyType)
        {
            // Builds the hint afresh on each call: the two quote proxy types get the no-service
            // text, and every other type clears ConnectTestInfo to an empty string.
            string info = String.Empty;
            switch (proxyType)
            {
                case ServiceProxyType.QuoteHisRealTime:
                case ServiceProxyType.QuoteRealTime:
                    //行情加载
                    info += Zalrilia_Resource.UI2014_NoServicePleaseContactServicStaff;
                    break;
            }
            ConnectTestInfo = info;
        }

        /// <summary>
        /// 更新是否已经获取到消息
        /// </summary>
        /// <param name="isUpdate"></param>
        private void UpdateMessage(bool isUpdate)
        {
            // The isUpdate flag is not read; each call clears the hint and counts as one
            // completion in the same _initNum countdown as OnLoginCompleted.
            ConnectTestInfo = string.Empty;
            lock (_lockObject)
            {
                _initNum--;
                if (_initNum == 0)
                {
                    IsMainEnabled = true;
                }
            }
        }

        /// <summary>
        /// 重新刷新验证码
        /// </summary>
        public RelayCommand IdentifyingCodeCommand
        {
            get
            {
                // Each read of the property builds a new command; running it draws a fresh captcha
                // image from vc.
                return new RelayCommand(() => { IdentifyingCodeImg = BitmapFrame.Create(vc.CreateCheckCodeImage()); });
            }
        }

        public RelayCommand<Control> OpenKeyboardCommand
        {
            get
            {
                // Turns on the touch-screen password keyboard for the control passed as the
                // command parameter and then focuses it; the parameter must not be null.
                return new RelayCommand<Control>(control =>
                {
                    var tst = Control.VisibilityProperty;
                    PassWordKeyBoard.SetTouchScreenKeyboard(control,true);
                    control.Focus();
                });
            }
        }

        /// <summary>
        /// 连接管理
        /// </summary>
        public RelayCommand SetCommand
        {
            get
            {
                // Opens the connection settings dialog modally, centred on the main window,
                // passing the exchange key as text and the current line; execution waits here
                // until the dialog closes.
                return new RelayCommand(() =>
                {
                    CommunicationSetView setView = new CommunicationSetView(TradeExchange.Key.ToString(),SelectServices);
                    setView.Owner = Application.Current.MainWindow;
                    setView.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    setView.ShowDialog();
                });
            }
        }

        /// <summary>
        /// 登陆命令
        /// </summary>
        public RelayCommand<LoginView> LoginCommand
        {
            get {
                return new RelayCommand<LoginView>(v =>
                {
                    // Validation runs on the UI thread and shows its own message, so an invalid
                    // form never starts the worker task or touches the failure counter.
                    if (!ValidData())
                        return;
                    ProcessRate = 1;
                    Task.Factory.TryStartNew(() =>
                    {
                        try
                        {
                            // IsEnabled guards against a second run: executing again while a login
                            // is in progress returns here. It stays false after a successful
                            // sign-in. Only a false result, an exception below the limit, or a
                            // failed load report enable the form again.
                            if (!IsEnabled)
                                return;
                            IsEnabled = false;
                            IsReadOnly = true;
                            // Registering before TradeAccountLogin means any LoadDate report sent
                            // during or after sign-in reaches the handler; Messenger does not
                            // deliver reports sent before a handler is registered.
                            RegisterLoadDataMessage();
                            // Both account names go to the service together with the login type
                            // and the one TradePassword; ValidData has already checked the name
                            // that matches the type.
                            bool accountResult = _loginService.TradeAccountLogin((LoginType)CurrentLoginType.Value, TradeAccount, PhoneAccount, TradePassword);
                            
                            Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                            {
                                if (accountResult)
                                {
                                    // Member resources are checked first; a newer set restarts through the updater.
                                    MemberSourceUpdate();
                                    // Client parameters and links are prepared off the UI thread.
                                    // InitApplicationParameter also starts option-module loading,
                                    // whose result feeds the LoadDate countdown as the Account
                                    // report.
                                    Task.Factory.TryStartNew(() =>
                                    {
                                        InitApplicationParameter(TradeAccount.Trim());
                                        TaskCreateLinks();
                                    });

                                    //加载基础数据
                                    CacheManager.LoadBaseInfo();

                                    // Runs on the UI thread while the background task above may
                                    // still be working, and stores the MD5 of the password used
                                    // for this sign-in on the current trade account.
                                    ListingInit(TradePassword);
                                }
                                else
                                {
                                    // A false result unlocks the form and is reported like a
                                    // thrown failure, without counting toward the limit.
                                    IsEnabled = true;
                                    IsReadOnly = false;
                                    ErrorManager.ShowReturnError(ExceptionManager.UnLoginError,
                                                                 Zalrilia_Resource.UI2014_LoginTips, true);
                                }
                            }));
                        }
                        catch(Exception ex) {
                            // Only thrown failures count. With the limit of 6, the sixth failure
                            // queues the error message and then exits, and the form is not
                            // unlocked in that case.
                            _loginCount++;
                            if (_loginCount >= c_MaxLoginError)
                            {
                                Application.Current.Dispatcher.BeginInvoke(
                                    (Action)(
                                        () =>
                                        {
                                            ErrorManager.ShowReturnError(ExceptionManager.LoginTimesError,
                                                                         Zalrilia_Resource.UI2014_LoginTips, false);
                                            Environment.Exit(0);
                                        }));
                            }
                            else
                            {
                                // Below the limit the form is unlocked, the full exception is
                                // logged, and only its Message is shown in the info box.
                                IsEnabled = true;
                                IsReadOnly = false;
                                LogManager.WriteLog(typeof (LoginViewModel), "LoginCommand", ex.ToString());
                                Application.Current.Dispatcher.BeginInvoke(
                                    (Action)(
                                        () =>
                                        MessageBoxHelper.ShowInfo(ex.Message,
                                                                  Zalrilia_Resource.UI2014_LoginTips, true)));
                            }
                        }
                    });
                }, view => IsOKCommand);
            }
        }

        /// <summary>
        /// 设置交易账户的MD5密码
        /// </summary>
        /// <param name="tradePassword"></param>
        private void ListingInit(string tradePassword)
        {
            // Overwrites the stored hash on every successful sign-in;
            // UserManager.CurrentTradeAccount must already be set when this runs.
            UserManager.CurrentTradeAccount.Md5Password = EncryptHelper.MD5(tradePassword);
        }

        /// <summary>
        /// 创建TCP Link的Task
        /// </summary>
        private void TaskCreateLinks()
        {
            try
            {
                // Links are created before the quote subscription proxy is set up and before goods
                // are refreshed from day quotes; the QuoteGoodsUpdated broadcast then sends the
                // same cached list after that refresh.
                LinkerManager.CreateLinks();

                //行情订阅初始化
                QuoteSubscribeHelper.InitializeProxy();

                IGoodsService goodsService = SimpleIoc.Default.GetInstance<IGoodsService>();

                var goodsInfoLists = CacheManager.CacheGoodsBaseInfos;
                
                goodsService.UpdateFromDayQuote(goodsInfoLists);
                Messenger.Default.Send(goodsInfoLists, MessengerTokens.QuoteGoodsUpdated);
            }
            catch (Exception ex)
            {
                // A failure in any step skips the steps after it and is only logged, using the
                // inner exception's text when there is one.
                LogManager.WriteLog(typeof(LoginViewModel), "TaskCreateLinks",
                                    ex.InnerException == null
                                        ? ex.ToString()
                                        : ex.InnerException.ToString());
            }
        }

        /// <summary>
        /// 会员资源更新
        /// </summary>
        private void MemberSourceUpdate()
        {
            // Called on the UI thread from LoginCommand, so task.Wait below can hold the UI for
            // about three seconds while the resource check runs.
            VersionManager vm = new VersionManager();
            bool isFinish = false;//用来控制用户请求是否完成了
            bool isNeedUpdate = false;
            try
            {
                // The check runs on a dedicated thread so it can be aborted. It sets isFinish
                // whether the check succeeds or its error is logged.
                Thread th = new Thread(() =>
                {
                    try
                    {
                        isNeedUpdate = vm.NeedUpdateResource(UserManager.CurrentTradeAccount.MemberCode);
                    }
                    catch(Exception ex)
                    {
                        LogManager.WriteLog(typeof(LoginViewModel), "MemberSourceUpdate", ex.ToString());
                    }
                    isFinish = true;
                });
                th.Start();
                Task task = Task.Factory.TryStartNew(() =>
                {
                    //设置连接超时实现的一个过程
                    int i = 1;
                    do
                    {
                        Thread.Sleep(1000);
                        if(isFinish)
                        {
                            break;
                        }
                        i++;
                    } while(i <= 3);
                    //如果请求还没完成
                    if(!isFinish)
                    {
                        //强行终止请的线程
                        th.Abort();
                    }
                });
                // After an abort isNeedUpdate keeps its initial false, so a slow check lets login
                // continue without any update prompt.
                task.Wait();
                if(isNeedUpdate)
                {
                    // Only a Yes answer updates: the resource XML is saved locally, the updater
                    // next to the executable is started, and this process exits. Any other answer
                    // continues the login.
                    MessageBoxResult result = MessageBoxHelper.ShowQuestion(null, Zalrilia_Resource.LoginViewModel_NewResourceChecked,
                                                                            Zalrilia_Resource.Delivery_UpdateTips, true);
                    if(result == MessageBoxResult.Yes)
                    {
                        vm.SaveXmlToLocal();
                        string updateStr = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory,
                                                         "Zalrilia.ClientTerminal.Update.exe");
                        // The updater receives the update URL and the member code as one
                        // comma-separated argument. Neither value may therefore contain a comma.
                        string updateParameter = string.Format("{0},{1}",
                                                               ApplicationParameter.ApplictionUpdateUrl,
                                                               UserManager.CurrentTradeAccount.MemberCode);
                        Process.Start(updateStr, updateParameter);
                        // Exiting here means the rest of LoginCommand's dispatcher action, which
                        // runs after MemberSourceUpdate, never runs for this attempt.
                        Environment.Exit(0);
                    }
                }
            }
            catch(Exception ex)
            {
                // Failures around the check, for example from starting the updater, are logged and
                // the login continues.
                LogManager.WriteLog(typeof(LoginViewModel), "MemberSourceUpdate", ex.ToString());
            }
        }

        /// <summary>
        /// 取消命令
        /// </summary>
        public RelayCommand<LoginView> CancelCommand
        {
            get
            {
                return new RelayCommand<LoginView>(v =>
                {
                    // Closes the LoginView passed as the command parameter; nothing here logs out
                    // or stops work already running in the background.
                    v.Close();
                });
            }
        }

        #region 方法

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            try
            {
                #region 服务器链接模式选择
                // The line list is built only when LoginAccount exists and has a quote-link entry;
                // the addresses of its first config supply the choices.
                if (UserManager.LoginAccount != null && UserManager.LoginAccount.ServerAddressConfigs.ContainsKey(LinkerManager.QuoteLinkType))
                {
                    var serverAddressConfig =
                        UserManager.LoginAccount.ServerAddressConfigs[LinkerManager.QuoteLinkType].FirstOrDefault();
                    if (serverAddressConfig != null && serverAddressConfig.ServerAddresses != null)
                    {
                        // The distinct line types are sorted by enum value, so DicServices keys
                        // come in ascending order and SelectServices starts at the smallest one,
                        // or at default(Services) when there are no addresses. For example, three
                        // addresses that use two line types give two keys.
                        var lst = serverAddressConfig.ServerAddresses.Select(addr => addr.Services).ToList().Distinct().OrderBy(
                                item => item);
                        DicServices = new Dictionary<Services, string>();
                        foreach (var lineSelect in lst)
                        {
                            DicServices[lineSelect] = EnumHelper.Discription(lineSelect);
                        }
                        // DicServices is an auto-property, so its change notice is raised here
                        // after the dictionary is filled.
                        RaisePropertyChanged(() => DicServices);
                        SelectServices = DicServices.Keys.FirstOrDefault();
                    }
                }
                #endregion

                var lstUserInfo = UserManager.GetTradeAccounts();
                LoginType loginType=LoginType.LogingCode;
                if (lstUserInfo != null && lstUserInfo.Count > 0)
                {
                    // The first saved account's LoginType picks the starting login type.
                    loginType = (LoginType)lstUserInfo[0].LoginType;
                    // The list item of that type becomes current, through the setter;
                    // CurrentLoginType is reassigned below from the first remembered account.
                    CurrentLoginType = LoginTypeList.FirstOrDefault(k => k.Value == (int)loginType);
                    // Code-login entries need LoginType 0, a non-empty UserName and
                    // RememberAccount set; phone entries need LoginType 1, a non-empty
                    // PhoneUserName and RememberAccount set.
                    var lastLoginTradAccounts = UserManager.GetTradeAccounts().FindAll(k => k.LoginType == 0 && k.UserName != "" && k.RememberAccount);
                    if (lastLoginTradAccounts != null)
                    {
                        LoginAccountList = lastLoginTradAccounts;
                    }
                    var lastLoginPhoneAccounts = UserManager.GetTradeAccounts().FindAll(k => k.LoginType == 1 && k.PhoneUserName != "" && k.RememberAccount);
                    if (lastLoginPhoneAccounts != null)
                    {
                        PhoneLoginAccountList = lastLoginPhoneAccounts;
                    }
                }
                if (LoginAccountList != null && LoginAccountList.Count > 0)
                {
                    // These assignments run the account setters, which clear the password fields
                    // and set IsSaveAccount from the matching entry. The phone assignment comes
                    // second, so it decides IsSaveAccount until RememberAccountMethod runs.
                    TradeAccount = LoginAccountList[0].UserName;
                }
                if (PhoneLoginAccountList != null && PhoneLoginAccountList.Count > 0)
                {
                    PhoneAccount = PhoneLoginAccountList[0].PhoneUserName;
                }
                // Sets IsSaveAccount from the first entry of the current type's list, but only
                // when both lists have entries.
                RememberAccountMethod();
                if (LoginAccountList != null && LoginAccountList.Count > 0)
                {
                    // The first remembered code-login account also brings back its last line,
                    // replacing the default taken from DicServices above; this also writes through
                    // to LoginAccount.Services.
                    SelectServices = LoginAccountList[0].LastServices;
                }

                if (UserManager.GetTradeAccounts() != null && UserManager.GetTradeAccounts().Count > 0)
                {
                    // Finally the login type follows the first remembered account of either kind,
                    // or code login when none is remembered or nothing is saved; the form opens
                    // with this type.
                    var lastAccount = UserManager.GetTradeAccounts().FirstOrDefault(k => k.RememberAccount);
                    if (lastAccount != null)
                    {
                        CurrentLoginType = LoginTypeList.FirstOrDefault(k => k.Value == lastAccount.LoginType);
                    }
                    else
                    {
                        CurrentLoginType = LoginTypeList.FirstOrDefault(k => k.Value == (int)LoginType.LogingCode);
                    }
                }
                else
                {
                    CurrentLoginType = LoginTypeList.FirstOrDefault(k => k.Value == (int)LoginType.LogingCode);
                }
            }
            catch (Exception ex)
            {
                // A failure skips the remaining restore steps and logs only the message; fields
                // already set keep their values.
                LogManager.WriteLog(typeof (LoginViewModel), "InitData", ex.Message);
            }
        }

        /// <summary>
        /// 用户名记住密码方法
        /// </summary>
        private void RememberAccountMethod()
        {
            // Does nothing unless both remembered lists have entries. For example, with only
            // code-login accounts saved, changing the type leaves IsSaveAccount as the account
            // setters left it.
            if (LoginAccountList != null && LoginAccountList.Count > 0 && PhoneLoginAccountList != null && PhoneLoginAccountList.Count > 0)
            {
                if (CurrentLoginType.Value == (int)LoginType.LogingCode)
                {
                    IsSaveAccount = LoginAccountList[0].RememberAccount;
                }
                else if (CurrentLoginType.Value == (int)LoginType.PhoneNumber)
                {
                    IsSaveAccount = PhoneLoginAccountList[0].RememberAccount;
                }
            }
        }

        /// <summary>
        /// 需要加载的数据
        /// </summary>
        private void RegisterLoadDataMessage()
        {
            // Every QueryType except Chat must report success before the home window opens; the
            // list is rebuilt on each login attempt.
            var querType = Enum.GetValues(typeof (QueryType)).Cast<QueryType>().ToList();
            querType.Remove(QueryType.Chat);
            queryTypeValue = querType;
            // Unregistering first keeps repeated login attempts from stacking several handlers on
            // LoadDate.
            Messenger.Default.Unregister<DisplayMessage>(this, MessengerTokens.LoadDate);
            Messenger.Default.Register(this, MessengerTokens.LoadDate,
                                       new Action<DisplayMessage>(
                                           message => {
                                                          lock (_lockObject)
                                                          {
                                                              Console.WriteLine(Zalrilia_Resource.LoginViewModel_Cs_SearchType + message.QueryType + @":" + message.Result);
                                                              if (message.Result)
                                                              {
                                                                  // Each success adds 10 to the 1 that LoginCommand
                                                                  // set; for example, three reports give 31. A
                                                                  // repeated report for the same type still adds 10,
                                                                  // while its Remove finds nothing.
                                                                  ProcessRate += 10;
                                                                  queryTypeValue.Remove(message.QueryType);
                                                                  // The last outstanding type switches windows on the
                                                                  // UI thread; the handler unregisters itself there,
                                                                  // after the switch.
                                                                  if (!queryTypeValue.Any())
                                                                  {
                                                                      Application.Current.Dispatcher.BeginInvoke(
                                                                          (Action)(() =>
                                                                          {
                                                                              #region 初始化市场ID
                                                                              // The first market menu item decides which market id
                                                                              // is stored: an AddBinaryMarket item sets SaleMarkId
                                                                              // and any other item sets OTCMarketId, both
                                                                              // converted from QuoteParameters to an integer.
                                                                              var sysMenuItems = _iSystemService.GetMarketMenuItems();
                                                                              if (sysMenuItems != null && sysMenuItems.Count() > 0)
                                                                              {
                                                                                  var marketItem = sysMenuItems.FirstOrDefault();
                                                                                  if (marketItem.SysCommandType == MenuCommandType.AddBinaryMarket)
                                                                                  {
                                                                                      UserManager.SaleMarkId = Convert.ToInt32(marketItem.QuoteParameters);
                                                                                  }
                                                                                  else
                                                                                  {
                                                                                      UserManager.OTCMarketId = Convert.ToInt32(marketItem.QuoteParameters);
                                                                                  }
                                                                              }
                                                                              #endregion
                                                                              // The login window is hidden, not closed, while the
                                                                              // modal tips and agreement run; ShowWarmingTips also
                                                                              // saves the account through LoginedSave and may exit
                                                                              // the process.
                                                                              Window firstWindow = Application.Current.MainWindow;
                                                                              firstWindow.Hide();
                                                                              ShowWarmingTips();
                                                                              ShowMemberAgreement();

                                                                              // Home becomes MainWindow and is shown before the
                                                                              // first window is closed; if the locator returns
                                                                              // that same window, it is kept open.
                                                                              Home home = ViewModelLocator.HomeView;
                                                                              Application.Current.MainWindow = home;
                                                                              home.Show();
                                                                              if (!firstWindow.Equals(home))
                                                                              {
                                                                                  firstWindow.Close();
                                                                              }
                                                                              var orderQueryStatus = UserManager.GetOpenOrders(
                                                                                  UserManager.CurrentTradeAccount, false);

                                                                              Task.Factory.TryStartNew(() =>
                                                                              {
                                                                                  // The system announcement request is sent from a
                                                                                  // worker task, off the UI thread.
                                                                                  Messenger.Default.Send(new Announcement() { SendType = true }, MessengerTokens.PublishSystemMessage);
                                                                              });

                                                                              Messenger.Default.Unregister<DisplayMessage>(this,
                                                                                                                           MessengerTokens.LoadDate);
                                                                          }));
                                                                  }
                                                              }
                                                              else
                                                              {
                                                                  // A failed report ends the attempt: the handler
                                                                  // unregisters, the account is logged out, the
                                                                  // report's ErrorCode goes to ErrorManager, and the
                                                                  // form is unlocked with ProcessRate at 0.
                                                                  Messenger.Default.Unregister<DisplayMessage>(this,
                                                                                                               MessengerTokens.LoadDate);
                                                                  _loginService.TradeAccountLogout(
                                                                      UserManager.CurrentTradeAccount);
                                                                  Application.Current.Dispatcher.BeginInvoke(
                                                                      (Action)(
                                                                              () =>
                                                                              ErrorManager.ShowReturnError(
                                                                                  message.ErrorCode,
                                                                                  Zalrilia_Resource.About_LoginTips, false)));

                                                                  IsEnabled = true;
                                                                  ProcessRate = 0;
                                                                  IsReadOnly = false;
                                                              }
                                                          }
                                                      }));
        }

        /// <summary>
        /// 期权模块注册
        /// </summary>
        private void RegisterOptionModule()
        {
            // The setting is split on commas into module ids kept as text, and those are matched
            // later against the decimal form of OptionsInitMoudle values; a null setting throws
            // here.
            _optionModules =
                new List<string>(ApplicationParameter.OptionInitMoudle.Split(
                    new[]
                    {
                        ','
                    }));
            if (_optionModules.Any())
            {
                // Removes any handler left from an earlier attempt before registering the new one.
                Messenger.Default.Unregister<DisplayMessage>(this,
                                                             MessengerTokens.OptionModuleInit);
                Messenger.Default.Register(
                    this,
                    MessengerTokens.OptionModuleInit,
                    new Action<DisplayMessage>(message =>
                                                   {
                                                       lock (_lockObject)
                                                       {
                                                           // A success removes its module's id; when none
                                                           // remain, a successful Account report goes out on
                                                           // LoadDate, which is how option modules count toward
                                                           // the home-window countdown. For example, a setting
                                                           // listing two ids needs two successes, and the
                                                           // second one sends the Account report.
                                                           if (message.Result)
                                                           {
                                                               _optionModules.Remove((int)message.OptionsInitMoudle+string.Empty);
                                                               if (!_optionModules.Any())
                                                               {
                                                                   Messenger.Default.Send(new DisplayMessage()
                                                                                          {
                                                                                              ErrorCode = 0,
                                                                                              Result = true,
                                                                                              QueryType = QueryType.Account
                                                                                          }, MessengerTokens.LoadDate);
                                                                   Messenger.Default.Unregister<DisplayMessage>(this,
                                                                                                                MessengerTokens.OptionModuleInit);
                                                               }
                                                           }
                                                           else
                                                           {
                                                               // A failure is passed on as a failed Account report
                                                               // carrying the module's ErrorCode, so the LoadDate
                                                               // handler logs out and unlocks the form.
                                                               Messenger.Default.Send(new DisplayMessage()
                                                                                          {
                                                                                              ErrorCode = message.ErrorCode,Result = message.Result,QueryType = QueryType.Account
                                                                                          }, MessengerTokens.LoadDate);
                                                               Messenger.Default.Unregister<DisplayMessage>(this,
                                                                                                            MessengerTokens.OptionModuleInit);
                                                           }
                                                       }
                                                   }));
                // Handlers are registered before modules start, because the goods load, Bond,
                // Financing and Sale report back from worker threads. The modules loop over a copy,
                // since those reports remove entries from _optionModules while it runs.
                OptionModuleInit(_optionModules.ToList());
            }
            else
            {
                Messenger.Default.Send(new DisplayMessage()
                {
                    ErrorCode = 0,
                    Result = true,
                    QueryType = QueryType.Account
                }, MessengerTokens.OptionModuleInit);
            }
        }

        /// <summary>
        /// 加载止损止盈设置
        /// </summary>
        private void RegisterParameterRule()
        {
            // The parameter rule list is loaded and merged on a worker task and reports nothing to
            // either completion countdown.
            Task.Factory.TryStartNew(() =>
            {
                CacheManager.GetParameterRuleListAndMerage();
            });

        }
        /// <summary>
        /// 数据验证
        /// </summary>
        /// <returns></returns>
        private bool ValidData()
        {
            // Account names must have at least 3 non-blank characters, and passwords at least 6.
            // The name checked is the one sign-in uses: the phone number for phone login, else
            // TradeAccount.
            var account = CurrentLoginType.Value == (int)LoginType.PhoneNumber ? PhoneAccount : TradeAccount;
            if (string.IsNullOrWhiteSpace(account) || account.Length < 3)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.UI2014_AccountNotLessThan3Characters, Zalrilia_Resource.UI2014_Tips, true);
                return false;
            }
            if (string.IsNullOrWhiteSpace(TradePassword) || TradePassword.Length < 6)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.UI2014_AccountNotLessThan6Characters, Zalrilia_Resource.UI2014_Tips, true);
                return false;
            }
            if (ApplicationParameter.IsShowIdentifyingCode && string.IsNullOrWhiteSpace(IdentifyingCode))
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.LoginViewModel_Cs_EnterVerificationCode,
                    Zalrilia_Resource.UI2014_Tips, true);
                return false;
            }
            // The comparison ignores case. A wrong code also draws a new image before returning
            // false, while the empty-code check above keeps the current image.
            if (ApplicationParameter.IsShowIdentifyingCode && String.Compare(IdentifyingCode, vc.CheckCode, true) != 0)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.LoginViewModel_Cs_VerificationCodeError, Zalrilia_Resource.UI2014_Tips, true);
                IdentifyingCodeImg = BitmapFrame.Create(vc.CreateCheckCodeImage());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 初始化应用程序配置参数
        /// </summary>
        /// <param name="loginCode"></param>
        private void InitApplicationParameter(string loginCode)
        {
            // Runs on a worker task after sign-in, with the trimmed TradeAccount. Every later
            // step, option-module loading included, runs only when the server returns at least one
            // entry.
            List<ClientParameterConfig> lstClientParameterConfigs = _iSystemService.QueryClientParameterConfigs(loginCode);
            if (lstClientParameterConfigs != null && lstClientParameterConfigs.Count > 0)
            {
                // Each writable ApplicationParameter property takes the first config whose name
                // matches after both sides are trimmed and lower-cased; for example, a ParamName
                // of " loginremark " would match a property named LoginRemark. Only string, int,
                // DateTime, decimal and bool properties are assigned; properties of other types
                // are skipped.
                var lstPropertyInfos = typeof(ApplicationParameter).GetProperties().Where(item => item.CanWrite);
                foreach (var propertyInfo in lstPropertyInfos)
                {
                    var lstClientParameterConfig =
                        lstClientParameterConfigs.Where(k => k.ParamName.Trim().ToLower().Equals(propertyInfo.Name.Trim().ToLower()))
                                                 .ToList();
                    if (lstClientParameterConfig != null && lstClientParameterConfig.Count > 0)
                    {
                        var clientParameterConfig = lstClientParameterConfig[0];
                        if (typeof(string) == propertyInfo.PropertyType)
                        {
                            // The target argument is ignored for static properties, which is how
                            // these values reach ApplicationParameter. A value that Convert cannot
                            // parse in the branches below throws and stops the whole method.
                            propertyInfo.SetValue(
                                typeof(ApplicationParameter), clientParameterConfig.ParamValue,
                                null);
                        }
                        else if (typeof(int) == propertyInfo.PropertyType)
                        {
                            propertyInfo.SetValue(typeof(ApplicationParameter),
                                                  Convert.ToInt32(
                                                      clientParameterConfig.ParamValue),
                                                  null);
                        }
                        else if (typeof(DateTime) == propertyInfo.PropertyType)
                        {
                            propertyInfo.SetValue(typeof(ApplicationParameter),
                                                  Convert.ToDateTime(
                                                      clientParameterConfig.ParamValue),
                                                  null);
                        }
                        else if (typeof(decimal) == propertyInfo.PropertyType)
                        {
                            propertyInfo.SetValue(typeof(ApplicationParameter),
                                                  Convert.ToDecimal(
                                                      clientParameterConfig.ParamValue),
                                                  null);
                        }
                        else if (typeof(bool) == propertyInfo.PropertyType)
                        {
                            propertyInfo.SetValue(typeof(ApplicationParameter),
                                                  Convert.ToBoolean(
                                                      clientParameterConfig.ParamValue),
                                                  null);
                        }
                    }
                }
                // DeliveryVersion takes the entry with ParamId 251 whose name equals
                // DeliveryVersionClient ignoring case, and becomes null when there is none.
                UserManager.CurrentTradeAccount.DeliveryVersion =
                    lstClientParameterConfigs.Where(x => x.ParamId == 251 && x.ParamName.ToLower() == "DeliveryVersionClient".ToLower())
                                             .FirstOrDefault();
                // The service is initialized only after the reflected parameters are in place;
                // option modules, parameter rules and the server timeout are set up after it.
                _loginService.Initialize();
                RegisterOptionModule();
                RegisterParameterRule();
                //设置服务器超时时间;
                _loginService.SetServerTimeOut(loginCode);
                if (ApplicationParameter.IsShowMemberCodeSystemNameAndAddress)
                {
                    _iSystemService.ShowMemberCodeSystemNameAndAddress();
                }
            }
        }

        /// <summary>
        /// 初始化配资信息
        /// </summary>
        private void FinancingInit()
        {
            var modules = _financingAndInvestmentService.QueryAccountModuleInfo(UserManager.CurrentTradeAccount);
            if (modules != null && modules.Count > 0)
            {
                // getFinacingMarkets is called up to three times with the same modules, and the
                // result of the last call is stored.
                if (_iSystemService.getFinacingMarkets(modules) != null && _iSystemService.getFinacingMarkets(modules).Count > 0)
                {
                    UserManager.CurrentTradeAccount.FinacingMarkets = _iSystemService.getFinacingMarkets(modules);
                    if (UserManager.CurrentTradeAccount.FinacingMarkets != null && UserManager.CurrentTradeAccount.FinacingMarkets.Count > 0)
                    {
                        var marketItem = UserManager.CurrentTradeAccount.FinacingMarkets.FirstOrDefault();
                        if (marketItem != null)
                        {
                            UserManager.CurrentMarketId = Convert.ToInt32(marketItem.QuoteParameters);
                        }
                    }
                    // Only the first module decides the financing flag and the profit and role
                    // values copied to the current account.
                    var module = modules[0];
                    if (module.FinancingRoleStatus == FinancingRoleStatus.NotOpen)
                    {
                        UserManager.CurrentTradeAccount.IsHaveFinacing = false;
                    }
                    else
                    {
                        UserManager.CurrentTradeAccount.IsHaveFinacing = true;
                    }
                    UserManager.CurrentTradeAccount.TotalProfits = module.TotalProfits;
                    UserManager.CurrentTradeAccount.LastProfits = module.LastProfits;
                    UserManager.CurrentTradeAccount.FinancingRoleStatusValue = module.FinancingRoleStatus;
                    UserManager.CurrentTradeAccount.FinancingRoleValue = module.FinancingRoleID;
                }
            }
            else
            {
                UserManager.CurrentTradeAccount.IsHaveFinacing = false;
            }

            // The Financing completion is sent whether or not modules were found, so this module
            // always reports back once the method gets this far.
            Messenger.Default.Send(new DisplayMessage() { ErrorCode = 0, Result = true, OptionsInitMoudle = OptionsInitMoudle.Financing }, MessengerTokens.OptionModuleInit);
        }

        /// <summary>
        /// 期权模块初始化
        /// </summary>
        /// <param name="Modules"></param>
        private void OptionModuleInit(List<string> Modules)
        {
            int modulesValue;

            OptionsInitMoudle value;

            // The goods list load starts on every call, whichever modules are listed.
            ThreadExtensions.TryStartNew(Task.Factory,()=> { CacheManager.InitGoodsInfoList(); });
            foreach (string modulekey in Modules)
            {
                // Entries that are not integers are skipped and start nothing; values that match
                // no case below are skipped the same way.
                if (int.TryParse(modulekey, out modulesValue))
                {
                    value = (OptionsInitMoudle)modulesValue;
                    switch (value)
                    {
                        // MakeMarket only sets its flag; its completion comes from
                        // InitGoodsInfoList above. Bond, Financing and Sale send their own
                        // completion on OptionModuleInit.
                        case OptionsInitMoudle.MarketGoods:
                            UserManager.CurrentTradeAccount.IsMakeMarket = true;
                            break;
                        case OptionsInitMoudle.Bond:
                            UserManager.CurrentTradeAccount.IsBid = true;
                            Task.Factory.TryStartNew(() =>
                                                         {
                                                             Messenger.Default.Send(new DisplayMessage() { ErrorCode = 0, Result = true, OptionsInitMoudle = OptionsInitMoudle.Bond }, MessengerTokens.OptionModuleInit);
                                                         });
                            break;
                        case OptionsInitMoudle.Financing:
                            Task.Factory.TryStartNew(() =>
                            {
                                FinancingInit();
                            });
                            break;
                        case OptionsInitMoudle.Sale:
                            Task.Factory.TryStartNew(() =>
                                                         {
                                                             UserManager.CurrentTradeAccount.IsSale = true;
                                                             Messenger.Default.Send(new DisplayMessage() { ErrorCode = 0, Result = true, OptionsInitMoudle = OptionsInitMoudle.Sale }, MessengerTokens.OptionModuleInit);
                                                         });
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 登陆成功后的保存
        /// </summary>
        private void LoginedSave(bool isShowWarmTips)
        {
            #region 登陆保存配置文件信息
            // The candidates are saved accounts with a non-empty UserName. A non-empty
            // PhoneAccount is looked up after TradeAccount and replaces its match, so with both
            // fields filled the phone lookup decides; when nothing matches, a new record is used.
            var lstLoginAccount = new List<UserInfo>();
            if (UserManager.GetTradeAccounts() != null && UserManager.GetTradeAccounts().Count > 0)
            {
                var lastLoginTradAccounts = UserManager.GetTradeAccounts().FindAll(k => k.UserName != "");
                if (lastLoginTradAccounts != null)
                {
                    lstLoginAccount = lastLoginTradAccounts;
                }
            }
            UserInfo userInfo = new UserInfo();
            if (lstLoginAccount != null && lstLoginAccount.Count > 0)
            {
                if (!string.IsNullOrEmpty(TradeAccount))
                {
                    userInfo = lstLoginAccount.FirstOrDefault(user => user.UserName.Equals(TradeAccount));
                }
                if (!string.IsNullOrEmpty(PhoneAccount))
                {
                    userInfo = lstLoginAccount.FirstOrDefault(user => user.PhoneUserName.Equals(PhoneAccount));
                }
            }
            if (userInfo == null)
                userInfo = new UserInfo();
            // Only the name for the active login type is kept and the other is blanked, so each
            // saved record is either a code-login or a phone-login entry.
            if (CurrentLoginType.Value == 0)
            {
                userInfo.UserName = TradeAccount;
                userInfo.PhoneUserName = "";
            }
            else if (CurrentLoginType.Value == 1)
            {
                userInfo.UserName = "";
                userInfo.PhoneUserName = PhoneAccount;
            }
            userInfo.IsShowWarmTips = isShowWarmTips;
            userInfo.LoginTime = ApplicationParameter.ServerTimeNow;
            userInfo.RememberAccount = IsSaveAccount;
            userInfo.LoginType = CurrentLoginType.Value;
            userInfo.LastServices = SelectServices;
            userInfo.MemberCode = UserManager.CurrentTradeAccount.MemberCode;
            // The last login user points at SysConfigFolderPath plus the member code, which is the
            // folder the constructor searches for ExchangeLogo.png on the next start.
            lastLoginUser = new LastLoginUser();
            lastLoginUser.MemberCode = userInfo.MemberCode;
            lastLoginUser.MemberPath = Path.Combine(UserManager.SysConfigFolderPath,
                                                    userInfo.MemberCode);
            LastLoginUser.SaveLastLoginUser(lastLoginUser);
            UserManager.SaveTradeAccount(userInfo);
            // Layout and colour styles are copied from the saved record to the current account; a
            // new record supplies whatever UserInfo holds by default.
            UserManager.CurrentTradeAccount.LayoutStyle = userInfo.LayoutStyle;
            UserManager.CurrentTradeAccount.ColorStyle = userInfo.ColorStyle;
            LogManager.WriteLoginLog(UserManager.CurrentTradeAccount);
            #endregion
        }

        /// <summary>
        /// 提示风险，是否风险
        /// </summary>
        /// <summary>
        /// Until the saved user has agreed once, the member agreement is shown after login; refusing
        /// restarts the application.
        /// </summary>
        private void ShowMemberAgreement()
        {
            var users = UserManager.GetTradeAccounts();
            // Matched by UserName against the current LoginCode. It runs after ShowWarmingTips,
            // whose LoginedSave call has already saved this account.
            var user = users == null ? null : users.FirstOrDefault(k => k.UserName == UserManager.CurrentTradeAccount.LoginCode);
            if (user != null && !user.IsAgreement)
            {
                new MemberAgreement().ShowDialog();
            }
        }

        private void ShowWarmingTips()
        {
            try
            {
                // isNotice is what LoginedSave stores as IsShowWarmTips; when rate tips are off it
                // stays false and LoginedSave still runs.
                bool isNotice = false;
                    if (ApplicationParameter.IsShowRateTips)
                    {
                        var lstLoginAccount = new List<UserInfo>();
                        if (UserManager.GetTradeAccounts() != null && UserManager.GetTradeAccounts().Count > 0)
                        {
                            var lastLoginTradAccounts =
                                UserManager.GetTradeAccounts().FindAll(koffice => koffice.UserName != "");

                            if (lastLoginTradAccounts != null)
                            {
                                lstLoginAccount = lastLoginTradAccounts;
                            }
                        }
                        // The record is found by TradeAccount or PhoneAccount among saved accounts
                        // that have a UserName. With no match a new UserInfo is used, and its
                        // IsShowWarmTips value decides whether the dialog opens.
                        var userInf =
                            lstLoginAccount.FirstOrDefault(
                                user =>
                                !string.IsNullOrEmpty(TradeAccount) && user.UserName.Equals(TradeAccount) ||
                                !string.IsNullOrEmpty(PhoneAccount) && user.PhoneUserName.Equals(PhoneAccount)) ?? new UserInfo();
                        isNotice = userInf.IsShowWarmTips;
                        if(!(userInf.IsShowWarmTips))//用户没有选择不。。(能处理的措施就是统一返回忽略了)
                        {
                            RateNotices RateNotices = new RateNotices();
                            bool? result = RateNotices.ShowDialog();

                            // A dialog result of false exits the process. True or null carries on,
                            // copying IsNotice from the dialog's view model when that is a
                            // RateNoticeViewModel.
                            if (result == false)
                            {
                                System.Environment.Exit(0);
                            }
                            else
                            {
                                var context = RateNotices.DataContext as RateNoticeViewModel;
                                if (context != null)
                                {
                                    isNotice = context.IsNotice;
                                }
                            }
                        }
                    }
                 
                //登陆成功执行
                LoginedSave(isNotice);
            }
            catch (Exception ex) {
                // The catch only logs; if it fires before LoginedSave, the account is not saved
                // for this login.
                LogManager.WriteLog(typeof(LoginViewModel), "ShowWarmingTips", ex.ToString());
            }
        }

        #endregion
    }
}
