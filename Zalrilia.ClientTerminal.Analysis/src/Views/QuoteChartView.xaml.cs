/*
 * Shows a quote chart window for one goods item: it wires the chart's history-load callback to a
 * quote proxy, turns the returned history into chart points, and switches on live quote updates
 * once intraday history arrives. History comes back two ways: directly from
 * OnLoadHistoryCycleDataByCycleType, which the chart calls, and later through the proxy's
 * ResponseHistoryCycle event, whose result is pushed onto the chart on the dispatcher thread. A
 * right-click menu is rebuilt on a background task whenever favorites, goods or the overlay
 * change, and its clicks drive indicators, overlays, drawing tools, favorites, export and the
 * price card. The price card is a separate control placed into RootGrid by column. The fields
 * _currentGoods, _currentCycleType and _comparaisonGoods are the shared state read by menu
 * building, data loading and live updates.
 */
using ElroVan.Finance;
using GalaSoft.MvvmLight.Messaging;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.Data.Models;
using ZalriLia.Chart.WPF;
using ZalriLia.Chart.WPF.Helpers;
using Zalrilia.ClientTerminal.Analysis.Utilities;
using Zalrilia.ClientTerminal.Analysis.Views.PriceCard;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Infrastructure.Interfaces;
using Zalrilia.ClientTerminal.Infrastructure.Users;
using Zalrilia.ClientTerminal.Infrastructure.Windows;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.PC.Common.Helpers;
using Zalrilia.Quote;
using Zalrilia.Quote.HistoryClient;
using Zalrilia.Quote.SqliteDal;
using Zalrilia.WPF.Controls.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Zalrilia.ClientTerminal.Analysis.Views
{
    /// <summary>
    /// QuoteChartView.xaml 的交互逻辑
    /// </summary>
    public partial class QuoteChartView : ContentWindow
    {
        #region Fields
        /// <summary>
        /// Resolved from the MvvmLight container in the constructor; the menu builder uses it to
        /// decide whether the current goods already sits in a favorites group.
        /// </summary>
        private IFavoriteService _favoriteService;
        private ISystemService _systemService;
        /// <summary>
        /// Goods overlaid on the chart for comparison, or null when there is none; BuildContextMenu
        /// passes its null-ness to the system service so the menu offers either "compare" or
        /// "cancel comparison".
        /// </summary>
        private QuoteGoods _comparaisonGoods;
        /// <summary>
        /// The latest menu built by BuildContextMenu; it is attached to the chart only at
        /// right-click time, so a rebuilt menu replaces the old one on the next click.
        /// </summary>
        private ContextMenu _contextMenu;
        private QuoteGoods _currentGoods;
        /// <summary>
        /// Updated by UpdateGoods and by every history request from the chart, so it follows
        /// whatever cycle the chart last loaded.
        /// </summary>
        private CycleType _currentCycleType;
        /// <summary>
        /// Null when the linker does not return a QuoteComponentProxy; history loading then shows a
        /// "cannot connect" message instead of querying.
        /// </summary>
        private QuoteComponentProxy _quoteComponentProxy;

        #endregion

        #region PriceCard
        /// <summary>
        /// -1 means "not placed yet"; 1 puts the card in grid column 0 and 2 puts it in grid column
        /// 2 (see SetPriceCard).
        /// </summary>
        private int _priceCardPosition = -1;
        /// <summary>
        /// 价格牌位置
        /// </summary>
        public int PriceCardPosition
        {
            get { return _priceCardPosition; }
            set
            {
                // Setting the same position again does nothing, so no extra dispatcher work is
                // queued.
                if (_priceCardPosition.Equals(value))
                    return;

                // 报价牌为空时不更改位置
                if (_priceCardPosition != 0 && PriceCard == null)
                    return;

                // The field is stored before placing the card, so the PriceCard setter, which
                // reads PriceCardPosition, sees the new position.
                _priceCardPosition = value;
                // Example: in the constructor the card is assigned while the position is still -1,
                // so the PriceCard setter does not place it; setting the position to 2 then
                // reaches this line and moves the card into column 2.
                SetPriceCard(PriceCard, value);
            }
        }

        private Views.PriceCard.PriceCard _priceCard;
        /// <summary>
        /// 价格牌
        /// </summary>
        public Views.PriceCard.PriceCard PriceCard
        {
            get
            {
                return _priceCard;
            }
            set
            {
                // The replaced card (change goods, refresh) leaves the grid.
                if (_priceCard != null)
                    this.RootGrid.Children.Remove(_priceCard);
                // A null value is stored as is; only positions 0 to 2 lead to SetPriceCard, so
                // with the initial -1 the card is stored but not added to the grid.
                _priceCard = value;
                if (PriceCardPosition >= 0 && PriceCardPosition <= 2)
                {
                    SetPriceCard(value, PriceCardPosition);
                }
            }
        }
        #endregion

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="T:QuoteChartView" /> class.
        /// </summary>
        /// <param name="item">The item.</param>
        public QuoteChartView(ChartWindowItem item)
            : base(item)
        {
            // InitializeComponent must run first because every later step uses named elements such
            // as QuoteChart and RootGrid.
            InitializeComponent();

            // Without goods the window stays empty: no services, event handlers, view model or
            // price card are set up, and the Unloaded handler is not attached either.
            if (item == null || item.Goods == null)
                return;

            _currentGoods = item.Goods;
            _currentCycleType = item.CycleType;

            _favoriteService = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<IFavoriteService>();
            _systemService = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<ISystemService>();
            // The cast gives null for any other proxy type, which is the case
            // OnLoadHistoryCycleDataByCycleType reports as a connection problem.
            _quoteComponentProxy = LinkerHelper.GetQuoteComponentProxy() as QuoteComponentProxy;
            if (_quoteComponentProxy != null)
            {
                // Detached again in QuoteChartView_Unloaded, so the proxy's event does not keep
                // referring to this view after it is unloaded.
                _quoteComponentProxy.ResponseHistoryCycle += HistoryClient_ResponseHistoryCycle;
            }


            // The chart calls this handler whenever it needs history for a symbol and cycle; the
            // returned list feeds the main data directly.
            QuoteChart.LoadHistoryCycleDataByCycleType += OnLoadHistoryCycleDataByCycleType;

            // The view model gets the starting goods and cycle; the ViewModel property below reads
            // it back through DataContext.
            DataContext = new ViewModels.QuoteChartViewModel(item.Goods, item.CycleType);

            //  价格牌（右侧）
            PriceCard = PriceCardHelper.GetPriceCard(item.Goods);
            // Placing the card here, after it was assigned above, is what adds it to the grid in
            // column 2.
            PriceCardPosition = 2;

            //  右键显示菜单
            QuoteChart.MouseRightButtonDown += (s, e) =>
            {
                // The menu is attached only on right-button down and detached again in its Opened
                // handler, so each right-click shows the most recently built menu.
                this.QuoteChart.ContextMenu = _contextMenu;
            };

            Task.Factory.TryStartNew(() =>
            {
                // Sent from a background task so that recording the window in the back list does
                // not hold up construction.
                Messenger.Default.Send<WindowItem>(item, MessengerTokens.AddToBackList);
            });

            //  构造右键菜单
            BuildContextMenu();

            // Cleanup of messenger registrations, the price card, the view model and the proxy
            // subscription happens in this handler.
            Unloaded += QuoteChartView_Unloaded;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets the type of the toolbar button.
        /// </summary>
        /// <value>
        /// The type of the toolbar button.
        /// </value>
        public override ToolbarButtonType ToolbarType
        {
            get
            {
                // Fixed value that tells the host toolbar this window is an analysis chart.
                return ToolbarButtonType.AnalysisChart;
            }
        }

        public ViewModels.QuoteChartViewModel ViewModel
        {
            get
            {
                // Null when DataContext holds anything else, which is why methods below check
                // ViewModel before use.
                return DataContext as ViewModels.QuoteChartViewModel;
            }
        }


        /// <summary>
        /// 当前报价
        /// </summary>
        /// <value>
        /// The current goods.
        /// </value>
        public QuoteGoods CurrentGoods
        {
            get { return _currentGoods; }
        }

        /// <summary>
        /// 当前周期类型
        /// </summary>
        /// <value>
        /// The type of the cycle.
        /// </value>
        public CycleType CurrentCycleType
        {
            get { return _currentCycleType; }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Rebuilds the view for the current goods: a fresh price card replaces the old one, the
        /// chart's cycle type is assigned back to itself, and the menu is rebuilt.
        /// </summary>
        public override void Refresh()
        {
            var pricecard = PriceCardHelper.GetPriceCard(CurrentGoods);
            if (this.PriceCard != null)
            {
                // The old card is disposed here; the PriceCard setter then removes it from the
                // grid and places the new one at the stored position.
                this.PriceCard.Dispose();
            }
            this.PriceCard = pricecard;
            var type = this.QuoteChart.CycleType;
            this.QuoteChart.CycleType = type;
            BuildContextMenu();
        }

        /// <summary>
        /// For CycleType.Custom only the span changes and the cycle type is left as it is; for
        /// every other type the span is reset to zero before the type is applied.
        /// </summary>
        public void SetCycleType(CycleType type, TimeSpan timeSpan)
        {
            if (ViewModel == null)
                return;

            if (type == CycleType.Custom)
            {
                ViewModel.ChartTimeSpan = timeSpan;
            }
            else
            {
                // An empty TimeSpan is TimeSpan.Zero, which clears any custom span left over from
                // an earlier custom cycle.
                ViewModel.ChartTimeSpan = new TimeSpan();
                ViewModel.CycleType = type;
            }

        }
        #region Update Goods
        /// <summary>
        /// 更新报价
        /// </summary>
        /// <param name="goods"></param>
        /// <param name="cycleType"></param>
        public void UpdateGoods(QuoteGoods goods, CycleType cycleType)
        {
            // Nothing changes when either the new goods or the current goods is null, so a window
            // built without goods cannot be switched through this method.
            if (goods == null || _currentGoods == null)
                return;

            if (ViewModel == null)
                return;


            //  更换品种时清除叠加
            QuoteChart.ClearComparison();
            _comparaisonGoods = null;


            // The session open and close times come from the exchange code; the same list is later
            // used to filter intraday history and live quotes.
            var closeTimeForGood = goods.ExchangeCode.GetOpenCloseTimes();

            //  GoodsInfo
            ViewModel.GoodsInfo = new GoodsInfo(int.Parse(goods.ExchangeCode), goods.GoodsCode, goods.Category.ToGoodsType(), (float)goods.LastClose, closeTimeForGood, goods.GoodsParameters.HqExchFigures)
            {
                DisplayName = goods.Name
            };
            //  周期变化时更新周期
            if (_currentCycleType != cycleType)
            {
                // The cycle is set only when it differs, so switching goods with the same cycle
                // relies on the new GoodsInfo alone to reload the chart.
                ViewModel.CycleType = cycleType;
            }
            // Stored after the view model has been updated, so the comparison with the old cycle
            // above still sees the previous value.
            _currentGoods = goods;
            _currentCycleType = cycleType;

            // A window item for the new goods and cycle is built and recorded in the back list, as
            // the constructor does for the starting item.
            var chartItem = goods.CreateQuoteChartWindowItem(cycleType);
            Task.Factory.TryStartNew(() =>
            {
                Messenger.Default.Send<WindowItem>(chartItem, MessengerTokens.AddToBackList);
            });

            BuildContextMenu();
        }

        /// <summary>
        /// Zooming changes how many bars are shown by 5 per step, within the chart's minimum and
        /// maximum record counts.
        /// </summary>
        public void ChartZoom(bool isIn)
        {
            // Tick, intraday and multi-day charts have a fixed layout here, so zoom requests are
            // ignored for them.
            if (CurrentCycleType == CycleType.Tik || CurrentCycleType == CycleType.TimeSharing || CurrentCycleType == CycleType.MultiDay)
                return;

            var count = this.QuoteChart.RecordCount;
            if (isIn)
            {
                // Zooming in shows fewer bars. Example: RecordCount 100 and MinRecordCount 98
                // gives 95, which is below 98, so the count stays at 100.
                count = count - 5;
                if (count >= this.QuoteChart.MinRecordCount)
                {
                    this.QuoteChart.RecordCount = count;
                }
            }
            else
            {
                // Zooming out shows more bars, but a step that would pass MaxRecordCount is
                // dropped whole rather than clamped.
                count = count + 5;
                if (count <= this.QuoteChart.MaxRecordCount)
                {
                    this.QuoteChart.RecordCount = count;
                }
            }
        }
        #endregion Update Goods

        #endregion

        #region Build Context Menu

        /// <summary>
        /// Creates the indicator menu.
        /// </summary>
        /// <param name="spaceModel">The space model.</param>
        /// <param name="style">The style.</param>
        /// <param name="indicatorHandler">The indicator handler.</param>
        /// <returns></returns>
        private MenuItem CreateIndicatorMenu(SpaceModel spaceModel, Style style, RoutedEventHandler indicatorHandler)
        {
            //  组装指标菜单
            var mitem = new MenuItem();
            // The root item takes the space's name and model, and the recursive call fills in its
            // sub-spaces and indicators.
            mitem.Header = spaceModel.SpaceName;
            mitem.Tag = spaceModel;
            mitem.Style = style;
            MenuByRecursion(mitem, spaceModel, style, indicatorHandler);
            return mitem;
        }

        /// <summary>
        /// Builds the sub menu items recursively.
        /// </summary>
        /// <param name="parentItem">The parent item.</param>
        /// <param name="spaceModel">The space model.</param>
        /// <param name="style">The style.</param>
        /// <param name="indicatorHandler">The indicator handler.</param>
        private static void MenuByRecursion(MenuItem parentItem, SpaceModel spaceModel, Style style, RoutedEventHandler indicatorHandler)
        {
            // Each sub-space becomes a nested submenu with no click handler, so only indicator
            // leaves respond to clicks.
            foreach (SpaceModel subModel in spaceModel.SpaceModels)
            {
                MenuItem mitem = new MenuItem();
                mitem.Header = subModel.SpaceName;
                mitem.Tag = subModel;
                mitem.Style = style;
                parentItem.Items.Add(mitem);
                MenuByRecursion(mitem, subModel, style, indicatorHandler);
            }
            // Indicator leaves carry their ProgramModel in Tag; ContextMenuItem_Click recognises
            // that type and adds the indicator to the chart.
            if (spaceModel.ProgramModels != null)
            {
                foreach (ProgramModel pmodel in spaceModel.ProgramModels)
                {
                    MenuItem mitem = new MenuItem();
                    mitem.Header = pmodel.Name;
                    mitem.Tag = pmodel;
                    mitem.Style = style;
                    mitem.Click += indicatorHandler;
                    parentItem.Items.Add(mitem);
                }
            }
        }

        ///  构建右键菜单
        /// <summary>
        /// Builds the context menu.
        /// </summary>
        private void BuildContextMenu()
        {
            // The favorites and menu-definition lookups run off the UI thread; the WPF menu
            // objects are then created inside Dispatcher.BeginInvoke because they belong to the UI
            // thread.
            Task.Factory.TryStartNew(() =>
            {
                if (_currentGoods == null)
                    return;

                //  是否在我的自选
                var parents = _favoriteService.GetParentFavorites(_currentGoods);
                // The goods counts as a favorite only when at least one parent group is returned
                // and none of them is null.
                var hasParents = parents != null && parents.Any() && parents.All(z => z != null);
                //  菜单的Items

                var menuItems = _systemService.GetQuoteChartContextMenuItems(hasParents, _comparaisonGoods == null);
                // With no menu definition the old _contextMenu is kept as it is.
                if (menuItems == null || !menuItems.Any())
                    return;

                Dispatcher.BeginInvoke(new Action(() =>
                    {
                        var menuStyle = ResourceHelper.GetFromeResource<Style>("CommonMenuItem");
                        // A new menu object is built every time, so clicks never reach items of an
                        // older menu once the next right-click attaches this one.
                        _contextMenu = new ContextMenu();
                        _contextMenu.Opened += (s, e) =>
                        {
                            // Detaching once opened keeps the chart from showing this menu on its
                            // own; the next right-button-down attaches whatever _contextMenu is
                            // then.
                            this.QuoteChart.ContextMenu = null;
                        };
                        foreach (var item in menuItems)
                        {
                            //  指标
                            if (item.CommandType == ContextMenuCommandType.SelectIndicator)
                            {
                                // The indicator tree is loaded from the formula helper and becomes
                                // a nested submenu titled with the menu item's own title.
                                var indexSpaceModel = FormulaHelper.LoadIndicatorSpaceModel(string.Empty);
                                var menuItem = CreateIndicatorMenu(indexSpaceModel, menuStyle, ContextMenuItem_Click);
                                menuItem.Header = item.Title;
                                _contextMenu.Items.Add(menuItem);

                            }
                            else
                            {
                                // The command type is kept in Tag, where ContextMenuItem_Click
                                // casts it back to choose the action.
                                MenuItem rootItem = new MenuItem()
                                {
                                    Header = item.Title,
                                    Tag = item.CommandType,
                                    Style = menuStyle
                                };

                                //  没有子项
                                if (item.Children == null || item.Children.Count == 0)
                                {
                                    //  如果是价格牌需要做特殊处理，价格牌处理比较特殊，需要根据价格牌是否为空来判断是否关闭或显示，不能使用默认的
                                    if (item.CommandType == ContextMenuCommandType.ShowHandicap)
                                    {
                                        // The price card item is checkable, so WPF flips IsChecked
                                        // before Click fires and the handler can read the new
                                        // state.
                                        rootItem.IsCheckable = true;
                                        // The starting check mark matches the card's visibility
                                        // when the menu is built.
                                        rootItem.IsChecked = this.PriceCard.Visibility == Visibility.Visible ? true : false;
                                    }
                                    rootItem.Click += ContextMenuItem_Click;

                                }

                                //  有子项
                                else
                                {
                                    var children = item.Children;
                                    foreach (var subitem in children)
                                    {
                                        var menuItem = new MenuItem()
                                        {
                                            Header = subitem.Title,
                                            Tag = subitem.CommandType,
                                            Style = menuStyle
                                        };

                                        // Drawing tool entries are checkable like radio choices;
                                        // their marks are set right after the loop.
                                        if (item.CommandType == ContextMenuCommandType.DrawingTool)
                                        {
                                            menuItem.IsCheckable = true;
                                            menuItem.IsChecked = false;
                                        }
                                        menuItem.Click += ContextMenuItem_Click;
                                        rootItem.Items.Add(menuItem);
                                    }

                                    //  对于画线工具如果打开则不可选
                                    if (item.CommandType == ContextMenuCommandType.DrawingTool)
                                    {
                                        // Marks the one drawing tool entry that matches the view
                                        // model's current drawing state.
                                        SetDrawingToolMeunsStatus(rootItem);
                                    }
                                }
                                _contextMenu.Items.Add(rootItem);
                            }
                        }
                    }), new object[] { });
            });
        }

        /// <summary>
        /// 设置画线工具菜单选中状态
        /// </summary>
        private void SetDrawingToolMeunsStatus(MenuItem menu)
        {
            // Checks exactly one child according to the view model: the tool whose position
            // matches when the drawing tool is visible, or "close" when it is collapsed. Example:
            // visible with position Top marks only VerticalLine.
            if (ViewModel == null)
                return;

            if (menu == null || menu.Items == null)
                return;

            foreach (var item in menu.Items)
            {
                var menuItem = item as MenuItem;
                if (menuItem != null)
                {
                    // Every child added under the drawing tool root carries a
                    // ContextMenuCommandType in Tag, so the cast holds for those items.
                    var tag = (ContextMenuCommandType)menuItem.Tag;
                    if ((tag == ContextMenuCommandType.HorizatalLine && ViewModel.ShowDrawingTool == Visibility.Visible && ViewModel.DrawingToolPosition == DrawingToolPositionType.Left)
                        || (tag == ContextMenuCommandType.VerticalLine && ViewModel.ShowDrawingTool == Visibility.Visible && ViewModel.DrawingToolPosition == DrawingToolPositionType.Top)
                        || (tag == ContextMenuCommandType.GoldenRatio && ViewModel.ShowDrawingTool == Visibility.Visible && ViewModel.DrawingToolPosition == DrawingToolPositionType.Right)
                        || (tag == ContextMenuCommandType.TrackLine && ViewModel.ShowDrawingTool == Visibility.Visible && ViewModel.DrawingToolPosition == DrawingToolPositionType.Bottom)
                        || (tag == ContextMenuCommandType.CloseDrawingTool && ViewModel.ShowDrawingTool == Visibility.Collapsed)
                       )
                    {
                        // A matching tool is checked and all others are cleared, so one click
                        // leaves a single mark.
                        menuItem.IsChecked = true;
                    }
                    else
                    {
                        menuItem.IsChecked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the ContextMenuItem control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ContextMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Indicator leaves are handled first by their ProgramModel tag; every other item
            // carries a ContextMenuCommandType.
            var menuItem = sender as MenuItem;
            if (menuItem == null)
                return;
            //  如果是指标，则直接添加到表格
            if (menuItem.Tag is ProgramModel)
            {
                //  周期图为分时或五日的时候，则不加入指标
                if (QuoteChart.CycleType != CycleType.TimeSharing && QuoteChart.CycleType != CycleType.MultiDay)
                {
                    QuoteChart.AddIndicator(menuItem.Tag as ProgramModel);
                }
                else
                {
                    MessageBoxHelper.ShowInfo(Application.Current.MainWindow, Zalrilia_Resource.Analysis_TableNoSupportIndex, Zalrilia_Resource.Analysis_Tips);
                }
                return;
            }

            // Submenu roots also carry a command tag but have no click handler, so only leaves and
            // items without children arrive here.
            var commandType = (ContextMenuCommandType)menuItem.Tag;

            //  自选相关
            var myFavorite = FavoriteManager.GetMyFavorites();
            MyFavorite currentFavorite = null;
            if (myFavorite != null && myFavorite.Any())
            {
                // Adding and removing favorites act on the first favorites group; when there is
                // none these two commands do nothing.
                currentFavorite = myFavorite.FirstOrDefault();
            }
            switch (commandType)
            {
                    #region Edit Indicator
                //  编辑指标
                case ContextMenuCommandType.EditIndicatorParam:
                    if (QuoteChart.CycleType != CycleType.TimeSharing && QuoteChart.CycleType != CycleType.MultiDay)
                    {
                        // Editing indicator parameters follows the same cycle rule as adding
                        // indicators.
                        QuoteChart.SetCurrectFormulaParam();
                    }
                    else
                    {
                        MessageBoxHelper.ShowInfo(Application.Current.MainWindow, Zalrilia_Resource.Analysis_TableNoSupportEditIndex, Zalrilia_Resource.Analysis_Tips);
                    }
                    break;

                #endregion

                #region  Clear Chart Properties

                //  清空主图指标
                case ContextMenuCommandType.ClearMainIndicator:
                    QuoteChart.ClearMainPaneIndicator();
                    break;
                #endregion

                #region  MyFavorite （Add || Remove）
                //  添加自选
                case ContextMenuCommandType.AddToMySelected:
                    // Adding needs both a current goods and a favorites group; the message then
                    // tells live-quote listeners to include this goods, and the menu rebuild turns
                    // "add" into "remove".
                    if (_currentGoods != null && currentFavorite != null)
                    {
                        _favoriteService.AddToMyFavorite(currentFavorite.Id, _currentGoods);
                        Messenger.Default.Send<QuoteGoods>(_currentGoods, MessengerTokens.AppendGoodsRealTime);
                        BuildContextMenu();
                    }
                    break;

                //  删除自选
                case ContextMenuCommandType.RemoveFromMySelected:
                    if (_currentGoods != null && currentFavorite != null)
                    {
                        // Removing sends the same message token as adding, then rebuilds the menu
                        // so the "add" entry comes back.
                        _favoriteService.RemoveFromMyFavorite(currentFavorite.Id, _currentGoods);
                        Messenger.Default.Send<QuoteGoods>(_currentGoods, MessengerTokens.AppendGoodsRealTime);
                        BuildContextMenu();

                    }
                    break;
                #endregion

                #region Replace ||  Category ||  Comparaison
                //  替换
                case ContextMenuCommandType.ChangeGoods:
                    // The dialog is modal, so the code waits for the choice; cancelling leaves the
                    // chart unchanged.
                    var replacementGoods = ShowSelectGoodsDialog();
                    if (replacementGoods == null)
                        return;
                    //  重置价格牌
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // The card swap and goods change run on the dispatcher; the old card is
                        // disposed and the setter removes it from the grid before UpdateGoods
                        // switches the chart at its current cycle.
                        var pricecard = PriceCardHelper.GetPriceCard(replacementGoods);
                        if (this.PriceCard != null)
                        {
                            this.PriceCard.Dispose();
                        }
                        this.PriceCard = pricecard;

                        UpdateGoods(replacementGoods, QuoteChart.CycleType);
                    }), new object[] { });

                    break;

                //  叠加
                case ContextMenuCommandType.ComparisonGoods:
                    var comparaisonGoods = ShowSelectGoodsDialog();
                    if (comparaisonGoods == null)
                        return;
                    //  选择的与当前图所属相同不叠加
                    if (comparaisonGoods.Id == _currentGoods.Id)
                        return;
                    // Stored before the overlay is set so the menu rebuild below offers "cancel
                    // comparison".
                    _comparaisonGoods = comparaisonGoods;
                    var openclosetime = comparaisonGoods.ExchangeCode.GetOpenCloseTimes();

                    // A single overlay is passed and drawn in yellow, with the same exchange-code
                    // parsing and precision source as the main goods.
                    QuoteChart.SetComparisonGoodsList(new List<ZalriLia.Chart.Infrastructure.Data.ComparisonGoods>() { 
                                new ZalriLia.Chart.Infrastructure.Data.ComparisonGoods(int.Parse(comparaisonGoods.ExchangeCode),
                                    comparaisonGoods.GoodsCode,
                                    comparaisonGoods.Category.ToGoodsType(),
                                    System.Windows.Media.Colors.Yellow,
                                    (float)comparaisonGoods.LastClose,
                                    openclosetime,comparaisonGoods.GoodsParameters.HqExchFigures){
                                     // Goods without a usable name are labelled with their goods
                                     // code.
                                     DisplayName = string.IsNullOrWhiteSpace(comparaisonGoods.Name)?comparaisonGoods.GoodsCode:comparaisonGoods.Name
                                 } });
                    
                    //重置右键菜单
                    BuildContextMenu();
                    break;

                //  取消叠加
                case ContextMenuCommandType.CancelComparison:
                    // Cancelling with no overlay shown does nothing and leaves the menu as it is.
                    if (_comparaisonGoods == null)
                        return;
                    QuoteChart.ClearComparison();
                    _comparaisonGoods = null;
                    //重置右键菜单
                    BuildContextMenu();
                    break;
                #endregion

                #region DrawingTools
                //  水平线
                case ContextMenuCommandType.HorizatalLine:
                    // Each line tool shows the drawing tool and selects it through a position
                    // value; this one maps to Left.
                    ViewModel.ShowDrawingTool = Visibility.Visible;
                    ViewModel.DrawingToolPosition = DrawingToolPositionType.Left;
                    //  更随菜单选项状态
                    SetDrawingToolMeunsStatus(menuItem.Parent as MenuItem);

                    break;

                //  垂直线
                case ContextMenuCommandType.VerticalLine:
                    ViewModel.ShowDrawingTool = Visibility.Visible;
                    // Vertical line maps to position Top.
                    ViewModel.DrawingToolPosition = DrawingToolPositionType.Top;
                    //  更随菜单选项状态
                    SetDrawingToolMeunsStatus(menuItem.Parent as MenuItem);

                    break;

                //  黄金分割线
                case ContextMenuCommandType.GoldenRatio:
                    ViewModel.ShowDrawingTool = Visibility.Visible;
                    // Golden ratio maps to position Right.
                    ViewModel.DrawingToolPosition = DrawingToolPositionType.Right;
                    //  更随菜单选项状态
                    SetDrawingToolMeunsStatus(menuItem.Parent as MenuItem);

                    break;

                //  轨迹线
                case ContextMenuCommandType.TrackLine:
                    ViewModel.ShowDrawingTool = Visibility.Visible;
                    // Track line maps to position Bottom.
                    ViewModel.DrawingToolPosition = DrawingToolPositionType.Bottom;
                    //  更随菜单选项状态
                    SetDrawingToolMeunsStatus(menuItem.Parent as MenuItem);

                    break;

                // Closing collapses the drawing tool; its position is kept, and
                // SetDrawingToolMeunsStatus then marks only the close entry.
                case ContextMenuCommandType.CloseDrawingTool:
                    //  解除画线功能
                    ViewModel.ShowDrawingTool = Visibility.Collapsed;
                    //  更随菜单选项状态
                    SetDrawingToolMeunsStatus(menuItem.Parent as MenuItem);
                    break;
                #endregion

                #region  Export To Excel
                //  导出Excel
                case ContextMenuCommandType.DataExport:
                    // Export is left entirely to the chart control.
                    QuoteChart.ExportToExcel();
                    break;
                #endregion

                #region Qoutation
                //  价格牌
                case ContextMenuCommandType.ShowHandicap:
                    // IsChecked has already been flipped by WPF, so a checked item shows the card
                    // and an unchecked one collapses it.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.PriceCard.Visibility = menuItem.IsChecked ? Visibility.Visible : Visibility.Collapsed;
                    }), new object[] { });
                    break;
                #endregion

            }
        }

        #endregion
        #region  图表数据加载


        /// <summary>
        /// 筛选分时的数据
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        private IEnumerable<ILineDataPoint> SelectTimeSparingData(IEnumerable<ILineDataPoint> points)
        {
            // Keeps only history points that lie strictly inside one of the exchange's sessions;
            // when no sessions are known, every point is kept.
            var listGoods = CurrentGoods.ExchangeCode.GetOpenCloseTimes();
            var result = from dataPoint in points
                         where
                             dataPoint != null && listGoods != null && listGoods.Any()
                                 ? listGoods.Any(
                                     openClose =>
                                     dataPoint.Date > openClose.OpenTime && dataPoint.Date < openClose.CloseTime)
                                 : true
                         select dataPoint;

            // The query is lazy; it is run when the chart enumerates it inside the dispatcher
            // callback.
            return result;
        }

        //  历史数据响应
        private void HistoryClient_ResponseHistoryCycle(object sender, HistoryCycleResponseEventArgs e)
        {
            // Price precision comes from the goods only when the reply is for the current symbol
            // and parameters exist; other replies, such as overlay goods, use 2 decimals.
            int decimalNum = CurrentGoods.Symbol == e.HisCycle.Symbol && CurrentGoods.GoodsParameters != null ? CurrentGoods.GoodsParameters.HqExchFigures : 2; //  增加价格主内容的小数位

            var list = e.HisCycle.hisList;

            //  过滤掉 DateTimeMin K集合报错
            var his = new List<HistoryCycle>();
            foreach (var currHis in list)
            {
                // Every item is cast to HistoryCycleClose; entries with a year below 1000, such as
                // DateTime.MinValue, are dropped before conversion.
                if (((HistoryCycleClose)currHis).StartTime.Year >= 1000)
                    his.Add(currHis);
            }

            // An empty result still goes through the dispatcher step, so the chart receives an
            // empty list instead of no call.
            var result = his == null || !his.Any()
                             ? new List<ILineDataPoint>()
                             : his.ToArray().ToDataPointList(decimalNum).OrderBy(p => p.Date).ToList();

            // Conversion and filtering happen on the event's thread; only updating the chart runs
            // on the UI thread.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // For the intraday chart a reply for another symbol is ignored; the history is
                // filtered to trading sessions and live quote handling is switched on afterwards,
                // so live points are added after the history has been loaded.
                if (QuoteChart.CycleType == CycleType.TimeSharing)
                {
                    if (QuoteChart.CurrentGoods == null || !string.Equals(QuoteChart.CurrentGoods.Symbol, e.HisCycle.Symbol, StringComparison.OrdinalIgnoreCase))
                        return;
                    //  历史周期中筛选分时图的数据
                    var timesharingData = SelectTimeSparingData(result);
                    QuoteChart.UpdateTimeSharingDataPoints(timesharingData);
                    //  设置实时数据points
                    RegisterMessage();
                }
                else
                {
                    // A reply counts for the chart when its cycle maps to the chart's cycle type,
                    // or when it is a minute cycle whose span equals the chart's current time
                    // frame; other replies are dropped.
                    if (QuoteChart.CycleType == e.HisCycle.cycle.ToCycleType() ||
                        (e.HisCycle.cycle == Cycle.Min && QuoteChart.CurrentTimeFrame == e.HisCycle.tSpan))
                    {
                        if (QuoteChart.CurrentGoods != null)
                        {
                            // The symbol comparison ignores case; a reply for another symbol is
                            // treated as overlay data for that symbol.
                            if (QuoteChart.CurrentGoods.Symbol.ToUpper() == e.HisCycle.Symbol.ToUpper())
                            {
                                QuoteChart.UpdateDataPoints(result);
                            }
                            else
                            {
                                QuoteChart.UpdateComparisonDataPoints(e.HisCycle.Symbol, result);
                            }
                        }
                    }

                }


            }), new object[] { });
        }

        /// <summary>
        /// 请求获取历史周期数据
        /// </summary>
        /// <returns></returns>
        private List<ILineDataPoint> OnLoadHistoryCycleDataByCycleType(int exchangeCode, string goodsCode, CycleType type, TimeSpan timeSpan, DateTime startTime, DateTime endTime, int totalCount)
        {
            // Live quote handling is switched off for every new request and turned on again only
            // when intraday history arrives through the event.
            UnRegitsterMessage();
            _currentCycleType = type;
            // The goods is rebuilt from the chart's exchange and goods codes to get the symbol and
            // id used below.
            Goods goods = new Goods(exchangeCode.ToString(), goodsCode);
            var cycle = type.ToCycle();
            if (_quoteComponentProxy != null)
            {
                RetMessageCode retMsg;
                HistoryCycle[] hisCycles;
                // Minute cycles are queried by exchange, code and span; all other cycles by symbol
                // and cycle.
                if (cycle == Cycle.Min)
                {
                    hisCycles = _quoteComponentProxy.GetHistoryCycle(exchangeCode, goodsCode,
                        timeSpan,
                        startTime, endTime, (short)totalCount,
                        out retMsg);
                    // The window item records goods id, cycle name and, for minute cycles, the
                    // span in minutes; a 15-minute span ends in ":15".
                    base.WindowItem.AdditionalInfo = goods.Id + ":" + type.ToString() + ":" + timeSpan.TotalMinutes;
                }
                else
                {
                    hisCycles = _quoteComponentProxy.GetHistoryCycle(goods.Symbol,
                        type.ToCycle(),
                        startTime, endTime, (short)totalCount, out retMsg);
                    base.WindowItem.AdditionalInfo = goods.Id + ":" + type.ToString();
                }

                // Precision is compared by goods code here, while the event handler compares by
                // symbol; both fall back to 2 decimals.
                int decimalNum = CurrentGoods.GoodsCode == goodsCode && CurrentGoods.GoodsParameters != null ? CurrentGoods.GoodsParameters.HqExchFigures : 2; //  增加价格主内容的小数位

                Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Focus is handed back to the chart on the UI thread, since this method may
                    // run off it.
                    QuoteChart.Focus();
                }), new object[] { });

                // The returned list goes straight back to the chart that asked for it;
                // asynchronous replies arrive separately through
                // HistoryClient_ResponseHistoryCycle.
                return hisCycles.ToDataPointList(decimalNum);
            }
            // Without a proxy the user is told the market cannot be reached and the chart receives
            // null.
            MessageBoxHelper.ShowInfo(Zalrilia_Resource.Analysis_CanNotConnectMarket, Zalrilia_Resource.Analysis_Tips);

            return null;
        }
        #endregion
        #region Helper Methods
        /// <summary>
        /// 显示选择品种对话框
        /// </summary>
        /// <returns></returns>
        private QuoteGoods ShowSelectGoodsDialog()
        {
            // Owned by the main window, so the dialog stays on top of it while modal.
            var dialog = new SelectGoodsView() { Owner = Application.Current.MainWindow };
            var result = dialog.ShowDialog();
            // Only an accepted dialog returns a goods; closing or cancelling gives null, and so
            // does a selection that is not a QuoteGoods.
            if (result.HasValue && result.Value)
            {
                return dialog.GoodsListBox.SelectedItem as QuoteGoods;
            }
            return null;
        }

        /// <summary>
        /// Adds the control to RootGrid once and sets its column: position 1 gives column 0,
        /// position 2 gives column 2, and any other value keeps the current column.
        /// </summary>
        private void SetPriceCard(UserControl uc, int position)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // The Contains check lets the same card be placed again without being added twice.
                if (!this.RootGrid.Children.Contains(uc))
                {
                    this.RootGrid.Children.Add(uc);
                }
                if (position == 1)
                {
                    uc.SetValue(Grid.ColumnProperty, 0);
                }
                else if (position == 2)
                {
                    uc.SetValue(Grid.ColumnProperty, 2);
                }

            }), new object[] { });
        }
        #endregion
        #region Messge
        /// <summary>
        /// 注册实时行情通知
        /// </summary>
        private void RegisterMessage()
        {
            // Unregistering first keeps repeated intraday loads from stacking several handlers for
            // the same token.
            UnRegitsterMessage();
            //  主图数据绑定
            Messenger.Default.Register<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote,
                (quoteList) =>
                {
                    if (quoteList == null || !quoteList.Any())
                        return;

                    // Quotes can arrive from any thread; the chart is updated on the dispatcher.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        foreach (var quote in quoteList)
                        {
                            //  合约和原来一致
                            if (quote != null && CurrentGoods.GoodsCode == quote.GoodsCode)
                            {
                                var viewModel = this.DataContext as ViewModels.QuoteChartViewModel;

                                // A quote counts only when its time is strictly inside one of the
                                // goods' sessions; with no sessions known it is never added.
                                bool isInTradingDate = false;
                                if (viewModel != null && viewModel.GoodsInfo.OpenCloseTimes != null && viewModel.GoodsInfo.OpenCloseTimes.Any())
                                {
                                    foreach (var time in viewModel.GoodsInfo.OpenCloseTimes)
                                    {
                                        if (quote.Date > time.OpenTime && quote.Date < time.CloseTime)
                                        {
                                            isInTradingDate = true;
                                        }
                                    }
                                }
                                // A quote outside every session ends the loop, so no later quote
                                // in the same batch is tried.
                                if (!isInTradingDate)
                                    break;
                                // The live price is appended to the intraday series as a single
                                // point at the quote's time.
                                QuoteChart.UpdateTimeShareData(new BarDataPoint(quote.Date, (float)quote.CurrentPrice), quote.GoodsCode);
                                break;
                            }
                        }

                    }), new object[] { });

                });
        }

        /// <summary>
        /// Removes only this view's registration for live quotes; other registrations on the same
        /// token stay.
        /// </summary>
        private void UnRegitsterMessage()
        {
            Messenger.Default.Unregister<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote);
        }
        #endregion
        /// <summary>
        /// Undoes what construction and loading set up: live quote registration, the price card,
        /// the view model and the proxy subscription.
        /// </summary>
        void QuoteChartView_Unloaded(object sender, RoutedEventArgs e)
        {
            UnRegitsterMessage();
            // The card is disposed but not removed from the grid here.
            this.PriceCard.Dispose();
            var vm = DataContext as ViewModels.QuoteChartViewModel;
            if (vm != null)
                vm.Cleanup();

            if (_quoteComponentProxy != null)
            {
                // Matches the subscription made in the constructor.
                _quoteComponentProxy.ResponseHistoryCycle -= HistoryClient_ResponseHistoryCycle;
            }
        }

    }
}
