/*
 * Runs the main trading window. It builds the menu tree from the system service, enables or hides
 * trading menu items from the current account's powers, and reacts to messenger notifications
 * (account status, quote selection, order selection, panel lock) by changing flags the view binds
 * to. Selecting a quote derives MinLot and MaxLot from goods parameters and cached rules, and
 * ShowMessage checks Lot against them; Buy and Sell use that check, ask for confirmation, and post
 * an EntrustOrder on a background task while a one-second timer counts down busy tips. Menu clicks
 * pass through ExecuteCommand, which opens windows, sends messenger tokens, or switches and saves
 * layout and theme. UserManager.CurrentTradeAccount must already be set and the menu tree must
 * contain a Trading entry before the constructor runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Media;
using Zalrilia.ClientTerminal.Account.ViewModels;
using Zalrilia.ClientTerminal.Account.Views;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.News;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.WPF.Controls.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using ZalriLia.Chart.Data.EnumTypes;
using Zalrilia.ClientTerminal.Analysis.Utilities;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.Enums;
using Zalrilia.ClientTerminal.Infrastructure.MessengerArgs;
using Zalrilia.ClientTerminal.UI2014.Utilities;
using Zalrilia.ClientTerminal.UI2014.Views;
using Zalrilia.PC.Common.Extensions;
using System.Diagnostics;
using System.Configuration;
using System.IO;
using Zalrilia.PC.Common.Helpers;

namespace Zalrilia.ClientTerminal.UI2014.ViewModels
{
    /// <summary>
    /// View model for the Home view. Nearly all state sits in private fields exposed through
    /// MvvmLight Set-based properties, so bound controls get change notifications. Constructor
    /// registrations, commands and helpers all read and write the shared
    /// UserManager.CurrentTradeAccount.
    /// </summary>
    public class HomeViewModel : ViewModelBase
    {
        #region 成员
        /// <summary>
        /// Holds the latest Close-power result computed in SetFuntionPower. The IsSelectOrder
        /// handler checks it, so selecting an order enables the close menu item only when the
        /// account has that power.
        /// </summary>
        private bool IsClosePower;
        private ObservableCollection<SysMenuItem> _mainMenuItems;
        private Visibility _statusBarVisibility;
        private Visibility _toolBarVisibility;
        /// <summary>
        /// Starts collapsed. The QuoteSelectedChanged handler shows it for goods that are not
        /// BidGoods and collapses it for BidGoods.
        /// </summary>
        private Visibility _market_AllownPubsVisiable = Visibility.Collapsed;
        /// <summary>
        /// Power checks use this instance, which is resolved from SimpleIoc rather than taken from
        /// the constructor argument. SetFuntionPower resolves it again on every call.
        /// </summary>
        private ISystemService iSystemServices;
        private string _queryGoodsString;
        /// <summary>
        /// Starts collapsed. MainPanelIsEnableMethod(false) shows it, and
        /// MainPanelIsEnableMethod(true) collapses it again.
        /// </summary>
        private Visibility _mainPanelVisibility = Visibility.Collapsed;
        private ObservableCollection<QuoteGoods> _quoteGoodsLCollection;
        private IGoodsService _goodsService;
        private Visibility _investorVisibility;
        private TradeAccount _currentTradeAccount;
        private QuoteGoods _selectedQuoteGoods;
        private bool _isShowChart;
        private bool _isShowFinacing;
        private Visibility _radioButtonVisibility;
        private QuoteGoods _quoteListCurrentGoods;
        /// <summary>
        /// Backs Lot, the quantity Buy and Sell post. Every change also refreshes ShowMessage.
        /// </summary>
        private decimal _lot;
        /// <summary>
        /// Backs MaxLot. The QuoteSelectedChanged handler sets it from goods parameters, and
        /// QueryRules may then replace it with a cached rule value.
        /// </summary>
        private decimal _maxLost;
        private decimal _minLot;
        private string _allowTradeSubText;
        private bool _isBusy;
        private bool _canOpenMarket;
        private Visibility _orderTransactionVisibility;
        private Visibility _orderTransactionLockVisibility;
        private Visibility _orderTransactionButtonVisibility;
        /// <summary>
        /// The listing, mall and combined panels all start collapsed. The constructor flags and
        /// OrderTransactionCommand decide when each one appears.
        /// </summary>
        private Visibility _listingVisibility = Visibility.Collapsed;
        private Visibility _listingButtonVisibility = Visibility.Collapsed;
        private Visibility _mallButtonVisibility = Visibility.Collapsed;
        private Visibility _mallVisibility = Visibility.Collapsed;
        private Visibility _listingAndMallVisibility = Visibility.Collapsed;
        #endregion

        #region 构造函数
        /// <summary>
        /// The injected service only supplies the menu tree. The remaining steps need the current
        /// account, so they run after login has filled UserManager.
        /// </summary>
        public HomeViewModel(ISystemService service, IGoodsService goodsService)
        {
            iSystemServices = SimpleIoc.Default.GetInstance<ISystemService>();
            _mainMenuItems = service.GetSysMenuItems();
            _goodsService = goodsService;
            #region 初始化部分成员
            this._toolBarVisibility = Visibility.Visible;
            this._statusBarVisibility = Visibility.Visible;
            // Reads the current account directly, which assumes UserManager.CurrentTradeAccount is
            // already set when the view model is built.
            IsShowFinacing = Infrastructure.Utilities.UserManager.CurrentTradeAccount.IsHaveFinacing;
            // The resource text only acts as a switch here. When it is empty the sub-text is
            // blank; otherwise the configured AllowTradeSub value is shown.
            string allowTradeSubTextFlag = Resources.Zalrilia_Resource.Market_AllownPubs;
            if (string.IsNullOrEmpty(allowTradeSubTextFlag))
            {
                this.AllowTradeSubText = "";
            }
            else
            {
                this.AllowTradeSubText = ApplicationParameter.AllowTradeSub.ToString();
            }
            // SetFuntionPower reads Children from this item without a null check, so the menu tree
            // must contain an entry titled MenuNames.Trading.
            SysMenuItem menuItem = _mainMenuItems.FirstOrDefault(item => item.Title == MenuNames.Trading);
            SystemName = ApplicationParameter.TradeSystemName;
            SetFuntionPower(menuItem);
            #endregion
            // Copies the account reference so the view can bind to it. Later changes to
            // UserManager are not reflected unless this property is set again.
            CurrentTradeAccount = UserManager.CurrentTradeAccount;
            //设置转单跟商城是否显示
            if (ApplicationParameter.ShowListing == 1)
            {
                // A ShowListing value of 1 shows the listing button and also the shared button row
                // that holds the order-transaction, listing and mall buttons.
                ListingButtonVisibility = Visibility.Visible;
                OrderTransactionButtonVisibility = Visibility.Visible;
            }
            else
            {
                ListingButtonVisibility = Visibility.Collapsed;
            }
            // Same rule for the mall: a ShowMall value of 1 shows its button and the shared row.
            if (ApplicationParameter.ShowMall == 1)
            {
                MallButtonVisibility = Visibility.Visible;
                OrderTransactionButtonVisibility = Visibility.Visible;
            }
            else
            {
                MallButtonVisibility = Visibility.Collapsed;
            }
            // The shared row's field starts as Visibility.Visible, the enum default, so only this
            // both-zero case hides it. For example, ShowListing 2 with ShowMall 0 collapses both
            // single buttons through the else branches but leaves the shared row visible.
            if (ApplicationParameter.ShowMall == 0 && ApplicationParameter.ShowListing == 0)
            {
                OrderTransactionButtonVisibility = Visibility.Collapsed;
                MallButtonVisibility = Visibility.Collapsed;
                ListingButtonVisibility = Visibility.Collapsed;
            }
            // Runs before any theme switch from the menu. It fills in the account's LayoutStyle
            // and ColorStyle defaults and loads the first theme dictionary.
            InitializeThemes();
            // Sets the first enabled state of Buy and Sell. The commands then toggle it while an
            // order is in flight.
            CanOpenMarket = iSystemServices.CurrentAccountIsHavePower(TradeTreeMenu.Open, UserManager.CurrentTradeAccount);
            // Creates MenuCommand, ViewLoadedCommand and TabClickCommand. Buy, Sell and
            // OrderTransactionCommand are built by their getters instead.
            InitializeCommands();
            // The AccountStatus payload is ignored. Each change rebuilds the account manager's
            // power list, refreshes CanOpenMarket and reapplies the Trading menu powers from the
            // current account.
            Messenger.Default.Register<AccountStatus>(this, MessengerTokens.AccountStautsChange, e =>
            {
                var _accountManagerViewModel = SimpleIoc.Default.GetInstance<AccountManagerViewModel>();
                _accountManagerViewModel.PowerList = iSystemServices.GetApplicationPowerInts(UserManager.CurrentTradeAccount);
                CanOpenMarket = iSystemServices.CurrentAccountIsHavePower(TradeTreeMenu.Open, UserManager.CurrentTradeAccount);
                SysMenuItem item = _mainMenuItems.FirstOrDefault(z => z.Title == MenuNames.Trading);
                SetFuntionPower(item);
            });
            // Other views report whether an order can be cancelled. SetCancelItemEable combines
            // that flag with the CancelOrder power.
            Messenger.Default.Register<bool>(this, MessengerTokens.CanExecuteCancleOrder, SetCancelItemEable);

            Messenger.Default.Register<bool>(this, MessengerTokens.MainPanelIsEnableMethodMessengerToken, MainPanelIsEnableMethod);

            // Any message on this token hides the Buy/Sell radio buttons, whatever MenuCommandType
            // it carries.
            Messenger.Default.Register<MenuCommandType>(this, MessengerTokens.RadioButtonVisibilityMethodForFinacingMessengerToken, RadioButtonVisibilityMethodForFinacing);

            // Assumes the Trading menu has an OrderClose child. Without Close power the item stays
            // as SetFuntionPower left it, so selection changes cannot enable it.
            Messenger.Default.Register<bool>(this, MessengerTokens.IsSelectOrder, isTrue =>
            {
                SysMenuItem tardingMenu = _mainMenuItems.FirstOrDefault(z => z.Title == MenuNames.Trading);
                SysMenuItem CloseMenu = tardingMenu.Children.FirstOrDefault(z => z.SysCommandType == MenuCommandType.OrderClose);
                //只允许有平仓权限才开放
                if (IsClosePower)
                {
                    CloseMenu.IsEnabled = isTrue;
                }
            });

            // Runs on every quote selection. It stores the goods, sets chart and radio-button
            // visibility from the trade mode and account type, recalculates the lot limits, and
            // resets Lot. A null goods leaves the visibility flags as they were, sets IsBidMarket
            // false, and leaves the limits unchanged.
            Messenger.Default.Register<QuoteGoods>(this, MessengerTokens.QuoteSelectedChanged, goods =>
            {
                QuoteListCurrentGoods = goods;
                bool tempShowChartFlag = false;
                if (goods != null && goods.GoodsParameters != null)
                {
                    // Sets a first MaxLot from the goods parameters. QueryRules below may replace
                    // it with a cached rule value for investor accounts or bid goods.
                    MaxLot = QuoteListCurrentGoods.GoodsParameters.MaxOpenNumber;
                    // Bid goods hide the price sub-text and the radio buttons, and allow the chart
                    // only when ShowChart is 2.
                    if (QuoteListCurrentGoods.GoodsParameters.TradeMode == TradeModeType.BidGoods)
                    {
                        Market_AllownPubsVisiable = Visibility.Collapsed;
                        tempShowChartFlag = ApplicationParameter.ShowChart == 2;
                        RadioButtonVisibility = Visibility.Collapsed;
                    }
                    else
                    {
                        Market_AllownPubsVisiable = Visibility.Visible;
                        // Investor trade accounts never get the radio buttons, even for goods that
                        // are not bid goods.
                        if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.InvestorTradeAccount)
                        {
                            RadioButtonVisibility = Visibility.Collapsed;
                        }
                        else
                        {
                            RadioButtonVisibility = Visibility.Visible;
                        }
                    }
                }
                // ShowChart 1 shows the chart for every goods. ShowChart 2 shows it only for bid
                // goods through tempShowChartFlag. Any other value hides it, for example ShowChart
                // 0 with bid goods gives false.
                IsShowChart = ApplicationParameter.ShowChart == 1 ? true : tempShowChartFlag;
                // Must run after QuoteListCurrentGoods is set, because both helpers read the goods
                // passed here and QueryRules decides the MinLot that the next line uses.
                SetMarketOrBid(QuoteListCurrentGoods);
                QueryRules(QuoteListCurrentGoods);
                // The Lot setter raises ShowMessage even when Set finds the value unchanged, so
                // the message is refreshed against the new limits.
                Lot = MinLot;
            });

            #region 初始化视图布局、颜色
            // Everything that must always happen is registered above this point. An early return
            // here only skips the toolbar and status-bar setup, so new setup must not be placed
            // after it.
            SysMenuItem toolBarMenu = _mainMenuItems.FirstOrDefault(z => z.Title == MenuNames.Tools);
            if (toolBarMenu == null || toolBarMenu.Children == null || !toolBarMenu.Children.Any())
            {
                return;
            }
            SysMenuItem toolbarMenuItem = toolBarMenu.Children.FirstOrDefault(z => z.SysCommandType == MenuCommandType.Toolbar);
            if (toolbarMenuItem != null)
            {
                // The saved check state of the Toolbar menu item overrides the Visible default set
                // earlier in the constructor.
                ToolbarVisibility = toolbarMenuItem.IsChecked ? Visibility.Visible : Visibility.Collapsed;
            }
            SysMenuItem statusbarMenuItem = toolBarMenu.Children.FirstOrDefault(z => z.SysCommandType == MenuCommandType.Statusbar);
            if (statusbarMenuItem != null)
            {
                // Same for the status bar. A missing Statusbar item keeps the Visible default.
                StatusbarVisibility = statusbarMenuItem.IsChecked ? Visibility.Visible : Visibility.Collapsed;
            }
            #endregion
        }

        #endregion
        #region 报市布局
        /// <summary>
        /// Visible only while the selected goods is not a bid goods.
        /// </summary>
        public Visibility Market_AllownPubsVisiable
        {
            get
            {
                return _market_AllownPubsVisiable;
            }
            set
            {
                Set(() => Market_AllownPubsVisiable, ref _market_AllownPubsVisiable, value);
            }
        }
        #endregion
        #region 窗口样式
        /// <summary>
        /// 窗口样式
        /// </summary>
        public object CurrentStyle { get; set; }
        #endregion

        /// <summary>
        /// 交易类型显示(实盘)
        /// </summary>
        public string TradeTypeDisplay
        {
            // Returns an empty string for every account.
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取系统名称
        /// </summary>
        public string SystemName { get; set; }

        #region 菜单结构
        /// <summary>
        /// 菜单结构
        /// </summary>
        public ObservableCollection<SysMenuItem> MainMenuItems
        {
            get
            {
                return _mainMenuItems;
            }
            set
            {
                this.Set(() => MainMenuItems, ref _mainMenuItems, value);
            }
        }
        #endregion
        #region 菜单项点击事件
        /// <summary>
        /// 菜单项点击事件
        /// </summary>
        public RelayCommand<SysMenuItem> MenuCommand { get; private set; }
        #endregion

        /// <summary>
        /// 报市非报价模式时为真
        /// </summary>
        public bool IsBidMarket { get; set; }

        #region 状态条是否可见
        /// <summary>
        /// Starts Visible. The constructor then copies the Statusbar menu item's check state into
        /// it.
        /// </summary>
        public Visibility StatusbarVisibility
        {
            get
            {
                return this._statusBarVisibility;
            }
            set
            {
                Set(() => StatusbarVisibility, ref _statusBarVisibility, value);
            }
        }
        #endregion
        #region 资金账户
        /// <summary>
        /// 资金账户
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
        #endregion
        #region 工具条是否可见
        /// <summary>
        /// 工具条是否可见
        /// </summary>
        public Visibility ToolbarVisibility
        {
            // Starts Visible. The constructor copies the Toolbar menu item's check state into it.
            get
            {
                return this._toolBarVisibility;
            }
            set
            {
                Set(() => ToolbarVisibility, ref _toolBarVisibility, value);
            }
        }
        #endregion
        #region 报价菜单
        /// <summary>
        /// 视图加载完成
        /// </summary>
        public RelayCommand<Zalrilia.ClientTerminal.UI2014.Views.Home> ViewLoadedCommand { get; private set; }
        #endregion

        #region 菜单结构
        /// <summary>
        /// 报价结构
        /// </summary>
        public ObservableCollection<QuoteGoods> QuoteGoodsLCollection
        {
            get
            {
                return _quoteGoodsLCollection;
            }
            set
            {
                this.Set(() => QuoteGoodsLCollection, ref _quoteGoodsLCollection, value);
            }
        }
        #endregion

        #region 产品详情报价单
        /// <summary>
        /// 产品详情报价单
        /// </summary>
        public QuoteGoods SelectedQuoteGoods
        {
            get
            {
                return _selectedQuoteGoods;
            }
            set
            {
                this.Set(() => SelectedQuoteGoods, ref _selectedQuoteGoods, value);
            }
        }
        /// <summary>
        /// 查询关键字
        /// </summary>
        public string QueryGoodsString
        {
            get
            {
                return _queryGoodsString;
            }
            set
            {
                // The value is stored first. A null or empty key returns early and leaves the
                // previous results and selection in place.
                Set(() => QueryGoodsString, ref _queryGoodsString, value);
                if (string.IsNullOrEmpty(_queryGoodsString))
                {
                    return;
                }
                // Each non-empty key replaces the whole collection with the service's result,
                // passing 10 as the second argument. The first entry is then selected so the
                // detail view shows a result at once.
                QuoteGoodsLCollection = _goodsService.GetGoodsclCollectionByKey(_queryGoodsString, 10);
                if (QuoteGoodsLCollection != null && QuoteGoodsLCollection.Any())
                {
                    SelectedQuoteGoods = QuoteGoodsLCollection.FirstOrDefault();
                }
            }
        }
        #endregion

        #region 用户名
        public string UserName
        {
            get
            {
                // Falls back to an empty string before any login account exists. The property
                // raises no change notification, so bindings read it only when they first
                // evaluate.
                if (UserManager.LoginAccount != null)
                {
                    return UserManager.LoginAccount.LoginName;
                }
                return "";

            }
        }
        #endregion

        #region 主框架
        /// <summary>
        /// 主框架是否可用
        /// </summary>
        public Visibility MainPanelVisibility
        {
            get
            {
                return this._mainPanelVisibility;
            }
            set
            {
                Set(() => MainPanelVisibility, ref _mainPanelVisibility, value);
            }
        }
        #endregion

        #region 显示主框体图形按钮点击
        /// <summary>
        /// 显示主框体图形按钮点击
        /// </summary>
        public RelayCommand<int> TabClickCommand { get; private set; }
        #endregion

        #region 成员
        /// <summary>
        /// 是否显示仓单界面
        /// </summary>
        public bool IsShowChart
        {
            // Written only by the QuoteSelectedChanged handler, according to the ShowChart rule.
            get { return _isShowChart; }
            set
            {
                Set(() => IsShowChart, ref _isShowChart, value);
            }
        }
        /// <summary>
        /// 是否显示融资界面资产和净值
        /// </summary>
        public bool IsShowFinacing
        {
            // Set once in the constructor from the account's IsHaveFinacing flag.
            get { return _isShowFinacing; }
            set
            {
                Set(() => IsShowFinacing, ref _isShowFinacing, value);
            }
        }

        /// <summary>
        /// Collapsed for bid goods, for investor accounts, and whenever the financing message
        /// arrives. Visible otherwise after a quote selection.
        /// </summary>
        public Visibility RadioButtonVisibility
        {
            get { return _radioButtonVisibility; }
            set { Set(() => RadioButtonVisibility, ref _radioButtonVisibility, value); }
        }

        /// <summary>
        /// The goods that ShowMessage, PostOrder and the entrust log all work from. It is set only
        /// by the QuoteSelectedChanged handler.
        /// </summary>
        public QuoteGoods QuoteListCurrentGoods
        {
            get { return _quoteListCurrentGoods; }
            set { Set(() => QuoteListCurrentGoods, ref _quoteListCurrentGoods, value); }
        }

        /// <summary>
        /// 当前下单手数
        /// </summary>
        public decimal Lot
        {
            get
            {
                return _lot;
            }
            set
            {
                // ShowMessage has no field of its own and is computed from Lot, so it must be
                // re-raised after each assignment for the bound message to update.
                Set(() => Lot, ref _lot, value);
                RaisePropertyChanged(() => ShowMessage);
            }
        }

        /// <summary>
        /// 下单提示信息
        /// </summary>
        public string ShowMessage
        {
            // Returns an empty string when Lot is valid. The checks run in order and each failure
            // overwrites the previous one, so the last failing check wins and Lot <= 0 takes
            // precedence over all the others. For example, Lot 0.005 with MinLot 1 first fails the
            // two-decimal check and then the minimum check, so the minimum message is returned.
            get
            {
                string tempErrMsg = "";
                // An over-long string form returns only this message and skips every arithmetic
                // check below.
                if (Lot.ToString().Length > 26)
                {
                    tempErrMsg = Resources.Zalrilia_Resource.NumLenthIsNotInLimit;
                }
                else
                {
                    // Lot % 0.01 is not zero when Lot has more than two decimals. For example,
                    // 1.005 % 0.01 = 0.005, which sets the two-decimal message.
                    if (Lot % C_LotBit != 0)
                    {
                        tempErrMsg = Resources.Zalrilia_Resource.Trade_OnlyTwoDecimalPlaces;
                    }
                    if (QuoteListCurrentGoods != null)
                    {
                        // Accounts other than investor accounts get the full range check. With
                        // MinLot 0.5 and MaxLot 10: Lot 0.2 fails the minimum, Lot 12 fails the
                        // maximum, and Lot 1.2 gives 1.2 % 0.5 = 0.2 and fails the step.
                        if (UserManager.CurrentTradeAccount.AccountType != ClientAccountType.InvestorTradeAccount)
                        {
                            if (Lot < MinLot)
                            {
                                tempErrMsg = string.Format(Resources.Zalrilia_Resource.Lot_Open_UpOfMinOpenLot, MinLot);
                            }
                            else if (Lot > MaxLot)
                            {
                                tempErrMsg = string.Format(Resources.Zalrilia_Resource.Lot_Open_DownOfMaxOpenLot, MaxLot);
                            }
                            else if (MinLot != 0 && (Lot % MinLot) != 0)
                            {
                                tempErrMsg = string.Format(Resources.Zalrilia_Resource.Trade_LotCountIncorrect, MinLot);
                            }
                        }
                        else
                        {
                            // Investor accounts are not checked against MinLot or MaxLot. Only the
                            // step test applies, so with MinLot 2 a Lot of 3 fails and 4 passes.
                            if (MinLot != 0 && (Lot % MinLot) != 0)
                            {
                                tempErrMsg = string.Format(Resources.Zalrilia_Resource.Trade_LotCountIncorrect, MinLot);
                            }
                        }
                    }
                    else
                    {
                        // With no quote selected none of the lot limits apply. This message stands
                        // unless Lot <= 0 replaces it.
                        tempErrMsg = Resources.Zalrilia_Resource.Select_Goods_Error;
                    }
                    if (Lot <= 0)
                    {
                        tempErrMsg = Resources.Zalrilia_Resource.Lot_Vailed_MustUpOfZero;
                    }
                }
                return tempErrMsg;
            }


        }

        /// <summary>
        /// Changing MaxLot or MinLot does not raise ShowMessage. The message is refreshed only when
        /// Lot is next set, which the quote handler does right after recalculating both.
        /// </summary>
        public decimal MaxLot
        {
            get { return _maxLost; }
            set { Set(() => MaxLot, ref _maxLost, value); }
        }
        public decimal MinLot
        {
            get { return _minLot; }
            set { Set(() => MinLot, ref _minLot, value); }
        }
        /// <summary>
        /// 报价配置成交价
        /// </summary>
        public string AllowTradeSubText
        {
            // Set once in the constructor, either blank or the configured AllowTradeSub value.
            get
            {
                return _allowTradeSubText;
            }
            set
            {
                Set(() => AllowTradeSubText, ref _allowTradeSubText, value);
            }
        }

        /// <summary>
        /// 是否处于繁忙状态
        /// </summary>
        public bool IsBusy
        {
            // Raised and cleared around the task started by OrderTransactionCommand.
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
        /// 是否可以开平仓
        /// </summary>
        public bool CanOpenMarket
        {
            // Buy and Sell set it to false before validating and back to true on every exit path.
            // Bound buttons are therefore disabled while a confirmation or an order is pending.
            get
            {
                return _canOpenMarket;
            }
            set
            {
                Set(() => CanOpenMarket, ref _canOpenMarket, value);
            }
        }
        #region 委托行情是否显示
        /// <summary>
        /// Shown for panel 0 by OrderTransactionCommand and MainPanelIsEnableMethod, and hidden
        /// when another panel is chosen or the main panel is shown.
        /// </summary>
        public Visibility OrderTransactionVisibility
        {
            get
            {
                return _orderTransactionVisibility;
            }
            set
            {
                Set(() => OrderTransactionVisibility, ref _orderTransactionVisibility, value);
            }
        }
        #endregion
        #region 锁定按钮是否显示
        public Visibility OrderTransactionLockVisibility
        {
            get
            {
                return _orderTransactionLockVisibility;
            }
            set
            {
                Set(() => OrderTransactionLockVisibility, ref _orderTransactionLockVisibility, value);
            }
        }
        #endregion
        #region 委托行情、转单、商城 按钮是否显示
        /// <summary>
        /// The shared row for the order-transaction, listing and mall buttons, set only in the
        /// constructor from the ShowListing and ShowMall flags.
        /// </summary>
        public Visibility OrderTransactionButtonVisibility
        {
            get
            {
                return _orderTransactionButtonVisibility;
            }
            set
            {
                Set(() => OrderTransactionButtonVisibility, ref _orderTransactionButtonVisibility, value);
            }
        }
        #endregion
        #region 转单是否显示
        /// <summary>
        /// Shown for panel 1. CurrentShowMain records that choice so MainPanelIsEnableMethod can
        /// show it again when the main panel is unlocked.
        /// </summary>
        public Visibility ListingVisibility
        {
            get
            {
                return _listingVisibility;
            }
            set
            {
                Set(() => ListingVisibility, ref _listingVisibility, value);
            }
        }
        #endregion
        #region 转单按钮是否显示
        public Visibility ListingButtonVisibility
        {
            get
            {
                return _listingButtonVisibility;
            }
            set
            {
                Set(() => ListingButtonVisibility, ref _listingButtonVisibility, value);
            }
        }
        #endregion
        #region 商城按钮是否显示
        public Visibility MallButtonVisibility
        {
            get
            {
                return _mallButtonVisibility;
            }
            set
            {
                Set(() => MallButtonVisibility, ref _mallButtonVisibility, value);
            }
        }
        #endregion
        #region 商城是否显示
        public Visibility MallVisibility
        {
            get
            {
                return _mallVisibility;
            }
            set
            {
                Set(() => MallVisibility, ref _mallVisibility, value);
            }
        }
        #endregion
        #region 转单商城按钮是否显示

        /// <summary>
        /// Follows the listing panel: visible for parameter 1 and collapsed for parameter 0.
        /// </summary>
        public Visibility ListingAndMallVisibility
        {
            get
            {
                return _listingAndMallVisibility;
            }
            set
            {
                Set(() => ListingAndMallVisibility, ref _listingAndMallVisibility, value);
            }
        }
        #endregion
        #region 买入
        /// <summary>
        /// 买入
        /// </summary>
        public RelayCommand BuyCommand
        {
            // Each get builds a new command. The flow is: disable trading, validate, confirm, then
            // post on a background task. CanOpenMarket is restored on each path, including a
            // failed check and a declined confirmation.
            get
            {
                return new RelayCommand(() =>
                {
                    CanOpenMarket = false;
                    //验证数据
                    string errorMsg = "";
                    // Validation reuses ShowMessage, so the dialog shows the same text the view
                    // displays next to the lot field.
                    if (VailedFormData(out errorMsg))
                    {
                        if (MessageBoxHelper.ShowQuestion(string.Format(
                            Resources.Zalrilia_Resource.WarningOpen, Resources.Zalrilia_Resource.Content_Purchase),
                            Resources.Zalrilia_Resource.WarningOpenPrompt) == MessageBoxResult.Yes)
                        {
                            Task.Factory.TryStartNew(() =>
                            {
                                try
                                {
                                    // Starts the countdown before the post so BusyTips counts down
                                    // while the order request is pending.
                                    InitTimer();
                                    EntrustOrder order = null;
                                    // PostOrder returns the service's result code, and 0 is
                                    // treated as success. The order is returned as well so it can
                                    // be logged below.
                                    int errorCode = PostOrder(out order, Direction.Buy);
                                    // The task runs off the UI thread, so the result dialogs and
                                    // the Lot reset are posted to the dispatcher.
                                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        if (errorCode == 0)
                                        {
                                            MessageBoxHelper.ShowSuccess(Resources.Zalrilia_Resource.Order_Success_Result, Resources.Zalrilia_Resource.Open_MessageBox_Title);
                                            //窗口提交成功后数量变为默认值 为了预防下单维持报价单显示的数量
                                            Lot = MinLot;
                                        }
                                        else
                                        {
                                            ErrorManager.ShowReturnError(errorCode, Resources.Zalrilia_Resource.Open_MessageBox_Title);
                                            // Lot returns to MinLot on failure too, so a rejected
                                            // quantity is not left in the field.
                                            Lot = MinLot;
                                        }
                                    }));
                                    // Runs on the task thread right after queuing the dialog, so
                                    // the entrust log is written whether the order succeeded or
                                    // failed.
                                    LogManager.WriteEntrustLog(order, QuoteListCurrentGoods.Name);
                                }
                                finally
                                {
                                    // The finally block re-enables trading and releases the timer,
                                    // even when PostOrder throws.
                                    CanOpenMarket = true;
                                    DisposeTimer();
                                }
                            });
                        }
                        else
                        {
                            // Declining the confirmation re-enables trading without posting
                            // anything.
                            CanOpenMarket = true;
                        }
                    }
                    else
                    {

                        // Validation failed. The first message from VailedFormData is shown and
                        // trading is enabled again.
                        MessageBoxHelper.ShowInfo(errorMsg, Resources.Zalrilia_Resource.MessageBox_Error_Title);
                        CanOpenMarket = true;
                    }
                });
            }

        }
        #endregion

        #region 卖出
        /// <summary>
        /// 卖出
        /// </summary>
        public RelayCommand SellCommand
        {
            // Same flow as BuyCommand, with the sell wording in the confirmation and
            // Direction.Sell passed to PostOrder.
            get
            {
                return new RelayCommand(() =>
                {
                    CanOpenMarket = false;
                    //验证数据
                    string errorMsg = "";
                    if (VailedFormData(out errorMsg))
                    {
                        if (MessageBoxHelper.ShowQuestion(string.Format(
                            Resources.Zalrilia_Resource.WarningOpen, Resources.Zalrilia_Resource.Content_SellOut),
                            Resources.Zalrilia_Resource.WarningOpenPrompt) == MessageBoxResult.Yes)
                        {
                            Task.Factory.TryStartNew(() =>
                            {
                                try
                                {
                                    InitTimer();
                                    EntrustOrder order = null;
                                    // Posts with Direction.Sell, which makes PostOrder use ask
                                    // pips, the sell sub-value and AskPrice.
                                    int ReturnedValueCode = PostOrder(out order, Direction.Sell);
                                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        if (ReturnedValueCode == 0)
                                        {
                                            MessageBoxHelper.ShowSuccess(Resources.Zalrilia_Resource.Order_Success_Result, Resources.Zalrilia_Resource.Open_MessageBox_Title);
                                            //窗口提交成功后数量变为默认值 为了预防下单维持报价单显示的数量
                                            Lot = MinLot;
                                        }
                                        else
                                        {
                                            ErrorManager.ShowReturnError(ReturnedValueCode, Resources.Zalrilia_Resource.Open_MessageBox_Title);
                                            Lot = MinLot;
                                        }

                                    }));
                                    LogManager.WriteEntrustLog(order, QuoteListCurrentGoods.Name);
                                    CanOpenMarket = true;
                                }
                                finally
                                {
                                    CanOpenMarket = true;
                                    DisposeTimer();
                                }
                            });

                        }
                        else
                        {
                            CanOpenMarket = true;
                        }
                    }
                    else
                    {
                        MessageBoxHelper.ShowInfo(errorMsg, Resources.Zalrilia_Resource.MessageBox_Error_Title);
                        CanOpenMarket = true;
                    }
                });
            }

        }
        #endregion

        /// <summary>
        /// 显示主框体
        /// </summary>
        public RelayCommand<int> OrderTransactionCommand
        {
            // The parameter picks the main area: 0 shows the order-transaction panel, 1 shows the
            // listing panel, and 2 opens the mall site. Other values change nothing except the
            // busy flag.
            get
            {
                return new RelayCommand<int>((commandParameter) =>
                {
                    Task.Factory.TryStartNew(() =>
                    {
                        IsBusy = true;
                        Views.Home home = SimpleIoc.Default.GetInstance<Views.Home>();
                        if (commandParameter == 0)
                        {
                            OrderTransactionVisibility = Visibility.Visible;
                            OrderTransactionLockVisibility = Visibility.Visible;
                            ListingVisibility = Visibility.Collapsed;
                            ListingAndMallVisibility = Visibility.Collapsed;
                            // Records the choice on the account so MainPanelIsEnableMethod can
                            // show the same panel again after an unlock.
                            UserManager.CurrentTradeAccount.CurrentShowMain = 0;
                        }
                        else if (commandParameter == 1)
                        {
                            ListingVisibility = Visibility.Visible;
                            OrderTransactionVisibility = Visibility.Collapsed;
                            OrderTransactionLockVisibility = Visibility.Collapsed;
                            ListingAndMallVisibility = Visibility.Visible;
                            UserManager.CurrentTradeAccount.CurrentShowMain = 1;
                        }
                        else if (commandParameter == 2)
                        {
                            // The mall opens only when ShowMall is 1 and a MallUrl is configured.
                            // Otherwise parameter 2 does nothing.
                            if (ApplicationParameter.ShowMall == 1 && !string.IsNullOrEmpty(ApplicationParameter.MallUrl))
                            {
                                // Both query values go through Uri.EscapeDataString, so characters
                                // such as & or = in them cannot break the query string.
                                IPHelper.OpenWebAddress(ApplicationParameter.MallUrl + "/?UserName=" + Uri.EscapeDataString(UserManager.CurrentTradeAccount.LoginCode) + "&Password=" + Uri.EscapeDataString(UserManager.CurrentTradeAccount.Md5Password));
                            }
                        }
                    },
                        () =>
                        {
                            // Clears IsBusy in the delegate passed as the second argument to
                            // TryStartNew.
                            IsBusy = false;
                        }
                        );
                });
            }
        }
        #endregion

        #region 验证数据
        /// <summary>
        /// Returns false with the first blocking message. ShowMessage is empty only when a quote is
        /// selected, so the name check below runs only with a non-null QuoteListCurrentGoods.
        /// </summary>
        private bool VailedFormData(out string errorMsg)
        {
            if (!string.IsNullOrWhiteSpace(ShowMessage))
            {
                errorMsg = ShowMessage;
                return false;
            }
            // Also rejects a selected goods whose Name is blank, using the same no-goods message.
            if (string.IsNullOrWhiteSpace(QuoteListCurrentGoods.Name))
            {
                errorMsg = Resources.Zalrilia_Resource.Select_Goods_Error;
                return false;
            }
            errorMsg = string.Empty;
            return true;
        }
        #endregion

        /// <summary>
        /// The MenuCommandType argument is not used. Every message collapses the radio buttons.
        /// </summary>
        private void RadioButtonVisibilityMethodForFinacing(MenuCommandType type)
        {
            RadioButtonVisibility = Visibility.Collapsed;
        }

        #region 开仓下单
        /// <summary>
        /// Builds a market EntrustOrder from the selected goods, the current account and Lot, sends
        /// it with the login code, and returns the service's result code.
        /// </summary>
        private int PostOrder(out EntrustOrder order, Direction direction)
        {
            EntrustOrder newEntrustOrder = new EntrustOrder()
            {
                TradeCode = UserManager.CurrentTradeAccount.TradeCode,
                GoodsCode = QuoteListCurrentGoods.GoodsCode,
                AccountType = UserManager.CurrentTradeAccount.AccountType,
                BuyOrSell = direction,
                EntrustQuantity = Lot
            };
            newEntrustOrder.AllowTradeSub = ApplicationParameter.AllowTradeSub;

            // The pips are looked up per trade code and goods code, so the same goods can carry
            // different pips for each account.
            var pips = UserManager.GetTraderGoodsPips(UserManager.CurrentTradeAccount.TradeCode, QuoteListCurrentGoods.GoodsCode);
            // A sell adds the ask pips to SellptSub, and a buy adds the bid pips to BuyptSub. For
            // example, AskPips 2 and SellptSub 1 give PtSub 3.
            if (direction == Direction.Sell)
            {
                newEntrustOrder.PtSub = pips.AskPips + QuoteListCurrentGoods.GoodsParameters.SellptSub;
            }
            else
            {
                newEntrustOrder.PtSub = pips.BidPips + QuoteListCurrentGoods.GoodsParameters.BuyptSub;
            }
            // Both branches set the same price, OrderMode and TradeCloseMode. They differ only in
            // OrderType: BidMarket for counter-offer goods and AskQuoteMarket for every other
            // trade mode.
            if (QuoteListCurrentGoods.GoodsParameters.TradeMode == TradeModeType.CounterOfferMarket)
            {
                // A buy is priced at BidPrice and a sell at AskPrice, the same in both branches.
                newEntrustOrder.EntrustPrice = direction == Direction.Buy ? QuoteListCurrentGoods.BidPrice : QuoteListCurrentGoods.AskPrice;
                newEntrustOrder.OrderType = OrderType.BidMarket;
                newEntrustOrder.OrderMode = OrderMode.InValid;
                newEntrustOrder.TradeCloseMode = TradeCloseMode.IsVailed;
            }
            else
            {
                newEntrustOrder.EntrustPrice = direction == Direction.Buy ? QuoteListCurrentGoods.BidPrice : QuoteListCurrentGoods.AskPrice;
                newEntrustOrder.OrderType = OrderType.AskQuoteMarket;
                newEntrustOrder.OrderMode = OrderMode.InValid;
                newEntrustOrder.TradeCloseMode = TradeCloseMode.IsVailed;
            }
            // The current quote price is recorded as the entrust price.
            newEntrustOrder.CurtQuotePrice = newEntrustOrder.EntrustPrice;

            // The out value is assigned before the service call so the caller gets the exact order
            // that was sent, for logging.
            order = newEntrustOrder;
            IOrderService _iOrderService = SimpleIoc.Default.GetInstance<IOrderService>();
            return _iOrderService.EntrustOrder(newEntrustOrder, UserManager.CurrentTradeAccount.LoginCode);
        }
        #endregion

        #region Private
        /// <summary>
        /// Applies account powers to the direct children of the given menu item only; nested
        /// grandchildren are not visited. Command types that are not listed keep their current
        /// state.
        /// </summary>
        private void SetFuntionPower(SysMenuItem parentsItem)
        {
            if (parentsItem.Children != null)//父项存在子项集合
            {
                #region 
                // Resolves the system service again so the checks use the instance currently
                // registered in the container.
                iSystemServices = SimpleIoc.Default.GetInstance<ISystemService>();
                foreach (SysMenuItem item in parentsItem.Children)
                {
                    switch (item.SysCommandType)
                    {
                        //开仓设置按钮可用性
                        case MenuCommandType.OrderOpen:
                            item.IsEnabled = iSystemServices.CurrentAccountIsHavePower(TradeTreeMenu.Open, UserManager.CurrentTradeAccount);
                            break;
                        //平仓设置按钮可用性
                        case MenuCommandType.OrderClose:
                            // Stores the Close power in IsClosePower as well, so later
                            // order-selection messages follow the same rule.
                            IsClosePower = iSystemServices.CurrentAccountIsHavePower(TradeTreeMenu.Close, UserManager.CurrentTradeAccount);
                            item.IsEnabled = IsClosePower;
                            break;
                        case MenuCommandType.OrderCancel:
                            // Cancel always starts disabled. SetCancelItemEable enables it once
                            // another view reports an order that can be cancelled.
                            item.IsEnabled = false;
                            break;
                        case MenuCommandType.ChangeOpenOrderTable:
                            item.IsEnabled = iSystemServices.CurrentAccountIsHavePower(TradeTreeMenu.ChangeOpenOrderTable, UserManager.CurrentTradeAccount);
                            break;
                        case MenuCommandType.ChangeCloseOrderTable:
                            // The close-table switch is visible only for PureTestTwoSideAccount
                            // accounts, and then only when the account holds the TradePwdModify
                            // power.
                            if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.PureTestTwoSideAccount)
                            {
                                item.IsVisible = iSystemServices.CurrentAccountIsHavePower(TradeTreeMenu.TradePwdModify, UserManager.CurrentTradeAccount);
                            }
                            else
                            {
                                item.IsVisible = false;
                            }
                            break;
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// 设置取消菜单项可用性
        /// </summary>
        /// <param name="isEnable"></param>
        private void SetCancelItemEable(bool isEnable)
        {
            // Does nothing when the Trading menu or its cancel entry is missing. The cancel entry
            // is found by Title, not by command type.
            SysMenuItem parentItem = _mainMenuItems.FirstOrDefault(item => item.Title == MenuNames.Trading);
            if (parentItem == null)
            {
                return;
            }
            SysMenuItem cancelItem = parentItem.Children.FirstOrDefault(cItem => cItem.Title == MenuNames.OrderCancel);
            if (cancelItem == null)
            {
                return;
            }
            // Both conditions must hold: the sender's flag and the CancelOrder power. For example,
            // true with no power still disables the item.
            cancelItem.IsEnabled = isEnable && iSystemServices.CurrentAccountIsHavePower(TradeTreeMenu.CancelOrder, UserManager.CurrentTradeAccount);
        }
        /// <summary>
        /// 菜单项的功能执行
        /// </summary>
        /// <param name="item"></param>
        private void ExecuteCommand(SysMenuItem item)
        {
            // The focused goods is fetched before the switch. Each chart and price-detail case
            // returns early when there is none, so those commands do nothing without a focused
            // quote.
            QuoteGoods focusGoods = WindowHelper.GetFocusGoods();
            switch (item.SysCommandType)
            {
                #region 系统
                case MenuCommandType.Reconnect:
                    WindowHelper.RerunApplication();
                    break;
                case MenuCommandType.ChangeTradePassword:
                    TradePWDModifyView changeTradePasswordView = new TradePWDModifyView()
                    {
                        Owner = Application.Current.MainWindow,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner//设置窗体位置
                    };
                    try
                    {
                        changeTradePasswordView.ShowDialog();
                    }
                    catch (Exception)
                    {

                        // The exception is rethrown unchanged, so errors from the password dialog
                        // still reach the caller.
                        throw;
                    }
                    break;
                case MenuCommandType.Logout://Home 的 LogoutToken 处理：登出，无账户时回到登录界面
                    Messenger.Default.Send(UserManager.CurrentTradeAccount, MessengerTokens.LogoutToken);
                    break;
                #endregion
                #region 视图
                // Layout choices are checked among their siblings and saved before the layout
                // message is sent, so the saved layout matches the one shown.
                case MenuCommandType.Statistics:
                    SetInitializeCheck(item);
                    Messenger.Default.Send<MenuCommandType>(MenuCommandType.Statistics, MessengerTokens.WindowLayoutSetMessengerToken);
                    break;
                case MenuCommandType.MarketLayout:
                    SetInitializeCheck(item);
                    Messenger.Default.Send<MenuCommandType>(MenuCommandType.MarketLayout, MessengerTokens.WindowLayoutSetMessengerToken);
                    break;
                // Exit asks for confirmation first. See OnClose.
                case MenuCommandType.SystemExit:
                    OnClose();
                    break;
                // Each theme item marks itself checked, saves the ColorStyle choice, and then
                // reloads the resource dictionary.
                case MenuCommandType.CoolBlack://墨蓝
                    SetInitializeCheck(item);
                    ThemesUpdate(ColorStyle.CoolBlack);
                    break;
                case MenuCommandType.SkyBlue:
                    SetInitializeCheck(item);
                    ThemesUpdate(ColorStyle.SkyBlue);
                    break;
                case MenuCommandType.DarkRed:
                    SetInitializeCheck(item);
                    ThemesUpdate(ColorStyle.DarkRed);
                    break;
                #endregion

                #region 图形
                case MenuCommandType.OpenChart:
                    if (focusGoods == null)
                    {
                        return;
                    }
                    // Opens a day-cycle K chart for the focused goods. The minute and tick cases
                    // below differ only in the CycleType.
                    WindowHelper.OpenQuoteChartWindow(new OpenQuoteChartWindowArg(focusGoods, CycleType.Day, false));
                    break;
                case MenuCommandType.OpenMinuteChart:
                    if (focusGoods == null)
                    {
                        return;
                    }
                    WindowHelper.OpenQuoteChartWindow(new OpenQuoteChartWindowArg(focusGoods, CycleType.TimeSharing, false));
                    break;
                case MenuCommandType.OpenTikChart:
                    if (focusGoods == null)
                    {
                        return;
                    }
                    WindowHelper.OpenQuoteChartWindow(new OpenQuoteChartWindowArg(focusGoods, CycleType.Tik, false));
                    break;
                case MenuCommandType.OpenSubPenDetail:
                    if (focusGoods == null)
                    {
                        return;
                    }
                    PriceCardHelper.OpenSubPenDetail(focusGoods, true);
                    break;
                case MenuCommandType.OpenSubPriceDetail:
                    if (focusGoods == null)
                    {
                        return;
                    }
                    PriceCardHelper.OpenSubPriceDetail(focusGoods, true);
                    break;
                #endregion

                case MenuCommandType.OrderOpen:
                    // Asks the open-order view to show itself with the BidMarket order type.
                    Messenger.Default.Send<OrderType>(OrderType.BidMarket, MessengerTokens.ShowOpenOrderView);
                    break;
                case MenuCommandType.OrderClose:
                    // Closing needs a selected position from the account manager. When it returns
                    // no order nothing is sent and no view opens.
                    var orderTableViewModel = SimpleIoc.Default.GetInstance<AccountManagerViewModel>();
                    if (orderTableViewModel == null) break;
                    var order = orderTableViewModel.SendCloseParamer();
                    if (order == null) break;
                    Messenger.Default.Send<OrderBase>(order, MessengerTokens.ShowCloseOrderView);
                    break;
                case MenuCommandType.OrderCancel://暂时没用
                    Messenger.Default.Send<TradeTreeMenu>(TradeTreeMenu.CancelOrder, MessengerTokens.WindowLayoutTraadeTreeMenuSetMessengerToken);
                    break;
                case MenuCommandType.ReportQuery://同交易树的报表查询
                    Messenger.Default.Send(UserManager.CurrentTradeAccount, MessengerTokens.ShowQueryReport);
                    break;
                case MenuCommandType.ListingAndMall:
                    // The client path comes from the ListingClientPath app setting and is combined
                    // with the application's base directory. Path.Combine returns the setting
                    // unchanged when it is an absolute path, and nothing starts when the file does
                    // not exist.
                    string listingClient = ConfigurationManager.AppSettings["ListingClientPath"];
                    string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, listingClient);
                    if (File.Exists(fileName))
                    {
                        Process.Start(fileName);
                    }
                    break;

                case MenuCommandType.ChangeOpenOrderTable:
                    Messenger.Default.Send<TradeAccount>(UserManager.CurrentTradeAccount, MessengerTokens.HomeChangeOpenCloseViewMessengerToken);
                    break;
                case MenuCommandType.ChangeCloseOrderTable:
                    Messenger.Default.Send<TradeAccount>(UserManager.CurrentTradeAccount, MessengerTokens.HomeChangeCloseViewMessengerToken);
                    break;
                case MenuCommandType.AdvancedFunction:
                    Messenger.Default.Send<TradeAccount>(UserManager.CurrentTradeAccount, MessengerTokens.HomeAdvancedFunctionViewMessengerToken);
                    break;
                #region 帮助
                case MenuCommandType.AboutUs:
                    AboutView aboutView = new AboutView(AboutEnum.About)
                    {
                        Owner = Application.Current.MainWindow,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner//设置窗体位置
                    };
                    aboutView.ShowDialog();
                    break;
                case MenuCommandType.OfficalWeb:
                    // A blank WebSite setting shows a configuration message and returns. Otherwise
                    // the value is started as a process file name.
                    if (string.IsNullOrWhiteSpace(ApplicationParameter.WebSite))
                    {
                        MessageBoxHelper.ShowInfo(Resources.Zalrilia_Resource.UI2014_NoOfficialWebsitePleaseConfigurationFile, Resources.Zalrilia_Resource.UI2014_ConfigurationError, false);
                        return;
                    }
                    var form = new System.Diagnostics.Process();
                    form.StartInfo.FileName = ApplicationParameter.WebSite;
                    form.Start();
                    break;
                case MenuCommandType.UserGuide:
                    AboutView helpView = new AboutView(AboutEnum.Help)
                    {
                        Owner = Application.Current.MainWindow,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner//设置窗体位置
                    };
                    helpView.ShowDialog();
                    break;
                #endregion

                #region 数据查询

                // All of these menu types open a general window from the item's title, command
                // type and quote parameters.
                case MenuCommandType.FirmOffer:
                case MenuCommandType.HistoryFirmOffer:
                case MenuCommandType.HistoryDeal:
                case MenuCommandType.ClosePosition:
                case MenuCommandType.HistorymentClick:
                case MenuCommandType.Market:
                case MenuCommandType.HistoryClose:
                case MenuCommandType.SummaryQuery:
                case MenuCommandType.FundManagement:
                case MenuCommandType.DailyStatement:
                case MenuCommandType.QuoteMarket:
                case MenuCommandType.QuoteFavorite:
                case MenuCommandType.SaleMarket:
                    // Market items with a parent title get a combined title. For example,
                    // ParentTitle A and Title B give "A-B". Every other item uses its own Title.
                    string windowTitle = item.SysCommandType == MenuCommandType.Market && !string.IsNullOrWhiteSpace(item.ParentTitle) ?
                        (item.ParentTitle + "-" + item.Title) : item.Title;
                    // Items of the Quote menu type open the news window for item.Code instead of a
                    // regular window.
                    if (item.SysMenuType == SysMenuType.Quote)
                    {
                        WindowHelper.OpenNewsWindow(item.Code, "");
                        return;
                    }
                    WindowHelper.OpenWindow(new OpenWindowArg(windowTitle, item.SysCommandType, item.QuoteParameters));
                    break;

                    #endregion

            }
        }
        /// <summary>
        /// 对命令初始化
        /// </summary>
        private void InitializeCommands()
        {
            // Only leaf items run. A null item, or a header that has children, returns before
            // ExecuteCommand.
            MenuCommand = new RelayCommand<SysMenuItem>(
             item =>
             {
                 //是菜单的一级项
                 if (item == null
                     || (item.Children != null && item.Children.Any()))
                     return;
                 ExecuteCommand(item);
             });
            ViewLoadedCommand = new RelayCommand<Zalrilia.ClientTerminal.UI2014.Views.Home>(view =>
            {
                // Empties MainPanel before the default panels are opened again.
                view.MainPanel.Children.Clear();
                //报价单加载完毕后，设置管理报/竟价，默认管理报
                UserManager.UserManagerCurrentMarketType = MenuCommandType.Market;
                //报价列表第一次渲染
                WindowHelper.OpenDefaultQuoteListView(false);
                //账户面板（持仓、委托、成交）放入 AccountPanel
                new AccountManagerView().ShowWindow();
                //订阅实时行情（登录时行情连接与商品缓存已就绪）
                Messenger.Default.Send(string.Empty, MessengerTokens.UpdateQuoteSubscribe);

            });
            // Maps the main tab index to an action. Indexes 4, 6, 7 and any unknown value do
            // nothing.
            TabClickCommand = new RelayCommand<int>(index =>
            {
                switch (index)
                {
                    case 0:
                        UserManager.UserManagerCurrentMarketType = MenuCommandType.Market;
                        // Tab 0 switches the market type back to Market and tells the layout to
                        // show the quote list.
                        Messenger.Default.Send<TradeTreeMenu>(  //主框架切换到报价单
                           TradeTreeMenu.QuoteQuery,
                           MessengerTokens.WindowLayoutTraadeTreeMenuSetMessengerToken);
                        break;
                    case 1://K图
                        UserManager.UserManagerCurrentMarketType = MenuCommandType.OpenChart;
                        // Passes a temporary SysMenuItem that is not part of the menu tree.
                        // ExecuteCommand only reads its command type here, and returns early when
                        // no goods has focus, but the layout message below is still sent in that
                        // case.
                        ExecuteCommand(new SysMenuItem(MenuNames.AnalysisCandlestick, MenuCommandType.OpenChart));

                        Messenger.Default.Send<MenuCommandType>(
                           MenuCommandType.OpenChart,
                           MessengerTokens.WindowLayoutMenuTraadeTreeMenuSetMessengerToken);
                        break;
                    case 2:
                        // Tabs 2 and 3 open the minute and tick charts for the focused goods,
                        // without changing the market type or sending a layout message.
                        ExecuteCommand(new SysMenuItem(MenuNames.AnalysisTimeSharing, MenuCommandType.OpenMinuteChart));
                        break;
                    case 3:
                        ExecuteCommand(new SysMenuItem(MenuNames.AnalysisTik, MenuCommandType.OpenTikChart));

                        break;
                    case 4:

                        break;
                    case 5:
                        // The news tab opens the first cached category that has a non-blank
                        // ClassCode. An empty or missing cache does nothing.
                        List<NewsCategory> newsList = CacheManager.CacheNewsCategory;
                        if (newsList != null && newsList.Any())
                        {
                            NewsCategory category = newsList.FirstOrDefault();
                            if (category != null && !string.IsNullOrWhiteSpace(category.ClassCode))
                            {
                                WindowHelper.OpenNewsWindow(category.ClassCode, "");
                            }
                        }
                        break;
                    case 6:
                        break;
                    case 7:
                        break;
                    case 8://委托，成交单，查询列表
                        // Tab 8 switches the layout to the query view and then sets the window
                        // type to ImageAndMessage.
                        Messenger.Default.Send<TradeTreeMenu>(
                           TradeTreeMenu.QueryView,
                           MessengerTokens.WindowLayoutTraadeTreeMenuSetMessengerToken);
                        Messenger.Default.Send<WindowType>(
                           WindowType.ImageAndMessage,
                           MessengerTokens.WindowSetMessengerToken);
                        break;
                    default:
                        break;
                }
            });
        }
        /// <summary>
        /// 菜单选项显示初始化（详细布局和暗蓝）
        /// </summary>
        /// <param name="item"></param>
        private void SetInitializeCheck(SysMenuItem item)
        {
            //将父菜单的子菜单项进行遍历，移除其他项选中状态
            if (item.ParentItem != null)
            {
                // Works like a radio group: every sibling is unchecked first, then only this item
                // is checked. An item without a parent just becomes checked.
                foreach (SysMenuItem menu in item.ParentItem.Children)
                {
                    menu.IsChecked = false;
                }
            }
            item.IsChecked = true;
            // Every caller passes a layout or color item, so the choice is saved as soon as it is
            // checked.
            SaveUserConfig(item);
        }
        /// <summary>
        /// 保存用户配置
        /// </summary>
        /// <param name="item"></param>
        private void SaveUserConfig(SysMenuItem item)
        {
            // The in-memory account is updated first, so the saved values below match what the UI
            // now uses. Items of any other type change nothing here, but the background save still
            // runs.
            switch (item.SysCommandType)
            {
                case MenuCommandType.Statistics://表格视图
                    UserManager.CurrentTradeAccount.LayoutStyle = LayoutStyle.Detail;
                    break;
                case MenuCommandType.MarketLayout:
                    UserManager.CurrentTradeAccount.LayoutStyle = LayoutStyle.Market;
                    break;
                case MenuCommandType.CoolBlack:
                    UserManager.CurrentTradeAccount.ColorStyle = ColorStyle.CoolBlack;
                    break;
                case MenuCommandType.SkyBlue:
                    UserManager.CurrentTradeAccount.ColorStyle = ColorStyle.SkyBlue;
                    break;
                case MenuCommandType.DarkRed:
                    UserManager.CurrentTradeAccount.ColorStyle = ColorStyle.DarkRed;
                    break;
            }
            //保存用户的布局和颜色选择值
            Task.Factory.TryStartNew(() =>
            {
                // The stored user is found by an exact, case-sensitive match of UserName to the
                // account's LoginCode. If no match is found nothing is saved. Layout and color are
                // always written together.
                UserInfo user = UserManager.GetTradeAccounts().FirstOrDefault(z => z.UserName.Equals(UserManager.CurrentTradeAccount.LoginCode));
                if (user != null)
                {
                    user.LayoutStyle = UserManager.CurrentTradeAccount.LayoutStyle;
                    user.ColorStyle = UserManager.CurrentTradeAccount.ColorStyle;
                    UserManager.SaveTradeAccount(user);
                }
            });
        }
        /// <summary>
        /// 初始样式
        /// </summary>
        public void InitializeThemes()
        {
            //初始化视图布局配置
            int layoutStyle;
            // A null setting counts as "0" and an unparsable one falls back to 1. The number is
            // then cast to LayoutStyle as is.
            if (!int.TryParse(ApplicationParameter.LayoutStyle ?? "0", out layoutStyle))
            {
                layoutStyle = 1;
            }
            // A style already saved on the account takes priority. The configured default is used
            // only while the account's value is None.
            UserManager.CurrentTradeAccount.LayoutStyle = UserManager.CurrentTradeAccount.LayoutStyle == LayoutStyle.None
                ? (LayoutStyle)layoutStyle
                : UserManager.CurrentTradeAccount.LayoutStyle;

            //初始化视图颜色配置
            int colorStyle;
            // Color uses the same rule: null means "0", unparsable means 1, and the account's
            // saved value wins unless it is None.
            if (!int.TryParse(ApplicationParameter.ColorStyle ?? "0", out colorStyle))
            {
                colorStyle = 1;
            }
            UserManager.CurrentTradeAccount.ColorStyle = UserManager.CurrentTradeAccount.ColorStyle == ColorStyle.None
                ? (ColorStyle)colorStyle
                : UserManager.CurrentTradeAccount.ColorStyle;

            // Applies the chosen color at startup through the same path the theme menu items use.
            ThemesUpdate(UserManager.CurrentTradeAccount.ColorStyle);
        }

        /// <summary>
        /// 更新主题样式
        /// </summary>
        /// <param name="colorStyle">颜色样式</param>
        private void ThemesUpdate(ColorStyle colorStyle)
        {
            string shortFileName;
            // Maps the style to its theme folder name. None and any unknown value use the
            // CoolBlack folder.
            switch (colorStyle)
            {
                case ColorStyle.CoolBlack:
                    shortFileName = "CoolBlack";
                    break;
                case ColorStyle.SkyBlue:
                    shortFileName = "SkyBlue";
                    break;
                case ColorStyle.DarkRed:
                    shortFileName = "DarkRed";
                    break;
                default:
                    shortFileName = "CoolBlack";
                    break;
            }

            string uriStr = string.Format("/Zalrilia.ClientTerminal;component/Themes/{0}/Style.xaml", shortFileName);
            // Loads a new ResourceDictionary from the theme's Style.xaml on each call, so any
            // brushes added below go into a new instance.
            var skin = (ResourceDictionary)Application.LoadComponent(new Uri(uriStr, UriKind.Relative));

            // Removes only the previous theme dictionary when it is still merged. Otherwise,
            // including the first call when CurrentStyle is null, every merged dictionary in the
            // application is cleared.
            if (CurrentStyle != null && Application.Current.Resources.MergedDictionaries.Contains(CurrentStyle as ResourceDictionary))
            {
                Application.Current.Resources.MergedDictionaries.Remove((CurrentStyle as ResourceDictionary));
            }
            else
            {
                Application.Current.Resources.MergedDictionaries.Clear();
            }
            // With DataGridColor "0", two extra brush keys are added to the new theme as
            // transparent before it is merged.
            if (ApplicationParameter.DataGridColor == "0")
            {
                skin.Add("ZalriliaBrush35", Brushes.Transparent);
                skin.Add("ZalriliaBrush36", Brushes.Transparent);
            }

            //切换主题
            Application.Current.Resources.MergedDictionaries.Add(skin);
            // Remembers the merged dictionary so the next switch can remove exactly this one.
            CurrentStyle = skin;
            // Broadcasts the folder name, for example "SkyBlue", so other views can update their
            // own colors.
            Messenger.Default.Send<string>(shortFileName,  //系统切换颜色
              MessengerTokens.ColorStyleUpdate);
        }

        private void SetMarketOrBid(QuoteGoods CurrentGoods)
        {
            // A null goods or one without parameters counts as not a bid market.
            if (CurrentGoods == null || CurrentGoods.GoodsParameters == null)
            {
                IsBidMarket = false;
                return;
            }
            // Only BidGoods and CounterOfferMarket change the flag. Any other trade mode keeps the
            // previous value.
            switch (CurrentGoods.GoodsParameters.TradeMode)
            {
                case TradeModeType.BidGoods:
                    IsBidMarket = true;
                    break;
                case TradeModeType.CounterOfferMarket:
                    IsBidMarket = false;
                    break;
            }
        }
        private void QueryRules(QuoteGoods goods)
        {
            // Runs only when the rule cache has entries, and then only for investor accounts or
            // bid goods. For counter-offer goods on other accounts MinLot is not touched here and
            // keeps the previous goods' value.
            if (goods != null && goods.GoodsParameters != null && CacheManager.CacheParameterRule.Any())
            {
                if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.InvestorTradeAccount
                    || goods.GoodsParameters.TradeMode == TradeModeType.BidGoods)
                {
                    ParameterRule parameterRule = CacheManager.CacheParameterRule.FirstOrDefault(z => z.GoodsCode == goods.GoodsCode);
                    // A rule value is used only when it is positive; otherwise the goods parameter
                    // applies. For example, a rule with MaxLot 0 and MinLot 0.5 gives MaxLot from
                    // MaxOpenNumber and MinLot 0.5.
                    if (parameterRule != null && parameterRule.MaxLot > 0)
                    {
                        MaxLot = parameterRule.MaxLot;
                    }
                    else
                    {
                        MaxLot = goods.GoodsParameters.MaxOpenNumber;
                    }
                    if (parameterRule != null && parameterRule.MinLot > 0)
                    {
                        MinLot = parameterRule.MinLot;
                    }
                    else
                    {
                        MinLot = goods.GoodsParameters.MinOpenNumber;
                    }
                }
            }
        }
        /// <summary>
        /// 关闭确认
        /// </summary>
        private void OnClose()
        {
            // Confirming ends the whole process with exit code 0 through Environment.Exit.
            // Declining does nothing.
            if (MessageBoxHelper.ShowQuestion(Resources.Zalrilia_Resource.UI2014_IsOrNotExit, Resources.Zalrilia_Resource.UI2014_Exit) == MessageBoxResult.Yes)
            {
                Environment.Exit(0);
            }
        }
        private void MainPanelIsEnableMethod(bool mainPanelIsUnlock)
        {
            #region Updated
            // true unlocks and false locks. On unlock each window without an owner collapses the
            // main panel and shows the panel recorded in CurrentShowMain again; CurrentShowMain 2
            // shows nothing. Windows that have an owner are restored to Normal state and full
            // opacity.
            if (mainPanelIsUnlock)
            {
                WindowCollection windows = Application.Current.Windows;
                foreach (Window window in windows)
                {
                    if (window.Owner == null)
                    {
                        MainPanelVisibility = Visibility.Collapsed;
                        if (UserManager.CurrentTradeAccount.CurrentShowMain == 0)
                        {
                            OrderTransactionVisibility = Visibility.Visible;
                            OrderTransactionLockVisibility = Visibility.Visible;
                        }
                        else if (UserManager.CurrentTradeAccount.CurrentShowMain == 1)
                        {
                            ListingVisibility = Visibility.Visible;
                        }
                        else if (UserManager.CurrentTradeAccount.CurrentShowMain == 2)
                        {

                        }

                    }
                    else
                    {
                        window.WindowState = WindowState.Normal;
                        window.Opacity = 1;
                    }
                }
            }
            else
            {
                // Locking shows the main panel and hides the listing and order-transaction panels,
                // including the lock button.
                MainPanelVisibility = Visibility.Visible;
                ListingVisibility = Visibility.Collapsed;
                OrderTransactionVisibility = Visibility.Collapsed;
                OrderTransactionLockVisibility = Visibility.Collapsed;
            }

            #endregion
        }
        #endregion

        #region 数据处理繁忙状态
        /// <summary>
        /// The countdown text shown while an order is posted. InitTimer sets it and each timer tick
        /// updates it.
        /// </summary>
        public string BusyTips
        {
            get
            {
                return _busyTips;

            }
            set
            {
                Set(() => BusyTips, ref _busyTips, value);
            }
        }
        /// <summary>
        /// True from InitTimer until DisposeTimer, so the busy overlay covers the order call.
        /// </summary>
        public bool IsOrderVisible
        {
            get
            {
                return _isOrderVisible;

            }
            set
            {
                Set(() => IsOrderVisible, ref _isOrderVisible, value);
            }
        }

        /// <summary>
        /// Each call creates a new timer and counts down from ServerTimeOut. For example, 30 shows
        /// 30 at once, then 29 after one second, and so on until DisposeTimer runs.
        /// </summary>
        private void InitTimer()
        {
            _countTime = ApplicationParameter.ServerTimeOut;
            _timer = new Timer(1000);
            _timer.AutoReset = true;
            // Elapsed is hooked here and unhooked in DisposeTimer. Those two calls must stay
            // paired.
            _timer.Elapsed += _timer_Elapsed;
            _timer.Start();
            IsOrderVisible = true;
            BusyTips = string.Format(Resources.Zalrilia_Resource.Busy_Summit_Wait, _countTime);
        }

        private void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Nothing stops the count at zero: a call that lasts longer than the timeout shows
            // negative values until DisposeTimer runs.
            _countTime--;
            BusyTips = string.Format(Resources.Zalrilia_Resource.Busy_Summit_Wait, _countTime);
        }
        private void DisposeTimer()
        {
            // Stops the timer and unhooks the handler before closing it, then hides the busy
            // overlay. Buy and Sell call it from their finally block.
            _timer.Stop();
            _timer.Elapsed -= _timer_Elapsed;
            _timer.Close();
            IsOrderVisible = false;
        }
        private string _busyTips;
        /// <summary>
        /// Replaced by every InitTimer call. DisposeTimer acts on the most recent timer.
        /// </summary>
        private Timer _timer;
        private int _countTime;
        private bool _isOrderVisible;
        /// <summary>
        /// The smallest lot step. ShowMessage rejects any Lot with a non-zero remainder by this
        /// value, which allows at most two decimal places.
        /// </summary>
        private const decimal C_LotBit = 0.01M;

        #endregion


    }


}
