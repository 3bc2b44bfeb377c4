/*
 * Hosts a quote list window that docks one of four grids, chosen by the menu command type: an
 * investment query view, a sale goods view, a transfer contract view, or the default quote data
 * grid. A bottom row of category buttons is built from the system service's quote category menus.
 * Clicking a button writes market ids into the shared UserManager state, then broadcasts messenger
 * messages that open windows, sync the trade tree menu and trigger queries, and finally re-marks
 * the checked button. A window-level scroll bar mirrors the active grid's vertical scroll bar:
 * grids raise ScrollButtonClicked, InitializeScroll copies the range and value, and a ValueChanged
 * handler pushes the bar's value back into the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.FinancingAndInvestment.Views;
using Zalrilia.ClientTerminal.Infrastructure.Interfaces;
using Zalrilia.ClientTerminal.Infrastructure.MessengerArgs;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Infrastructure.Windows;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.Sale.Views;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.PC.Common.Helpers;
using Zalrilia.WPF.Controls.Button;
using Zalrilia.WPF.Controls.Extensions;

namespace Zalrilia.ClientTerminal.Quote.Views
{
    /// <summary>
    /// 行情列表窗体
    /// </summary>
    public partial class QuoteListView : ContentWindow
    {
        /// <summary>
        /// Market or menu type currently shown. It decides which child grid InitializeScroll reads
        /// and which ValueChanged handler it attaches, and it is replaced by UpdateMenuComandType
        /// and Refresh(WindowItem).
        /// </summary>
        private MenuCommandType _menuCommandType;
        /// <summary>
        /// Created for every window, but docked only when no query view is chosen.
        /// SelectedQuoteGoods, FirstQuoteGoods, GetSubscribeGoods and RefreshDataGrid always read
        /// this grid.
        /// </summary>
        private QuoteDataGrid _quoteDataGrid;
        /// <summary>
        /// At most one of these three query views is created, matching the constructor's type
        /// argument; the other two stay null.
        /// </summary>
        private QueryInvestmentView _queryInvestmentView;
        private QuerySaleGoodsView _querySaleGoodsView;
        private QueryTransferContractView _queryTransferContractView;
        /// <summary>
        /// Extra quote parameters that are passed to UpdateCommandType together with the command
        /// type whenever the default grid is refreshed.
        /// </summary>
        private string _additionalInfo;
        /// <summary>
        /// The type argument picks which view is docked, while the stored command type comes from
        /// windowItem.MenuCommandType.
        /// </summary>
        public QuoteListView(WindowItemWithCommandType windowItem, MenuCommandType type)
            : base(windowItem)
        {
            InitializeComponent();

            _menuCommandType = windowItem.MenuCommandType;
            _additionalInfo = windowItem.AdditionalInfo;

            // Buttons are built before the ResetNumberSuccess registration, so the panel is filled
            // as soon as the window is created.
            BuildCategoryMenuButtons();

            // The handler runs on whatever thread sent the message, so the rebuild is queued on
            // the UI dispatcher. After rebuilding, it broadcasts an empty string on
            // QuoteListViewOperation.
            Messenger.Default.Register<string>(this, MessengerTokens.ResetNumberSuccess,
                                               s => Dispatcher.BeginInvoke(new Action(() =>
                                                   {
                                                       BuildCategoryMenuButtons();
                                                       Messenger.Default.Send(string.Empty,
                                                                              MessengerTokens.QuoteListViewOperation);
                                                   }), null));
            // Built before the branch below so that it exists even when a query view replaces it
            // in the panel.
            _quoteDataGrid = new QuoteDataGrid(WindowItem.WindowKey, _menuCommandType, windowItem.AdditionalInfo);
            if (type == MenuCommandType.GoodsTreasureMarket )
            {
                _queryInvestmentView = new QueryInvestmentView();
                DataGridDockPanel.Children.Add(_queryInvestmentView);
                // Each query view reports scroll changes through the same InitializeScroll entry
                // point as the default grid.
                _queryInvestmentView.ScrollButtonClicked += InitializeScroll;
            }
            else
                if (type == MenuCommandType.SaleMarket
                    )
                {
                    _querySaleGoodsView = new QuerySaleGoodsView();
                    DataGridDockPanel.Children.Add(_querySaleGoodsView);
                    _querySaleGoodsView.ScrollButtonClicked += InitializeScroll;
                }
                else if (type == MenuCommandType.TransferMarket)
                {
                    _queryTransferContractView = new QueryTransferContractView();
                    DataGridDockPanel.Children.Add(_queryTransferContractView);
                    _queryTransferContractView.ScrollButtonClicked += InitializeScroll;
                }
                else
            {
                DataGridDockPanel.Children.Add(_quoteDataGrid);
            }
            // Lets other parts of the client change which category button appears checked, using
            // the same matching rules as a local click.
            Messenger.Default.Register<SysMenuItem>(this, MessengerTokens.UpdateQuoteCategoryMenuButtonStatus,
                                                    UpdateCategoryMenuButtonStatus);
            Unloaded += QuoteListView_Unloaded;
            // Subscribed in every mode, even when this grid is not docked.
            _quoteDataGrid.ScrollButtonClicked += InitializeScroll;
            var item = new WindowItemWithCommandType(Infrastructure.Enums.WindowType.QuoteListView, windowItem.Title,
                                                     windowItem.MenuCommandType, windowItem.AdditionalInfo);
            // The title update is sent from a started task, so the title receivers do not run
            // inside the constructor call.
            Task.Factory.TryStartNew(() => Messenger.Default.Send<WindowItem>(item, MessengerTokens.UpdateWindowTitle));
        }
        /// <summary>
        /// Copies the active grid's vertical scroll range into DataGridScrollBar. The bar is hidden
        /// when the grid has nothing to scroll, and the call returns early when the bar already
        /// matches. A non-null e resets the bar to 0, while a null e keeps the grid's current
        /// value.
        /// </summary>
        private void InitializeScroll(object sender, EventArgs e)
        {
            // This placeholder is replaced in every branch below; the grid is chosen by the stored
            // command type.
            ScrollBar scrollBar = new ScrollBar();
            if (_menuCommandType == MenuCommandType.GoodsTreasureMarket)
                scrollBar = _queryInvestmentView.CurrentDataGrid.GetScrollbar(
                          DataGridScrollExtensions.ScrollMode.Vertical);
            else if (_menuCommandType == MenuCommandType.TransferMarket)
                scrollBar = _queryTransferContractView.CurrentDataGrid.GetScrollbar(
                 DataGridScrollExtensions.ScrollMode.Vertical);
            else if (_menuCommandType == MenuCommandType.SaleMarket)
                scrollBar = _querySaleGoodsView.CurrentDataGrid.GetScrollbar(
                 DataGridScrollExtensions.ScrollMode.Vertical);
            else
                scrollBar = _quoteDataGrid.QuoteListDataGrid.GetScrollbar(
                          DataGridScrollExtensions.ScrollMode.Vertical);
            // The grid may not have a vertical scroll bar yet, for example before its template is
            // applied.
            if (scrollBar == null)
            {
                return;
            }
            // A Maximum of 0 means all rows fit in view, so the external bar is collapsed.
            if (scrollBar.Maximum <= 0)
            {
                DataGridScrollBar.Visibility = Visibility.Collapsed;
            }
            else
            {
                DataGridScrollBar.Visibility = Visibility.Visible;
            }
            // Nothing is left to sync when the grid has no scrollable range.
            if (scrollBar == null || !(scrollBar.Maximum > 0))
            {
                return;
            }
            double max = scrollBar.Maximum;
            // If both the range and the position already match, nothing is reassigned and the
            // user's position is kept.
            if (max.Equals(DataGridScrollBar.Maximum) && scrollBar.Value.Equals(DataGridScrollBar.Value))
            {
                return;
            }
            // The handler is detached before Maximum and Value are set, so these programmatic
            // changes do not scroll the grid back. Removing it and then adding it again also
            // leaves exactly one subscription after each call.
            if (_menuCommandType == MenuCommandType.GoodsTreasureMarket)
                DataGridScrollBar.ValueChanged -= DataGridScrollBar_ValueChangedInvertment;
            else if (_menuCommandType == MenuCommandType.TransferMarket)
                DataGridScrollBar.ValueChanged -= DataGridScrollBar_ValueChangedTransfer;
            else if (_menuCommandType == MenuCommandType.SaleMarket)
                DataGridScrollBar.ValueChanged -= DataGridScrollBar_ValueChangedSale;
            else
                DataGridScrollBar.ValueChanged -= DataGridScrollBar_ValueChanged;
            DataGridScrollBar.Maximum = scrollBar.Maximum;
            // Each arrow click moves the bar by 20 units.
            DataGridScrollBar.SmallChange = 20;
            // The thumb is sized to 90% of the grid's viewport. For example, a grid viewport of 10
            // gives a ViewportSize of 9.
            DataGridScrollBar.ViewportSize = scrollBar.ViewportSize * 0.9;
            // When e is non-null, for example from a scroll button click event, the bar resets to
            // the top. When e is null, the bar takes the grid's current offset, so a grid at 35
            // sets the bar to 35.
            DataGridScrollBar.Value = e != null ? 0 : scrollBar.Value;
            if (_menuCommandType == MenuCommandType.GoodsTreasureMarket)
                DataGridScrollBar.ValueChanged += DataGridScrollBar_ValueChangedInvertment;
            else if (_menuCommandType == MenuCommandType.TransferMarket)
                DataGridScrollBar.ValueChanged += DataGridScrollBar_ValueChangedTransfer;
            else if (_menuCommandType == MenuCommandType.SaleMarket)
                DataGridScrollBar.ValueChanged += DataGridScrollBar_ValueChangedSale;
            else
                DataGridScrollBar.ValueChanged += DataGridScrollBar_ValueChanged;
        }

        /// <summary>
        /// Scrolls the sale goods grid to the bar's new value. Only the handler matching the
        /// command type is attached at any time.
        /// </summary>
        private void DataGridScrollBar_ValueChangedSale(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this._querySaleGoodsView.CurrentDataGrid.Scroll(DataGridScrollExtensions.ScrollMode.Vertical, e.NewValue);
        }

        /// <summary>
        /// Default-mode handler: moves the quote data grid to the bar's new position.
        /// </summary>
        private void DataGridScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this._quoteDataGrid.QuoteListDataGrid.Scroll(DataGridScrollExtensions.ScrollMode.Vertical, e.NewValue);
        }

        private void DataGridScrollBar_ValueChangedInvertment(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this._queryInvestmentView.CurrentDataGrid.Scroll(DataGridScrollExtensions.ScrollMode.Vertical, e.NewValue);
        }
        private void DataGridScrollBar_ValueChangedTransfer(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this._queryTransferContractView.CurrentDataGrid.Scroll(DataGridScrollExtensions.ScrollMode.Vertical, e.NewValue);
        }

        /// <summary>
        /// Detaches the default-grid scroll wiring. Messenger.Default.Unregister(this) drops every
        /// messenger registration this window made in the constructor.
        /// </summary>
        private void QuoteListView_Unloaded(object sender, RoutedEventArgs e)
        {
            DataGridScrollBar.ValueChanged -= DataGridScrollBar_ValueChanged;
            _quoteDataGrid.ScrollButtonClicked -= InitializeScroll;
            Messenger.Default.Unregister(this);
        }

        /// <summary>
        /// Tells the hosting shell to show the quotation toolbar for this window.
        /// </summary>
        public override ToolbarButtonType ToolbarType
        {
            get { return ToolbarButtonType.Quotation; }
        }

        /// <summary>
        /// Read from the default quote grid only; returns null when no row is selected or the row
        /// is not a QuoteGoods.
        /// </summary>
        public QuoteGoods SelectedQuoteGoods
        {
            get { return _quoteDataGrid.QuoteListDataGrid.SelectedItem as QuoteGoods; }
        }

        /// <summary>
        /// Returns null when the default grid has no rows; otherwise returns the first row cast to
        /// QuoteGoods.
        /// </summary>
        public QuoteGoods FirstQuoteGoods
        {
            get
            {
                if (_quoteDataGrid.QuoteListDataGrid.Items.Count == 0)
                {
                    return null;
                }

                return _quoteDataGrid.QuoteListDataGrid.Items[0] as QuoteGoods;
            }
        }

        /// <summary>
        /// 获取当前窗体订阅行情对象
        /// </summary>
        /// <returns></returns>
        public IEnumerable<QuoteGoods> GetSubscribeGoods()
        {
            // Returns null instead of an empty sequence when the grid or its view model is
            // missing, so callers must check for null.
            if (null == _quoteDataGrid)
            {
                return null;
            }

            var dataGridViewModel = _quoteDataGrid.DataContext as ViewModels.QuoteDataGridViewModel;
            if (null == dataGridViewModel)
            {
                return null;
            }
            return dataGridViewModel.GetUpdatedGoods();
        }

        /// <summary>
        /// 刷新行情列表数据
        /// </summary>
        public void RefreshDataGrid()
        {
            // Pushes the stored command type and parameters back into the default grid, which
            // reloads it.
            _quoteDataGrid.UpdateCommandType(_menuCommandType, _additionalInfo);
        }

        /// <summary>
        /// 更新行情列表数据
        /// </summary>
        public void UpdateMenuComandType(string title, MenuCommandType newType, string additionalInfo)
        {
            // The fields are updated before the grid so that later RefreshDataGrid calls use the
            // new values.
            _menuCommandType = newType;
            _additionalInfo = additionalInfo;
            _quoteDataGrid.UpdateCommandType(_menuCommandType, _additionalInfo);
            // A temporary SysMenuItem is built only so the button matcher can compare the command
            // type and parameters.
            UpdateCategoryMenuButtonStatus(new SysMenuItem(title, newType) { QuoteParameters = additionalInfo });
            var item = new WindowItemWithCommandType(Infrastructure.Enums.WindowType.QuoteListView, title,
                                                     newType, additionalInfo);
            Task.Factory.TryStartNew(() => Messenger.Default.Send<WindowItem>(item, MessengerTokens.UpdateWindowTitle));
        }

        /// <summary>
        /// 刷新整个数据
        /// </summary>
        public override void Refresh()
        {
            RefreshDataGrid();
        }

        /// <summary>
        /// 刷新浮动窗体的数据
        /// </summary>
        /// <param name="item"></param>
        public override void Refresh(WindowItem item)
        {
            // The base refresh always runs; the rest applies only to items that carry a command
            // type.
            base.Refresh(item);

            var floatItem = item as WindowItemWithCommandType;
            if (null == floatItem)
            {
                return;
            }

            // The window item is replaced so that later title and key lookups see the new item.
            WindowItem = floatItem;

            _menuCommandType = floatItem.MenuCommandType;
            _additionalInfo = floatItem.AdditionalInfo;

            RefreshDataGrid();
            // Buttons are rebuilt after the data refresh because the category menus may have
            // changed.
            BuildCategoryMenuButtons();
        }

        /// <summary>
        /// 创建顶部的菜单按钮
        /// </summary>
        private void BuildCategoryMenuButtons()
        {
            // The panel is cleared first, so repeated calls from ResetNumberSuccess or Refresh do
            // not stack duplicate buttons. If the service returns no menus, the panel is left
            // empty.
            BottomStackPanel.Children.Clear();

            // The system service is resolved from the IoC container on each call rather than
            // cached.
            var systemService = SimpleIoc.Default.GetInstance<ISystemService>();
            var items = systemService.GetQuoteCategoryMenus();
            if (items == null || !items.Any())
            {
                return;
            }

            //创建顶部菜单栏按钮
            var leftButtonStyle = ResourceHelper.GetFromeResource<Style>("LeftToggleButtonStyel");
            var menuContextStyle = ResourceHelper.GetFromeResource<Style>("SimpleContextMenu");
            var menuItemStyle = ResourceHelper.GetFromeResource<Style>("CommonMenuItem");
            var leftButtonStyleFinancing = ResourceHelper.GetFromeResource<Style>("LeftToggleButtonStyelFinacing");
            var menuButtonTemplate = ResourceHelper.GetFromeResource<ControlTemplate>("MenuToggleButtonTemplate");

            ToggleButtonMenuControl menuButton;
            ToggleButton button;

            foreach (var item in items)
            {
                // Items with children become a menu control whose choices sit in a context menu.
                // Leaf items become plain toggle buttons that open their market directly.
                if (item.Children != null && item.Children.Any())
                {
                    menuButton = new ToggleButtonMenuControl
                    {
                        Text = item.Title,
                        Tag = item,
                        MinWidth = 50,
                        ToggleButtonTemplate = menuButtonTemplate
                    };
                    // Child entries are attached as a context menu; their clicks go to
                    // MenuItem_Click.
                    SetContextMenu(menuButton, item, menuContextStyle, menuItemStyle);
                    BottomStackPanel.Children.Add(menuButton);
                }
                else
                {
                    button = new ToggleButton
                    {
                        Content = item.Title,
                        Tag = item,
                        MinWidth = 50
                    };

                    // The tooltip is picked in this order: goods treasure market, sale market,
                    // auction market type, otherwise OTC. Every branch applies the same left
                    // toggle style.
                    if (item.SysCommandType == MenuCommandType.GoodsTreasureMarket)
                    {
                        button.ToolTip = Zalrilia_Resource.QuoteListView_Cs_GoodsTreasureMarket;
                        button.Style = leftButtonStyle;
                    }
                    else if (item.SysCommandType == MenuCommandType.SaleMarket)
                    {
                        button.ToolTip = Zalrilia_Resource.QuoteListView_Cs_SaleMarket;
                        button.Style = leftButtonStyle;
                    }
                    else if (item.MarkeTypeEnum == MarketType.Auction)
                    {
                        button.ToolTip = Zalrilia_Resource.QuoteListView_Cs_AuctionMarket;
                        button.Style = leftButtonStyle;
                    }
                    else
                    {
                        //原来（金融商品市场）
                        button.ToolTip = Zalrilia_Resource.QuoteListView_Cs_OTCMarket;
                        button.Style = leftButtonStyle;
                    }

                    // Only leaf buttons get this handler; parent menu controls act through their
                    // context menu items.
                    button.Click += QuoteCategoryMenuButton_Click;
                    BottomStackPanel.Children.Add(button);
                }
            }
        }

        /// <summary>
        /// 设置ContextMenu
        /// </summary>
        /// <param name="button">菜单按钮</param>
        /// <param name="item">菜单</param>
        /// <param name="menuContextStyle">菜单资源</param>
        /// <param name="menuItemStyle">菜单子项资源</param>
        private void SetContextMenu(ToggleButtonMenuControl button, SysMenuItem item, Style menuContextStyle,
                                    Style menuItemStyle)
        {
            // Returns without a menu when the button or item is missing or the item has no
            // children.
            if (null == button || null == item || item.Children == null || !item.Children.Any())
            {
                return;
            }

            // The menu opens above its button, matching the button row's place at the bottom of
            // the window.
            var menu = new ContextMenu
            {
                Style = menuContextStyle,
                PlacementTarget = button,
                Placement = System.Windows.Controls.Primitives.PlacementMode.Top
            };

            MenuItem menuItem;

            foreach (var menu1 in item.Children)
            {
                // Each entry keeps its SysMenuItem in Tag, and MenuItem_Click reads it back from
                // there.
                menuItem = new MenuItem
                {
                    Header = menu1.Title,
                    Tag = menu1,
                    Margin = new Thickness(3),
                    Style = menuItemStyle
                };
                menuItem.Click += MenuItem_Click;

                menu.Items.Add(menuItem);
            }

            button.ContextMenu = menu;
        }

        /// <summary>
        /// 当行情左边菜单栏点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <status>公认代码</status>
        private void QuoteCategoryMenuButton_Click(object sender, RoutedEventArgs e)
        {
            var tbtn = sender as ToggleButton;
            if (null == tbtn)
            {
                return;
            }

            var sysItem = tbtn.Tag as SysMenuItem;

            if (null == sysItem)
            {
                return;
            }

            // The default message uses the item's own type, title and parameters; the branches
            // below may replace it.
            var messengerArg = new OpenWindowArg(sysItem.Title, sysItem.SysCommandType, sysItem.QuoteParameters);
            int intValue = 0;
            // A branch runs only when QuoteParameters parses as an integer, and that integer
            // becomes a market id in UserManager. For example, "3" on a goods treasure item sets
            // CurrentMarketId to 3. Text that does not parse changes no market state.
            if (int.TryParse(sysItem.QuoteParameters, out intValue) && sysItem.SysCommandType == MenuCommandType.GoodsTreasureMarket)//切换市场类型
            {
                UserManager.CurrentMarketId = intValue;
                //切换投资市场或服务市场
                Messenger.Default.Send(Infrastructure.Enums.WindowType.QueryFinacing, MessengerTokens.ChangeToken);
                // If the user is already in the transfer market, the window opens as a transfer
                // market with the same title and parameters.
                if (UserManager.UserManagerCurrentMarketType == MenuCommandType.TransferMarket)
                {
                    messengerArg = new OpenWindowArg(sysItem.Title, MenuCommandType.TransferMarket,
                                                     sysItem.QuoteParameters);
                }
            }
            else if (int.TryParse(sysItem.QuoteParameters,out intValue) && sysItem.SysCommandType == MenuCommandType.SaleMarket)//切换市场类型
            {
                // The sale market id is stored and the sale query window is told to switch; then
                // the current market type is set.
                UserManager.SaleMarkId = intValue;
                Messenger.Default.Send(Infrastructure.Enums.WindowType.QuerySale, MessengerTokens.ChangeToken);
                UserManager.UserManagerCurrentMarketType = MenuCommandType.SaleMarket;
            }
            else if (int.TryParse(sysItem.QuoteParameters, out intValue) && sysItem.SysCommandType == MenuCommandType.TransferSystem)//切换市场类型
            {
                // Transfer system and trader demarcate entries share OTCMarketId and notify the
                // quote list window; they differ only in the market type they record.
                UserManager.OTCMarketId = intValue;
                Messenger.Default.Send(Infrastructure.Enums.WindowType.QuoteListView, MessengerTokens.ChangeToken);
                UserManager.UserManagerCurrentMarketType = MenuCommandType.TransferSystem;
            }
            else if (int.TryParse(sysItem.QuoteParameters, out intValue) && sysItem.SysCommandType == MenuCommandType.TraderDemarcate)//切换市场类型
            {
                UserManager.OTCMarketId = intValue;
                Messenger.Default.Send(Infrastructure.Enums.WindowType.QuoteListView, MessengerTokens.ChangeToken);
                UserManager.UserManagerCurrentMarketType = MenuCommandType.TraderDemarcate;
            } 
            // The window is opened before the trade tree menu sync and the query triggers below.
            Messenger.Default.Send(messengerArg, MessengerTokens.OpenWindow);
            // Transfer and goods treasure entries click the trade tree menu only when the current
            // market type differs from the target type. Transfer system, trader demarcate and sale
            // entries always select the investment market node.
            if (messengerArg.Type == MenuCommandType.TransferMarket && UserManager.UserManagerCurrentMarketType != messengerArg.Type)
            {
                Messenger.Default.Send(TradeTreeMenu.TransferMarket, MessengerTokens.ClickTradeMenuItem);
            }
            else if (messengerArg.Type == MenuCommandType.GoodsTreasureMarket && UserManager.UserManagerCurrentMarketType != messengerArg.Type)
            {
                Messenger.Default.Send(TradeTreeMenu.GoodsTreasureMarket, MessengerTokens.ClickTradeMenuItem);
            }
            else if (messengerArg.Type == MenuCommandType.TransferSystem)
            {
                Messenger.Default.Send(TradeTreeMenu.InvestmentMarket, MessengerTokens.ClickTradeMenuItem);
            }
            else if (messengerArg.Type == MenuCommandType.TraderDemarcate)
            {
                Messenger.Default.Send(TradeTreeMenu.InvestmentMarket, MessengerTokens.ClickTradeMenuItem);
            }
            else if (messengerArg.Type == MenuCommandType.SaleMarket)
            {
                Messenger.Default.Send(TradeTreeMenu.InvestmentMarket, MessengerTokens.ClickTradeMenuItem);
            }
            // A fresh query is requested for the transfer and investment markets after their
            // window is opened.
            if (messengerArg.Type == MenuCommandType.TransferMarket)
            {
                Messenger.Default.Send(true, MessengerTokens.QueryTransferContract);
            }else if (messengerArg.Type == MenuCommandType.GoodsTreasureMarket)
            {
                Messenger.Default.Send(true, MessengerTokens.QueryInvestmentMarket);
            }
            // Check marks are refreshed last, after all market state has been updated.
            UpdateCategoryMenuButtonStatus(sysItem);
        }

        /// <summary>
        /// 点击每个菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Handles a context menu entry; it ignores senders that are not a MenuItem or that
            // have no SysMenuItem tag.
            var key = sender as MenuItem;
            if (null == key)
            {
                return;
            }

            var sysItem = key.Tag as SysMenuItem;
            if (null == sysItem)
            {
                return;
            }

            // The title joins parent and child with a hyphen, so parent "A" and child "B" give
            // "A-B"; a blank parent gives just "B".
            string windowTitle = string.IsNullOrWhiteSpace(sysItem.ParentTitle) ? sysItem.Title : sysItem.ParentTitle + "-" + sysItem.Title;
            // CreateNew is false, so this message is marked as not asking for a new window.
            var messengerArg = new OpenWindowArg(windowTitle, sysItem.SysCommandType, sysItem.QuoteParameters) { CreateNew = false };

            //部分行情右上角标题要跟随设置
            var windowItem = new WindowItemWithCommandType(Infrastructure.Enums.WindowType.QuoteListView, windowTitle,
                                                                  sysItem.SysCommandType, sysItem.QuoteParameters);
            // The title update is sent from a task, as in the constructor, before the open message
            // is sent.
            Task.Factory.TryStartNew(() => Messenger.Default.Send<WindowItem>(windowItem, MessengerTokens.UpdateWindowTitle));

            Messenger.Default.Send(messengerArg, MessengerTokens.OpenWindow);

            UpdateCategoryMenuButtonStatus(sysItem);
        }

        /// <summary>
        /// 更新菜单选中状态
        /// </summary>
        /// <param name="item">选中的菜单对象</param>
        private void UpdateCategoryMenuButtonStatus(SysMenuItem item)
        {
            // The work is queued on the dispatcher, so it is safe to call from messenger threads.
            // Check states update after this method returns, not during it.
            if (null == item)
            {
                return;
            }

            Dispatcher.BeginInvoke((Action)(() =>
                {
                    if (BottomStackPanel.Children == null || BottomStackPanel.Children.Count == 0)
                    {
                        return;
                    }

                    foreach (var msgboxView in BottomStackPanel.Children)
                    {
                        // A menu control is unchecked first and then checked if any child matches
                        // both the command type and the parameters exactly.
                        var menu = msgboxView as ToggleButtonMenuControl;
                        if (null != menu)
                        {
                            var menuItem = menu.Tag as SysMenuItem;
                            menu.IsChecked = false;

                            if (menuItem == null || menuItem.Children == null || !menuItem.Children.Any())
                            {
                                continue;
                            }

                            foreach (var children in menuItem.Children)//子菜单中选中的菜单设置状态
                            {
                                // The parameters are compared with string ==, which compares
                                // values; two null parameters count as equal.
                                if (null != children && children.SysCommandType == item.SysCommandType && children.QuoteParameters == item.QuoteParameters)
                                {
                                    menu.IsChecked = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            var button = msgboxView as ToggleButton;
                            if (null != button)
                            {
                                var sysItem = button.Tag as SysMenuItem;
                                if (null != sysItem)
                                {
                                    // For a leaf button, the parameters must match, and the
                                    // command type must either match or fall under the exception
                                    // below.
                                    if (sysItem.QuoteParameters == item.QuoteParameters)
                                    {
                                        //交易市场的子菜单有投资市场（原金融商品市场）、合同转让市场,如果菜单等级是合同转让（最低表示），则交易市场为合同转让市场
                                        if (sysItem.SysCommandType == item.SysCommandType)
                                        {
                                            button.IsChecked = true;
                                        }
                                        else if (sysItem.SysCommandType == MenuCommandType.GoodsTreasureMarket && item.SysCommandType == MenuCommandType.TransferMarket)
                                        {
                                            // A goods treasure button also stays checked when a
                                            // transfer market item with the same parameters is
                                            // selected.
                                            button.IsChecked = true;
                                        }
                                        else
                                        {
                                            button.IsChecked = false;
                                        }

                                    }
                                    else
                                    {
                                        // Buttons with different parameters are cleared, so at
                                        // most the matching leaf buttons remain checked.
                                        button.IsChecked = false;
                                    }
                                }

                            }

                        }
                    }

                }));
        }
    }
}
