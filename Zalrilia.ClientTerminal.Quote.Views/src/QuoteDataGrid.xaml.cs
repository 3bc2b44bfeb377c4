/*
 * Shows a quote list in a WPF DataGrid whose columns are built at run time from header definitions
 * returned by ISystemService, with each cell a TextBlock bound to the header's binding and color
 * properties. The constructor builds the columns, creates a QuoteDataGridViewModel over the grid
 * and hooks grid events. When the grid first loads, the view model is asked for a page whose row
 * count comes from the grid's height. A right click on a row rebuilds a trade context menu whose
 * items are enabled by account type, permissions and cached positions or orders, and a menu click
 * becomes a Messenger message or a favorite update. Buttons and arrow keys scroll sideways in
 * fixed steps, the mouse wheel pages up and down, and unloading detaches events, drops references
 * and cleans up the view model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Ioc;
using ZalriLia.Chart.Data.EnumTypes;
using Zalrilia.ClientTerminal.BLL;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure;
using Zalrilia.ClientTerminal.Infrastructure.Helpers;
using Zalrilia.ClientTerminal.Infrastructure.MessengerArgs;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Quote.ViewModels;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.PC.Common.Helpers;
using Zalrilia.WPF.Controls.Border;
using Xceed.Wpf.Toolkit.Core.Converters;
using MenuItem = System.Windows.Controls.MenuItem;
using UserControl = System.Windows.Controls.UserControl;
using Zalrilia.ClientTerminal.Infrastructure.Users;
using System.Windows.Shapes;
using Zalrilia.WPF.Controls.DataGrid;

namespace Zalrilia.ClientTerminal.Quote.Views
{
    /// <summary>
    /// QuoteDataGrid.xaml 的交互逻辑
    /// </summary>
    public partial class QuoteDataGrid : UserControl
    {
        /// <summary>
        /// Static, so shared by every instance in the process: once one grid has colored favorite
        /// names, later grids skip RefreshGoodsNameColor. It stays false when no favorite group or
        /// no goods list was found, so the next grid tries again.
        /// </summary>
        private static bool Refreshed = false;

        /// <summary>
        /// Horizontal step in device-independent pixels for the left/right buttons and arrow keys;
        /// for example an offset of 120 becomes 180 on Right and 60 on Left.
        /// </summary>
        const double Const_ScrollWidth = 60;

        /// <summary>
        /// Finds the ScrollViewer inside the grid's template on first use and caches it. If the
        /// template is not applied yet, the lookup yields null, nothing is cached and the next
        /// access searches again. The unload handler clears the cache.
        /// </summary>
        public ScrollViewer DataGridScrollViewer
        {
            get
            {
                if (_datagridScrollViewer != null)
                {
                    return _datagridScrollViewer;
                }
                _datagridScrollViewer = WPFVisualTreeHelper.FindVisualChild<ScrollViewer>(QuoteListDataGrid);
                return _datagridScrollViewer;
            }
        }

        /// <summary>
        /// Both services are resolved from the SimpleIoc container when the instance is
        /// constructed, so they must be registered before any QuoteDataGrid is created.
        /// </summary>
        private ISystemService _systemService = SimpleIoc.Default.GetInstance<ISystemService>();
        private IFavoriteService _favoriteService = SimpleIoc.Default.GetInstance<IFavoriteService>();
        /// <summary>
        /// Command the list currently shows; it picks the header type for the columns and is passed
        /// to the view model on every load.
        /// </summary>
        private MenuCommandType _currentType;

        /// <summary>
        /// 初始化行情类表表格控件
        /// </summary>
        public QuoteDataGrid(string key, MenuCommandType commandType, string additionalInfo)
        {
            InitializeComponent();
            _currentType = commandType;
            BuildDataGridColumns();
            _additionalInfo = additionalInfo;
            // The view model is handed the grid itself along with the key and command type; events
            // are hooked only after this, so the Loaded handler that starts the first load finds
            // the view model in place.
            DataContext = new QuoteDataGridViewModel(key, commandType, QuoteListDataGrid);
            // False means the first non-HisInventory load has not run yet;
            // QuoteListDataGrid_Loaded sets it so later Loaded events do not load again.
            _flag = false;
            RegisterDataGridEvents();

            if (!Refreshed)
            {
                RefreshGoodsNameColor();
            }

            Unloaded += QuoteDataGrid_Unloaded;
        }

        /// <summary>
        /// Teardown order matters: handlers are detached while QuoteListDataGrid is still
        /// referenced, then the items and the grid field are cleared, and the view model's Cleanup
        /// runs last. The handler also removes itself from Unloaded, so it runs once, and
        /// afterwards QuoteListDataGrid is null.
        /// </summary>
        private void QuoteDataGrid_Unloaded(object sender, RoutedEventArgs e)
        {
            UnregisterDataGridEvents();
            QuoteListDataGrid.ItemsSource = null;
            QuoteListDataGrid = null;
            _headerContextMenu = null;
            _datagridScrollViewer = null;
            _rowContextMenu = null;
            Unloaded -= QuoteDataGrid_Unloaded;
            var vm = DataContext as QuoteDataGridViewModel;
            if (vm != null)
            {
                vm.Cleanup();
            }

        }

        /// <summary>
        /// Two template columns are equal when both have non-null headers whose strings match
        /// ordinally, so the comparison is case-sensitive: "Bid" equals "Bid" but not "bid". A null
        /// column or null header equals nothing, not even itself, while GetHashCode maps it to 0.
        /// </summary>
        public class DataGridTemplateColumnComparer : IEqualityComparer<DataGridTemplateColumn>
        {
            public bool Equals(DataGridTemplateColumn x, DataGridTemplateColumn y)
            {
                if (x == null || y == null)
                {
                    return false;
                }
                if (x.Header == null || y.Header == null)
                {
                    return false;
                }
                return String.CompareOrdinal(x.Header.ToString(), y.Header.ToString()) == 0;
            }

            public int GetHashCode(DataGridTemplateColumn obj)
            {
                if (obj == null || obj.Header == null)
                {
                    return 0;
                }
                return obj.Header.ToString().GetHashCode();
            }
        }

        /// <summary>
        /// 刷新商品名称的颜色
        /// </summary>
        private void RefreshGoodsNameColor()
        {
            // Only the first favorite group is used. Each favorite goods is matched by Id against
            // the full goods list, and every goods with that Id gets its name color updated.
            var favorites = FavoriteManager.GetMyFavorites();
            MyFavorite selfElected = null;
            if (favorites != null && favorites.Any())
            {
                selfElected = favorites.FirstOrDefault();
            }
            if (selfElected != null && selfElected.FavoriteGoodses != null)
            {
                GoodsService service = new GoodsService();
                if (service.GetAllGoods() != null)
                {
                    foreach (LocalGoods item in selfElected.FavoriteGoodses)
                    {
                        foreach (QuoteGoods quoteGood in service.GetAllGoods())
                        {
                            if (quoteGood.Id == item.Id)
                            {
                                quoteGood.UpdateNameColor(true);
                            }
                        }
                    }
                    // Set once the goods list was non-null, even if no Id matched.
                    Refreshed = true;
                }
            }
        }

        /// <summary>
        /// Null whenever DataContext is not a QuoteDataGridViewModel; callers check for null before
        /// use.
        /// </summary>
        private QuoteDataGridViewModel ViewModel
        {
            get
            {
                return DataContext as QuoteDataGridViewModel;
            }
        }

        /// <summary>
        /// Collapsed by default; QuoteListDataGrid_LayoutUpdated makes it Visible whenever the
        /// ScrollViewer has horizontal room to scroll.
        /// </summary>
        public Visibility ScrollVisibility
        {
            get { return (Visibility)GetValue(ScrollVisibilityProperty); }
            set { SetValue(ScrollVisibilityProperty, value); }
        }
        public static readonly DependencyProperty ScrollVisibilityProperty =
            DependencyProperty.Register("ScrollVisibility", typeof(Visibility), typeof(QuoteDataGrid),
                                        new PropertyMetadata(Visibility.Collapsed));


        /// <summary>
        /// 更新命令类型
        /// </summary>
        /// <param name="newType"></param>
        /// <param name="additionalInfo"></param>
        public void UpdateCommandType(MenuCommandType newType, string additionalInfo)
        {
            // Columns are rebuilt only when the header type changes; since GetQuoteListHeaderType
            // returns Index for every command, switching commands keeps the existing columns.
            var oldHeaderType = GetQuoteListHeaderType(_currentType);
            var newHeaderType = GetQuoteListHeaderType(newType);
            _currentType = newType;
            _additionalInfo = additionalInfo;
            if (newHeaderType != oldHeaderType)
            {
                BuildDataGridColumns();
            }
            if (ViewModel != null)
            {
                // Reloads with 0 and a page size from GetPageNumber, then raises
                // ScrollButtonClicked with a non-null EventArgs.
                ViewModel.UpdateQuoteListCommandType(_currentType, additionalInfo, 0, GetPageNumber());
                OnScrollButtonClicked(new EventArgs());
            }
            // Selects the second row whatever the item count; a change of selection raises
            // SelectionChanged and so the QuoteSelectedChanged message.
            QuoteListDataGrid.SelectedIndex = 1;
        }

        /// <summary>
        /// 生成行情行的交易右键菜单
        /// </summary>
        private void BuildTradeContextMenu(QuoteGoods goods)
        {

            // Without goods or a trade account no menu is built, so the grid keeps whatever
            // ContextMenu it had before.
            if (goods == null || UserManager.CurrentTradeAccount == null)
            {
                return;
            }
            // The service builds the items from whether the goods is already a favorite. Each
            // right click on a row creates a fresh ContextMenu that replaces the grid's
            // ContextMenu.
            IEnumerable<SysContextMenuItem> items = _systemService.BuildQuoteTradeContextMenuItems(goods.IsSelected);
            if (items == null)
            {
                return;
            }
            _rowContextMenu = new ContextMenu();

            var menuItemStyle = ResourceHelper.GetFromeResource<Style>("CommonMenuItem");

            // The GoTrade permission is looked up once per menu and shared by the open items; the
            // close items query the Close permission separately.
            bool havePower = _systemService.CurrentAccountIsHavePower(TradeTreeMenu.GoTrade, UserManager.CurrentTradeAccount);

            foreach (SysContextMenuItem item in items)
            {
                // Only the four trade commands are adjusted; any other command type keeps the
                // enable and visibility values the service set.
                switch (item.CommandType)
                {
                    case ContextMenuCommandType.MarketOpen:
                        {
                            // Goods without parameters, or whose BidPattern is 1, get no market order
                            // item. Otherwise the item is shown and enabled only with GoTrade permission.
                            if (goods.GoodsParameters == null || goods.GoodsParameters.BidPattern == 1)
                            {
                                item.IsVisiable = Visibility.Collapsed;
                            }
                            else
                            {
                                item.IsVisiable = Visibility.Visible;
                                item.IsEnable = havePower;
                            }
                            break;
                        }
                    case ContextMenuCommandType.LimitOpen:
                        {
                            // Only IsEnable is changed for limit open; its visibility stays as the
                            // service supplied it.
                            if (goods.GoodsParameters != null)
                            {

                                // && binds tighter than ||, so this reads (UpDown and Demo) or
                                // (havePower and (UpDown or InvestorTradeAccount)). A demo account gets the
                                // item on UpDown goods without the GoTrade permission; an investor
                                // account with the permission gets it on any trade mode.
                                item.IsEnable = goods.GoodsParameters.TradeMode == TradeModeType.UpDown && UserManager.CurrentTradeAccount.AccountType == ClientAccountType.Demo || havePower && (goods.GoodsParameters != null && goods.GoodsParameters.TradeMode == TradeModeType.UpDown || UserManager.CurrentTradeAccount.AccountType == ClientAccountType.InvestorTradeAccount);
                            }
                            else
                            {
                                item.IsEnable = false;
                            }
                            break;
                        }

                    // Same visibility rule as market open, but enabled only with the Close
                    // permission and when IsMarketEnable finds a position or order for this goods.
                    case ContextMenuCommandType.MarketClose:
                        {
                            if (goods.GoodsParameters == null || goods.GoodsParameters.BidPattern == 1)
                            {
                                item.IsVisiable = Visibility.Collapsed;
                            }
                            else
                            {
                                item.IsVisiable = Visibility.Visible;
                                item.IsEnable = _systemService.CurrentAccountIsHavePower(TradeTreeMenu.Close, UserManager.CurrentTradeAccount) && IsMarketEnable(goods);
                            }


                            break;
                        }
                    case ContextMenuCommandType.LimitClose:
                        {

                            // Limit close is shown only for UpDown goods.
                            if (goods.GoodsParameters == null || goods.GoodsParameters.TradeMode != TradeModeType.UpDown)
                            {
                                item.IsVisiable = Visibility.Collapsed;
                            }
                            else
                            {
                                item.IsVisiable = Visibility.Visible;

                                // A demo account needs no Close permission, but every account type
                                // needs IsMarketEnable to report something to close; a demo
                                // account with no position in the goods sees the item disabled.
                                item.IsEnable = IsMarketEnable(goods) ? UserManager.CurrentTradeAccount.AccountType == ClientAccountType.Demo || _systemService.CurrentAccountIsHavePower(TradeTreeMenu.Close, UserManager.CurrentTradeAccount) : false;
                            }

                            break;
                        }
                }
                // The command type travels in Tag for the click handler, and the
                // SysContextMenuItem becomes the DataContext, so the two-way bindings below keep
                // IsEnabled and Visibility in step with IsEnable and IsVisiable.
                var menuItem = new MenuItem() { Header = item.Title, Tag = item.CommandType, DataContext = item, Style = menuItemStyle };
                var bindEnable = new Binding("IsEnable");
                bindEnable.Mode = BindingMode.TwoWay;
                var bindVisiable = new Binding("IsVisiable");
                bindVisiable.Mode = BindingMode.TwoWay;
                menuItem.SetBinding(MenuItem.IsEnabledProperty, bindEnable);
                menuItem.SetBinding(MenuItem.VisibilityProperty, bindVisiable);
                menuItem.Click += TradeRowContextMenuItem_Click;
                _rowContextMenu.Items.Add(menuItem);
            }
            QuoteListDataGrid.ContextMenu = _rowContextMenu;
        }

        /// <summary>
        /// 平全部是否可以操作 (真实账户)
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        private bool IsCaneclEnable(QuoteGoods goods)
        {
            bool flag = false;
            var orders = UserManager.GetLimitOrders(UserManager.CurrentTradeAccount, false); //商品是否有挂单，无持仓
            if (orders.Any())
            {
                var item = orders.FirstOrDefault(order => order.GoodsCode == goods.GoodsCode);
                flag = !(item == null);
            }
            return flag;
        }

        /// <summary>
        /// 平仓（根据账户类型判断）
        /// </summary>
        /// <param name="goods"></param>
        /// <retursrc></returns>
        private bool IsMarketEnable(QuoteGoods goods)
        {
            // Investor accounts count only cached holding summaries with the same goods code; a
            // null cache means disabled.
            if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.InvestorTradeAccount) // 大赛账户
            {
                var summaries = UserManager.CacheHoldingSummaries(UserManager.CurrentTradeAccount);//商品是否有持仓
                if (summaries == null)
                {
                    return false;
                }
                var data = from order in summaries
                           where order.GoodsCode == goods.GoodsCode
                           select order;

                return data.Any();
            }


            // Non-investor accounts go one of two ways: UpDown goods with BidPattern 1 are checked
            // against cached open orders, and all other goods against the account's member
            // positions. GoodsParameters must be non-null here; both callers in
            // BuildTradeContextMenu check it first.
            if (goods.GoodsParameters.TradeMode == TradeModeType.UpDown && goods.BidPattern == 1)
            {
                var openOrders = UserManager.CacheOpenOrders(UserManager.CurrentTradeAccount); // 商品是否有挂单 无持仓
                if (openOrders == null)
                {
                    return false;
                }
                var data = from order in openOrders
                           where order.GoodsCode == goods.GoodsCode
                           select order;
                return data.Any();

            }
            else
            {
                //商品时候有持仓
                var holdList = UserManager.CurrentTradeAccount.MemberPositions;
                if (holdList == null)
                {
                    return false;
                }
                var data = from order in holdList
                           where order.GoodsCode == goods.GoodsCode
                           select order;
                return data.Any();
            }

        }


        private void BuildContextMenu(QuoteGoods goods)
        {
        }

        /// <summary>
        /// 生成数据表格的编辑列头的右键菜单
        /// </summary>
        private void BuildDataGridColumns()
        {
            // The header type picks which stored header set the service returns; the false
            // argument is passed through unchanged.
            QuoteListHeaderType type = GetQuoteListHeaderType(_currentType);
            IEnumerable<QuoteListHeader> headers = _systemService.GetQuoteListHeaders(type, false);
            //从数据库中读取出的表头
            List<QuoteListHeader> quoteListHeaders = headers == null ? null : headers.ToList();

            // A null or empty header list returns before anything is cleared, so a failed lookup
            // leaves the previous columns and header menu in place.
            if (quoteListHeaders == null || !quoteListHeaders.Any())
            {
                return;
            }
            // Existing columns are dropped and a new header menu is built, one checkable item per
            // column, bound to that column's visibility.
            QuoteListDataGrid.Columns.Clear();

            _headerContextMenu = new ContextMenu();
            var fontColorBrush = ResourceHelper.GetFromeResource<SolidColorBrush>("ZalriliaBrush10");

            foreach (QuoteListHeader header in quoteListHeaders)
            {
                var column = new QuoteDataGridTemplateColumn()
                    {
                        QuoteListHeader = header,
                        Header = header.Title,
                        Visibility = header.Visible ? Visibility.Visible : Visibility.Collapsed,
                        CellTemplate = CreateDataTemplete(header),
                        SortMemberPath = header.SortProperty
                    };
                // A positive Width only sets the minimum width and leaves the default column
                // width; zero or less gives a star width of 1 so the column shares the leftover
                // space. A positive MinWidth then overrides the minimum: Width 80 with MinWidth
                // 100 gives minimum 100, and Width 0 with MinWidth 50 gives a star column at least
                // 50 wide.
                if (header.Width > 0)
                {
                    column.MinWidth = header.Width;
                }
                else
                {
                    column.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
                }
                if (header.MinWidth > 0)
                {
                    column.MinWidth = header.MinWidth;
                }
                MenuItem menu = CreateMenuItem(header.Title, column);
                _headerContextMenu.Items.Add(menu);
                QuoteListDataGrid.Columns.Add(column);
            }
        }

        /// <summary>
        /// Builds the cell template in code: a TextBlock whose text and foreground bind to the
        /// header's BindingProperty and ColorProperty on the row item. The goodscode and name
        /// columns, matched case-insensitively through ToLower, take font size and alignment from
        /// dynamic resources, and goodscode is also bold. BindingProperty must be non-null for
        /// ToLower.
        /// </summary>
        private DataTemplate CreateDataTemplete(QuoteListHeader header)
        {
            var textBlockElement = new FrameworkElementFactory(typeof(TextBlock));
            textBlockElement.SetBinding(TextBlock.TextProperty, new Binding(header.BindingProperty));
            textBlockElement.SetBinding(TextBlock.ForegroundProperty, new Binding(header.ColorProperty));

            if (header.BindingProperty.ToLower() == "goodscode")
            {
                textBlockElement.SetValue(TextBlock.FontWeightProperty, FontWeights.Bold);
                textBlockElement.SetResourceReference(TextBlock.FontSizeProperty, "ZalriliaFontSize");
                textBlockElement.SetResourceReference(TextBlock.HorizontalAlignmentProperty, "ZalriliaFontAlignment");
            }
            if (header.BindingProperty.ToLower() == "name")
            {
                textBlockElement.SetResourceReference(TextBlock.FontSizeProperty, "ZalriliaFontSize");
                textBlockElement.SetResourceReference(TextBlock.HorizontalAlignmentProperty, "ZalriliaFontAlignment");
            }
            textBlockElement.SetValue(TextBlock.TextAlignmentProperty, header.TextAlignment);

            var visualTree = new DataTemplate();
            // Fields the helper marks as border fields are wrapped in an ExpBorder whose
            // IsVauleChange binds two-way to the mapped field, with ZalriliaBrush95 as
            // ChangeBrush; FindResource throws if that resource is missing.
            if (QuoteFieldMapHelper.IsShowBorderField(header.SortProperty))
            {
                var elemenFactory = new FrameworkElementFactory(typeof(ExpBorder));
                //只需要底部和右侧的边框
                elemenFactory.SetValue(ExpBorder.IsBorderThicknessProperty, true);
                elemenFactory.SetBinding(ExpBorder.IsVauleChangeProperty,
                                         new Binding(QuoteFieldMapHelper.MapShowBorderField(header.SortProperty)) { Mode = BindingMode.TwoWay });
                var changeBrush = Application.Current.FindResource("ZalriliaBrush95");
                elemenFactory.SetValue(ExpBorder.ChangeBrushProperty, changeBrush);
                elemenFactory.AppendChild(textBlockElement);

                visualTree.VisualTree = elemenFactory;
            }
            else
            {
                visualTree.VisualTree = textBlockElement;
            }
            return visualTree;
        }

        private MenuItem CreateMenuItem(string title, DataGridColumn column)
        {
            MenuItem menuitem = new MenuItem()
            {
                Header = title,
                IsCheckable = true,
            };
            // Two-way binding through VisibilityToBoolConverter, so checking the menu item shows
            // the column and unchecking it collapses it, and a visibility change from elsewhere
            // updates the check mark.
            var binding = new Binding()
            {
                Path = new PropertyPath("Visibility"),
                Source = column,
                Mode = BindingMode.TwoWay,
                Converter = new VisibilityToBoolConverter()
            };
            menuitem.SetBinding(MenuItem.IsCheckedProperty, binding);
            return menuitem;
        }

        /// <summary>
        /// Rows per page from the grid's height: 45 pixels a row for the TwoRow color style, 30
        /// otherwise, and one less below 300. Before layout, height 0 gives 16. Example: 600 high
        /// with TwoRow gives 13, and 270 high otherwise gives 9 minus 1, so 8. With no trade
        /// account pageNumber stays 0, so a grid under 300 high gives -1.
        /// </summary>
        private int GetPageNumber()
        {
            double height = QuoteListDataGrid.ActualHeight;
            if (height.Equals(0))
            {
                return 16;
            }
            int pageNumber = 0;
            if (UserManager.CurrentTradeAccount != null)
            {
                pageNumber = UserManager.CurrentTradeAccount.ColorStyle == ColorStyle.TwoRow ? (int)(height / 45) : (int)(height / 30);
            }
            return height < 300 ? pageNumber - 1 : pageNumber;
        }

        /// <summary>
        /// 根据任务类型获取表头类型
        /// </summary>
        private QuoteListHeaderType GetQuoteListHeaderType(MenuCommandType commandType)
        {
            // The command type is not consulted; every command maps to the Index header type.
            return QuoteListHeaderType.Index;
        }


        /// <summary>
        /// 行情表格的双击鼠标事件:弹出商品K线图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuoteListDataGrid_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Walks up from the clicked element to a DataGridRow, so a double click on a header or
            // on empty space opens nothing. The chart opens only when
            // ApplicationParameter.ShowChart is 1, for the selected item on the Day cycle.
            var dataRow = e.OriginalSource as DependencyObject;
            while (dataRow != null && !(dataRow is DataGridRow))
            {
                dataRow = VisualTreeHelper.GetParent(dataRow);
            }

            if (dataRow != null && ApplicationParameter.ShowChart == 1)
            {
                Messenger.Default.Send(new OpenQuoteChartWindowArg(QuoteListDataGrid.SelectedItem as QuoteGoods, CycleType.Day, false), MessengerTokens.OpenQuoteChartWindow);
           }

        }
        /// <summary>
        /// 用鼠标滚轮事件 自定义滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuoteListDataGrid_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Each wheel notch pages the grid by one viewport instead of scrolling by lines, and a
            // Delta of 0 does nothing. Marking the event handled stops the grid's own wheel
            // scrolling.
            if (e.Delta > 0)
            {
                DataGridScrollViewer.PageUp();
            }
            if (e.Delta < 0)
            {
                DataGridScrollViewer.PageDown();
            }
            e.Handled = true;
        }
        /// <summary>
        /// 行情表格大小改变时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuoteListDataGrid_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            //只有在此页签可见时才工作
            if (ViewModel != null && ViewModel.ViewIsVisible())
            {
                Size size = e.NewSize;
                // Reacts only when the height changes by more than 24 pixels, for example 400 to
                // 430 but not 400 to 420; width changes are ignored.
                if (Math.Abs(size.Height - e.PreviousSize.Height) > 24)
                {
                    UpdateDataGridShowRecords();
                }
            }
        }
        /// <summary>
        /// 行情表格选中行的改变时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuoteListDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first newly selected item is announced; any other added items are not sent.
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                var goods = e.AddedItems[0] as QuoteGoods;
                if (goods != null)
                {
                    Messenger.Default.Send(goods, MessengerTokens.QuoteSelectedChanged);
                }

            }
        }
        /// <summary>
        /// 注册数据表格的事件
        /// </summary>
        private void RegisterDataGridEvents()
        {
            // Attached by the constructor and detached by QuoteDataGrid_Unloaded; the two lists
            // must name the same handlers.
            QuoteListDataGrid.MouseRightButtonDown += QuoteListDataGrid_MouseRightButtonDown;
            QuoteListDataGrid.Loaded += QuoteListDataGrid_Loaded;
            QuoteListDataGrid.LayoutUpdated += QuoteListDataGrid_LayoutUpdated;
        }

        /// <summary>
        /// 注销数据表格的事件
        /// </summary>
        private void UnregisterDataGridEvents()
        {
            QuoteListDataGrid.MouseRightButtonDown -= QuoteListDataGrid_MouseRightButtonDown;
            QuoteListDataGrid.Loaded -= QuoteListDataGrid_Loaded;
            QuoteListDataGrid.LayoutUpdated -= QuoteListDataGrid_LayoutUpdated;
        }

        /// <summary>
        /// 布局更新时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuoteListDataGrid_LayoutUpdated(object sender, EventArgs e)
        {
            //调整 "<“，”>" 按钮的位置,覆盖掉 “|” 图标
            OnScrollButtonClicked(null);

            // Runs after every layout pass, so ScrollButtonClicked is raised with null each time.
            // ScrollVisibility becomes Visible while ScrollableWidth is above zero, that is, while
            // the columns are wider than the viewport.
            if (DataGridScrollViewer == null)
            {
                return;
            }
            bool show = DataGridScrollViewer.ScrollableWidth == 0;
            ScrollVisibility = show ? Visibility.Collapsed : Visibility.Visible;
        }
        /// <summary>
        /// 行情列表表格加载完毕后触发的事件
        /// 这是为了确保在表格加载完毕后再执行初始化加载行情的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuoteListDataGrid_Loaded(object sender, RoutedEventArgs e)
        {
            // HisInventory loads again on every Loaded event; other types load only the first
            // time, guarded by _flag. Afterwards selection goes to index 0 when the list has fewer
            // than two items and to index 1 otherwise, including when ItemsSource is null.
            if (ViewModel == null)
            {
                return;
            }

            if (_currentType == MenuCommandType.HisInventory)
            {
                ViewModel.UpdateQuoteListCommandType(_currentType, _additionalInfo, 0, GetPageNumber());
            }
            else
            {
                if (_flag)
                {
                    return;
                }
                _flag = true;
                ViewModel.UpdateQuoteListCommandType(_currentType, _additionalInfo, 0, GetPageNumber());
            }
            if (ViewModel.ItemsSource != null && ViewModel.ItemsSource.Count < 2)
            {
                QuoteListDataGrid.SelectedIndex = 0;
            }
            else
            {
                QuoteListDataGrid.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// 行情列表表格的鼠标按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuoteListDataGrid_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Walks up the visual tree to learn whether the right click landed on a column header
            // or a row. A header click needs a selected goods. A row click uses that row's item,
            // which may differ from the selected one, and rebuilds the trade menu for it.
            var element = e.OriginalSource as DependencyObject;
            while (element != null && !(element is DataGridColumnHeader))
            {
                element = VisualTreeHelper.GetParent(element);
            }
            var header = element as DataGridColumnHeader;
            if (header != null)
            {
                var goods = QuoteListDataGrid.SelectedItem as QuoteGoods;
                if (goods == null)
                {
                    return;
                }
                BuildContextMenu(goods);
            }
            else
            {
                var dataRow = e.OriginalSource as DependencyObject;
                while (dataRow != null && !(dataRow is DataGridRow))
                {
                    dataRow = VisualTreeHelper.GetParent(dataRow);
                }

                var dataGirdrow = dataRow as DataGridRow;
                if (dataGirdrow != null)
                {
                    var goods = dataGirdrow.Item as QuoteGoods;
                    if (goods == null)
                    {
                        return;
                    }
                    BuildContextMenu(goods);
                    BuildTradeContextMenu(goods);
                }
            }
        }

        /// <summary>
        /// 行情列表表格交易行的右键菜单点击事件(==></summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TradeRowContextMenuItem_Click(object sender, RoutedEventArgs e)
        {
            var menuItem = sender as MenuItem;
            if (menuItem == null)
            {
                return;
            }
            // Tag holds the command type set when the menu was built, and the cast throws if it
            // holds anything else. Later cases act on the selected item, not on the right-clicked
            // row.
            var clickMenu = (ContextMenuCommandType)menuItem.Tag;
            var goods = QuoteListDataGrid.SelectedItem as QuoteGoods;

            IEnumerable<MyFavorite> favorites = FavoriteManager.GetMyFavorites();
            MyFavorite selfDefine = null;
            if (favorites != null && favorites.Any())
            {
                selfDefine = favorites.FirstOrDefault();
            }
            switch (clickMenu)
            {
                case ContextMenuCommandType.MarketOpen:
                    {
                        // Market and limit open the order window with that order type; no goods is
                        // sent, so the receiver takes the goods selected in the quote list.
                        Messenger.Default.Send(OrderType.Market, MessengerTokens.ShowOpenOrderView);
                        break;
                    }
                case ContextMenuCommandType.LimitOpen:
                    {
                        Messenger.Default.Send(OrderType.Limit, MessengerTokens.ShowOpenOrderView);
                        break;
                    }
                case ContextMenuCommandType.MarketClose:
                    {
                        // Market close and limit close send an empty CloseHoldingSummaries; the
                        // receivers close the focused goods.
                        var closeHodingSummaries = new CloseHoldingSummaries();
                        Messenger.Default.Send(closeHodingSummaries, MessengerTokens.ShowCloseOrderView);
                        break;
                    }
                case ContextMenuCommandType.LimitClose:
                    {
                        Messenger.Default.Send(new CloseHoldingSummaries(), MessengerTokens.CloseLimitCmdMessage);
                        break;
                    }
                // Adding and removing need both a selected goods and a first favorite group. The
                // goods' IsSelected flag is flipped before the service call, and CommodityChanged
                // tells other views.
                case ContextMenuCommandType.AddToMySelected:
                    {
                        if (goods != null && selfDefine != null)
                        {
                            goods.IsSelected = true;
                            _favoriteService.AddToMyFavorite(selfDefine.Id, goods);
                            Messenger.Default.Send(goods, MessengerTokens.CommodityChanged);
                        }
                        break;
                    }
                case ContextMenuCommandType.RemoveFromMySelected:
                    {
                        if (goods != null && selfDefine != null)
                        {
                            goods.IsSelected = false;
                            _favoriteService.RemoveFromMyFavorite(selfDefine.Id, goods);
                            Messenger.Default.Send(goods, MessengerTokens.CommodityChanged);
                        }
                        break;
                    }
            }
        }
       
        /// <summary>
        /// 行情列表表格的右键菜单点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RowContextMenuItem_Click(object sender, RoutedEventArgs e)
        {
            var menuItem = sender as MenuItem;
            if (menuItem == null)
            {
                return;
            }
            var clickMenu = (ContextMenuCommandType)menuItem.Tag;
            var goods = QuoteListDataGrid.SelectedItem as QuoteGoods;

            IEnumerable<MyFavorite> favorites = FavoriteManager.GetMyFavorites();
            MyFavorite selfDefine = null;
            if (favorites != null && favorites.Any())
            {
                selfDefine = favorites.FirstOrDefault();
            }
            // Unlike the trade handler, adding or removing a favorite here leaves goods.IsSelected
            // unchanged. Refrush sends an empty string on RefreshQuotes, and EditDataGridHeader
            // opens the header editor.
            switch (clickMenu)
            {
                case ContextMenuCommandType.AddToMySelected:
                    {
                        if (goods != null && selfDefine != null)
                        {
                            _favoriteService.AddToMyFavorite(selfDefine.Id, goods);
                            Messenger.Default.Send(goods, MessengerTokens.CommodityChanged);
                        }
                        break;
                    }
                case ContextMenuCommandType.RemoveFromMySelected:
                    {
                        if (goods != null && selfDefine != null)
                        {
                            _favoriteService.RemoveFromMyFavorite(selfDefine.Id, goods);
                            Messenger.Default.Send(goods, MessengerTokens.CommodityChanged);
                        }
                        break;
                    }
                case ContextMenuCommandType.Refrush:
                    {
                        //刷新
                        Messenger.Default.Send(string.Empty, MessengerTokens.RefreshQuotes);
                        break;
                    }
                case ContextMenuCommandType.EditDataGridHeader:
                    {
                        ShowEditHeaderDialog();
                        break;
                    }
            }
        }

        /// <summary>
        /// 显示表头编辑窗口
        /// </summary>
        private void ShowEditHeaderDialog()
        {
            // The query keeps only columns that carry a QuoteListHeader. It is lazy and runs again
            // on each enumeration below, so it always reflects the current Columns.
            QuoteListHeaderType quoteListHeaderType = GetQuoteListHeaderType(_currentType);
            IEnumerable<QuoteDataGridTemplateColumn> allColumns =
                QuoteListDataGrid.Columns.OfType<QuoteDataGridTemplateColumn>().Where(m => m != null && m.QuoteListHeader != null);
            // allColumns itself is never null, and All over an empty sequence is true, so this
            // returns when no column carries a header.
            if (allColumns == null || allColumns.All(z => z == null))
            {
                return;
            }
            IEnumerable<QuoteListHeader> quoteListHeaders = allColumns.Select(z => z.QuoteListHeader);
            //创建选择对话框
            var dialog = new EditQuoteListHeaderView(quoteListHeaders, quoteListHeaderType)
                {
                    Owner = Application.Current.MainWindow
                };
            //选择
            bool? result = dialog.ShowDialog();
            if (result.HasValue && result.Value)
            {
                // Changes are applied only on an OK result. The chosen headers come from the
                // dialog's SelectedListBox in their display order; any other source type ends
                // here.
                var collect = dialog.SelectedListBox.ItemsSource as ObservableCollection<QuoteListHeader>;
                if (collect == null)
                {
                    return;
                }
                //隐藏所有的表头
                foreach (QuoteDataGridTemplateColumn column in allColumns)
                {
                    // First every column except code and name is hidden, matching titles against
                    // the resource strings, so code and name always stay visible.
                    if (column.QuoteListHeader.Title.Equals(Zalrilia_Resource.Quote_Code) ||
                        column.QuoteListHeader.Title.Equals(Zalrilia_Resource.Quote_Name))
                    {
                        column.Visibility = Visibility.Visible;
                        column.QuoteListHeader.Visible = true;
                    }
                    else
                    {
                        column.Visibility = Visibility.Collapsed;
                        column.QuoteListHeader.Visible = false;
                    }

                }
                // Each chosen header is matched to a column by title and shown again. It moves to
                // its list position plus 2, leaving slots 0 and 1 for code and name, so the third
                // chosen header (index 2) goes to display index 4. Its width becomes Auto with the
                // chosen width as minimum, and its cell template is rebuilt for the new alignment.
                foreach (QuoteListHeader header in collect)
                {
                    if (header != null && !String.IsNullOrEmpty(header.Title))
                    {
                        QuoteDataGridTemplateColumn column =
                            allColumns.FirstOrDefault(z => z.Header != null && z.Header.ToString() == header.Title);
                        if (column != null)
                        {
                            column.Visibility = Visibility.Visible;
                            column.MinWidth = header.Width;
                            column.Width = new DataGridLength(1, DataGridLengthUnitType.Auto);
                            int displayIndex = collect.IndexOf(header) + 2;
                            int index = QuoteListDataGrid.Columns.IndexOf(column);
                            if (displayIndex != index)
                            {
                                column.DisplayIndex = displayIndex;
                                QuoteListDataGrid.Columns.Move(index, displayIndex);
                            }
                            column.QuoteListHeader.Visible = true;
                            column.QuoteListHeader.TextAlignment = header.TextAlignment;
                            column.QuoteListHeader.Width = header.Width;
                            column.CellTemplate = CreateDataTemplete(header);
                        }
                    }
                }

                //保存当前修改
                UserManager.SaveQuoteListHeaders(quoteListHeaderType, quoteListHeaders.ToList());
            }
        }

        private void UpdateDataGridShowRecords()
        {
        }

        /// <summary>
        /// 左右按键点击方法处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnScrollButtonClicked(EventArgs e)
        {
            // Raises ScrollButtonClicked with a null sender; the e passed is null from the scroll
            // and layout paths and an empty EventArgs from UpdateCommandType.
            if (ScrollButtonClicked != null)
                ScrollButtonClicked(null, e);
        }
        public EventHandler ScrollButtonClicked;
        /// <summary>
        /// Replaced on each right click on a row while a trade account exists; the header menu
        /// beside it is rebuilt whenever the columns are.
        /// </summary>
        private ContextMenu _rowContextMenu;
        private ContextMenu _headerContextMenu;
        private ScrollViewer _datagridScrollViewer;
        private string _additionalInfo;

        /// <summary>
        /// Set once the first non-HisInventory load has run.
        /// </summary>
        private bool _flag;

        private void BtnRight_OnClick(object sender, RoutedEventArgs e)
        {
            if (DataGridScrollViewer == null)
            {
                return;
            }
            // ScrollViewer clamps the offset, so Right at the far end or Left at 0 leaves the view
            // where it is.
            DataGridScrollViewer.ScrollToHorizontalOffset(DataGridScrollViewer.HorizontalOffset + Const_ScrollWidth);
            OnScrollButtonClicked(null);
        }

        private void BtnLeft_OnClick(object sender, RoutedEventArgs e)
        {
            if (DataGridScrollViewer == null)
            {
                return;
            }
            DataGridScrollViewer.ScrollToHorizontalOffset(DataGridScrollViewer.HorizontalOffset - Const_ScrollWidth);
            OnScrollButtonClicked(null);
        }

        private void QuoteListDataGrid_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Left and Right arrows scroll by the same step as the buttons and are marked handled,
            // so the grid does not move its current cell; unlike the buttons they do not raise
            // ScrollButtonClicked directly. Other keys are left to the grid.
            if (e.Key == Key.Left)
            {
                if (DataGridScrollViewer == null)
                {
                    return;
                }
                DataGridScrollViewer.ScrollToHorizontalOffset(DataGridScrollViewer.HorizontalOffset - Const_ScrollWidth);
                e.Handled = true;
            }
            else if (e.Key == Key.Right)
            {
                if (DataGridScrollViewer == null)
                {
                    return;
                }
                DataGridScrollViewer.ScrollToHorizontalOffset(DataGridScrollViewer.HorizontalOffset + Const_ScrollWidth);
                e.Handled = true;
            }
        }
    }
}
