/*
 * Code-behind for the main trading window. It gives the borderless window resizing borders and
 * title-bar behaviour, and it listens on the messenger. The constructor registers the logout and
 * chart handlers and announces HomeLoadedToken. Loaded registers LayoutChange, which moves the
 * tree menu and header between this window and AccountManagerView, and then sends the current
 * account's saved layout. When lock-screen is enabled, a timer checks idle time and locks the
 * interface behind a trade-password dialog. Logging out the last account swaps in a LoginView,
 * clears this window's messenger and container registrations, and closes this window.
 */
namespace Zalrilia.ClientTerminal.UI2014.Views
{
    using Zalrilia.ClientTerminal.Account.Views;
    using Zalrilia.ClientTerminal.BLL;
    using Zalrilia.ClientTerminal.Data.Enums;
    using Zalrilia.ClientTerminal.Data.Model.Account;
    using Zalrilia.ClientTerminal.Infrastructure.Enums;
    using Zalrilia.ClientTerminal.Infrastructure.MessengerArgs;
    using Zalrilia.ClientTerminal.Infrastructure.Utilities;
    using Zalrilia.ClientTerminal.Resources;
    using Zalrilia.ClientTerminal.UI2014.Utilities;
    using Zalrilia.ClientTerminal.UI2014.ViewModels;
    using Zalrilia.PC.Common.Helpers;
    using Zalrilia.WPF.Controls.Windows;
    using GalaSoft.MvvmLight.Messaging;
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;
    using Zalrilia.WPF.Controls.Windows;
    using GalaSoft.MvvmLight.Ioc;

    /// <summary>
    /// 主界面
    /// </summary>
    public partial class Home : Window
    {
        /// <summary>
        /// Created only in Home_Loaded, and only when the lock-screen option is on. Otherwise it
        /// stays null.
        /// </summary>
        private DispatcherTimer dTimer; //计时器
        /// <summary>
        /// Button style for the maximized state. Home_SizeChanged switches MaxImageButton between
        /// this and windowImageStyle.
        /// </summary>
        private Style windowMaxImageStyle;
        private Style windowImageStyle;
        /// <summary>
        /// Counts clicks on the listing button. Only the click that brings it to 1 builds the
        /// browser, so later clicks keep the page already loaded.
        /// </summary>
        private int loginIndex = 0;
        /// <summary>
        /// Kept so the idle timer can tell whether a lock dialog is already showing before it opens
        /// another.
        /// </summary>
        public InputTradePassWordView TradePassWordView;
        private const int c_AccountIndex = 8;

        /// <summary>
        /// 当前布局风格
        /// </summary>
        private MenuCommandType _currentLayoutType = MenuCommandType.LayoutSimple;

        /// <summary>
        /// Initializes a new instance of the <see cref="Home" /> class.
        /// </summary>
        public Home()
        {
            // Must run first: the border elements, MaxImageButton and LayoutGird used below are
            // created here.
            this.InitializeComponent();
            // Pairs each of the eight named border elements with the edge or corner it stands for.
            // The resizer is not stored in a field.
            var resizer = new WindowResizer(this, new[] 
            { 																														 
               new WindowBorder(BorderPosition.TopLeft, TopLeftBorder),																								 
               new WindowBorder(BorderPosition.Top, TopBorder),																										 
               new WindowBorder(BorderPosition.TopRight, TopRightBorder),																							 
               new WindowBorder(BorderPosition.Right, RightBorder),																									 
               new WindowBorder(BorderPosition.BottomRight, BottomRightBorder),																						 
               new WindowBorder(BorderPosition.Bottom, BottomBorder),																								 
               new WindowBorder(BorderPosition.BottomLeft, BottomLeftBorder),																						 
               new WindowBorder(BorderPosition.Left,LeftBorder) 																									 
            }); 

            FullScreenManager.RepairWpfWindowFullScreenBehavior(this);

            SizeChanged += Home_SizeChanged;
            // Paired with MessageRegister.Cleanup in the logout handler, which runs when the last
            // account leaves.
            MessageRegister.Register(this);
            RegisterLogout();
            Loaded += Home_Loaded;

            SetChartTabItem();//图表打开Tab响应消息注册

            // "WindowMaxImageStyle" is used while maximized and "WindowMaxImageStyle1" otherwise.
            this.windowMaxImageStyle = ResourceHelper.GetFromeResource<Style>("WindowMaxImageStyle");
            this.windowImageStyle = ResourceHelper.GetFromeResource<Style>("WindowMaxImageStyle1");

            //页面未加载  则隐藏
            Messenger.Default.Send<string>(string.Empty, MessengerTokens.HomeLoadedToken);

        }

        #region 事件

        /// <summary>
        /// 主页面已经加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Home_Loaded(object sender, RoutedEventArgs e)
            {
           
            // Registered on Loaded rather than in the constructor, so LayoutChange only runs once
            // the view tree exists. Because _currentLayoutType starts as LayoutSimple, the
            // following send does nothing for a Simple account. A Department account's tree is
            // moved into this window.
            Messenger.Default.Register<MenuCommandType>(this, MessengerTokens.LayoutChangeCommandToken, LayoutChange);
            Messenger.Default.Send<MenuCommandType>(UserManager.CurrentTradeAccount.LayoutStyle == LayoutStyle.Simple ? MenuCommandType.LayoutSimple : MenuCommandType.LayoutDepartment, MessengerTokens.LayoutChangeCommandToken);
            // The idle lock is active only when IsShowLockSreenTime equals 1.
            if (ApplicationParameter.IsShowLockSreenTime==1)
            {
                dTimer = new DispatcherTimer();
                dTimer.Tick += new EventHandler(DispatcherTimer_Tick);
                // Idle time is checked once per 100-second tick. The lock therefore starts at the
                // first tick after the idle limit is passed, not at the exact moment.
                int i = 100;//秒            
                dTimer.Interval = new TimeSpan(0, 0, i);
                dTimer.Start();
                // Stops the ticks once the window is closed, so the lock check no longer runs
                // against a closed window.
                Closed += (s, args) => dTimer.Stop();
            }
         
        }

        /// <summary>
        /// 主窗口大小改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Home_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Listening on SizeChanged keeps the button style right after a double-click or any
            // other state change, not just after the button is clicked.
            if (this.WindowState == WindowState.Maximized)
            {
                this.MaxImageButton.Style = windowMaxImageStyle;
            }
            else
            {
                this.MaxImageButton.Style = windowImageStyle;
            }
        }

        #region 标题栏事件

        /// <summary>
        /// 窗体可拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove is only called while the left button is down.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
            // A double-click toggles maximize the same way WinMax_OnClick does.
            if (e.ClickCount == 2)
            {
                this.WindowState = this.WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
            }
        }


        /// <summary>
        /// 窗体最小化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WinMin_OnClick(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// 窗体最大化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WinMax_OnClick(object sender, RoutedEventArgs e)
        {
            this.WindowState = this.WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
        }

        /// <summary>
        /// 关掉（退出）窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WinClose_OnClick(object sender, RoutedEventArgs e)
        {
            // Only a Yes answer closes the window; any other answer leaves it open.
            var r = MessageBoxHelper.ShowQuestion(this, Zalrilia_Resource.UI2014_IsOrNotExit, Zalrilia_Resource.UI2014_Tips);//"是否确认退出？","提示"
            if (r == MessageBoxResult.Yes)
                this.Close();
        }

        #endregion

        #endregion

        #region

        // 更新Home窗口左侧Tab状态
        public void UpdateLeftTab(UIElement window)
        {

        }

 






        #endregion

        #region 注册消息

        /// <summary>
        /// 登出消息注册
        /// </summary>
        private void RegisterLogout()
        {
            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.LogoutToken, e =>
            {
                // Without the layout grid the message is ignored, and the account is not logged
                // out.
                if (LayoutGird==null)
                {
                   return;
                }
                UserManager.TradeAccountLogout(e);
                // Checked after the logout, so a false value means the account just removed was
                // the last one.
                var hasAccount = UserManager.TradeAccounts.Any();//从登录界面登入一个登出 还剩帐户个数
                if (!hasAccount)
                {
                    // LoginView becomes MainWindow before this window closes, and it is shown only
                    // after the registrations below are removed.
                    LoginView loginView = new LoginView();
                    this.Hide();
                    Application.Current.MainWindow = loginView;
                    this.Close();
                    // The notice windows it owned closed with it: the next login makes them anew.
                    Application.Current.Properties.Remove("SystemAnnouncementView");
                    Application.Current.Properties.Remove("RiskControlNoticeView");
                    Application.Current.Properties.Remove("RiskControlView");
                    Application.Current.Properties.Remove("NoticeView");
                    Application.Current.Properties.Remove("RiskView");
                    // The next login shows a new Home: this closed one leaves the container and the messenger.
                    MessageRegister.Cleanup();
                    SimpleIoc.Default.Unregister(this);
                    loginView.Show();
                }
                else
                {
                    // With accounts still logged in, the first one in the list becomes current.
                    UserManager.CurrentTradeAccount = UserManager.TradeAccounts[0];
                }
            });
        }
        
        //MenuBar中布局选择类型
        private void LayoutChange(MenuCommandType commandType)
        {

           // Fetched before the repeat check because both layout branches move elements to or from
           // this view.
           var view1 = WindowHelper.GetWindow<AccountManagerView>(WindowType.AccountManagerView) as AccountManagerView;
            // A repeated layout type is ignored, so sending the current layout again moves
            // nothing.
            if (_currentLayoutType == commandType)
            {
                return;
            }

            switch (commandType)
            {
                case MenuCommandType.LayoutDepartment://经典布局
                    FrameworkElement headContainer ;
                    // The account manager gives up its tree (returned) and its header (out
                    // parameter), and both are placed in this window's borders.
                    var treeContent = view1.RemoveTreeMenuHead(out headContainer);
                    TreeBorder.Child = treeContent;
                    HomeHeadBorder.Child = headContainer;
                    break;
                case MenuCommandType.LayoutSimple:
                    //先从当前容器移除
                    var menuContainer = TreeBorder.Child as FrameworkElement;
                    // Both borders are emptied before AddTreeMenuHead, because a WPF element can
                    // have only one logical parent at a time.
                    TreeBorder.Child = null;
                    var headContent = HomeHeadBorder.Child as FrameworkElement;
                    HomeHeadBorder.Child = null;

                    //在设置容器列宽为0
                    var columnIndex = Grid.GetColumn(TreeBorder);
                    var treeColumn = LayoutGird.ColumnDefinitions[columnIndex];
                    // With the border now empty, the default GridLength lets the tree column
                    // collapse to its empty content.
                    treeColumn.Width = new GridLength();
                    LayoutGird.InvalidateArrange();

                    view1.AddTreeMenuHead(menuContainer,headContent);
                    break;
                default:
                    break;
            }
            // Stored even for types the switch ignores, so a later LayoutSimple after such a type
            // is not skipped as a repeat.
            _currentLayoutType = commandType;
        }

        private void HomePage_OnKeyUp(object sender, KeyEventArgs e)
        {
            return;
        }
        #endregion

        //设置“图表”Tab响应
        private void SetChartTabItem()
        {
            // Any open-chart request becomes a QuoteChart command on XamlChangeCommandToken; the
            // argument's contents are not used.
            Messenger.Default.Register<OpenQuoteChartWindowArg>(this, MessengerTokens.OpenQuoteChartWindow, (args) =>
            {
                Messenger.Default.Send(MenuCommandType.QuoteChart, MessengerTokens.XamlChangeCommandToken);
            });
        }
        /// <summary>
        /// 计时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            //判断界面静止的时间
            HomeViewModel HomeView = SimpleIoc.Default.GetInstance<HomeViewModel>();
            // Idle time from the helper is compared with the configured LockSreenTime. Only a
            // strictly greater value locks the screen.
            int time = Zalrilia.ClientTerminal.BLL.GetLastInputInfoHelp.GetLastInputTime();
            if (time > ApplicationParameter.LockSreenTime)
            {
                WindowCollection windowsList = Application.Current.Windows;

                // Every unowned window, this one included, sets the same flags on the shared
                // HomeViewModel. Every owned window is minimized and made fully transparent.
                foreach (Window chilWindow in windowsList)
                {
                    if (chilWindow.Owner == null)
                    {
                        HomeView.MainPanelVisibility = Visibility.Visible;
                        // The order-transaction lock panel is shown only when the current
                        // account's CurrentShowMain is 0.
                        if (UserManager.CurrentTradeAccount.CurrentShowMain == 0)
                        {
                            HomeView.OrderTransactionLockVisibility = Visibility.Visible;
                        }
                        
                        HomeView.ListingVisibility = Visibility.Collapsed;
                        HomeView.OrderTransactionVisibility = Visibility.Collapsed;

                    }
                    else
                    {
                        chilWindow.WindowState = WindowState.Minimized;
                        chilWindow.Opacity = 0;
                    }
                }
                // ShowDialog runs a nested dispatcher loop, so timer ticks keep arriving while the
                // dialog is open. This check stops a second dialog from stacking on a visible one.
                if (TradePassWordView == null || !TradePassWordView.IsVisible)
                {
                    TradePassWordView = new InputTradePassWordView();
                    // Owned by the current MainWindow, which is normally this window.
                    TradePassWordView.Owner=Application.Current.MainWindow;
                    TradePassWordView.ShowDialog();
                }
                
            }
        }

        private void ListButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            { 
                // Example: the first click moves the count from 0 to 1 and loads the page. The
                // second click moves it from 1 to 2 and skips loading.
                loginIndex++;
                // The page loads only when ShowListing is 1 and ListingUrl is set.
                if (loginIndex == 1&&ApplicationParameter.ShowListing==1&&!string.IsNullOrEmpty(ApplicationParameter.ListingUrl))
                {
                    WebKit.WebKitBrowser web3 = new WebKit.WebKitBrowser();
                    // The login code and password value are escaped with Uri.EscapeDataString so
                    // reserved characters cannot break the query string.
                    web3.Navigate(ApplicationParameter.ListingUrl + "/?UserName="+Uri.EscapeDataString(UserManager.CurrentTradeAccount.LoginCode)+"&Password="+Uri.EscapeDataString(UserManager.CurrentTradeAccount.Md5Password));
                    web3.IsWebBrowserContextMenuEnabled = false;
                    // The browser control replaces whatever ListingContentControl held before.
                    this.ListingContentControl.Child = web3;
                }
                }
            catch (System.Exception ex)
            {
                // Any failure while building or navigating the browser shows a tip and logs the
                // full exception text.
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.OpenListingError, Zalrilia_Resource.APP_Tips);
                LogManager.WriteLog(this.GetType(), "ListButton_OnClick", ex.ToString());
            }
        }

        private void DecimalUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            Xceed.Wpf.Toolkit.DecimalUpDown txbox = sender as Xceed.Wpf.Toolkit.DecimalUpDown;
            // Example: once the text reaches 27 characters, each further KeyDown is marked handled
            // so the control does not process it.
            if (txbox.Text.Length > 26)
            {
                e.Handled = true;
            }
        }
    }
}
