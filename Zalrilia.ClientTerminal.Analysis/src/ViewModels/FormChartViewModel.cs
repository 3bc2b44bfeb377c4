/*
 * Drives a chart control for one instrument. It loads the instrument's bars and trade times on a
 * background task, keeps a price card view model beside the chart, and feeds real-time prices into
 * the chart from messenger quotes. The constructor starts the load and builds the context menu,
 * whose command sends every item through SetChartsParamster and then SetCycleItems. Those two
 * methods add or remove indicators, load more data, swap the instrument and switch the bar period.
 * Trade times go from the quote service into both the price card and the chart's open/close array,
 * and are queried again on market open/close messages and in ResetPriceCard. The DataMananer built
 * around the control is shared by all these paths, and Dispose releases it together with the
 * message registrations and the price card.
 */
namespace Zalrilia.ClientTerminal.Analysis.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Input;
    using ElroVan.Finance;
    using ElroVan.Finance.Win;
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.CommandWpf;
    using GalaSoft.MvvmLight.Ioc;
    using GalaSoft.MvvmLight.Messaging;
    using Zalrilia.ClientTerminal.Analysis.Utilities;
    using Zalrilia.ClientTerminal.Analysis.Views;
    using Zalrilia.ClientTerminal.Data;
    using Zalrilia.ClientTerminal.Data.Enums;
    using Zalrilia.ClientTerminal.Data.Model;
    using Zalrilia.ClientTerminal.Data.Quote;
    using Zalrilia.ClientTerminal.IBLL;
    using Zalrilia.ClientTerminal.Infrastructure.Utilities;
    using Zalrilia.PC.Common.Extensions;
    using ZalriLia.Chart.Data.EnumTypes;
    using ZalriLia.Chart.Data.Models;

    /// <summary>
    /// 款分时图ViewModel
    /// </summary>
    public class FormChartViewModel : ViewModelBase, IDisposable
    {
        #region 字段

        /// <summary>
        /// 系统服务接口
        /// </summary>
        private ISystemService _systemService;

        /// <summary>
        /// 商品数据服务
        /// </summary>
        public IQuoteDataService _iQuoteDataService;

        /// <summary>
        /// 正在加载中提示数据
        /// </summary>
        private string _busyTips = string.Empty;

        /// <summary>
        /// 当前控件
        /// </summary>
        private ChartWinControl _currentWinControl;

        /// <summary>
        /// 当前商品
        /// </summary>
        private QuoteGoods _currentGoods;

        #region 图形指标相关

        /// <summary>
        /// 数据管理
        /// </summary>
        private DataMananer _dataMananer;

        /// <summary>
        /// 交易时间集合
        /// </summary>
        private List<TradeDateRules> _goodsOpenCloses;

        #endregion

        #endregion

        #region 构造器

        /// <summary>
        /// 分时图视图模型构造器
        /// </summary>
        /// <param name="chartWin">图形控件</param>
        public FormChartViewModel(ChartWinControl chartWin, QuoteGoods goods)
        {
            // Both services are resolved from SimpleIoc.Default, so they must be registered there
            // before this view model is constructed.
            _systemService = SimpleIoc.Default.GetInstance<ISystemService>();
            _iQuoteDataService = SimpleIoc.Default.GetInstance<IQuoteDataService>();
            chartWin.DeleteChartMenu();
            _currentWinControl = chartWin;
            // The data manager wraps the same control that _currentWinControl holds, and
            // indicators, cycles, skins and quote points all go through it.
            _dataMananer = new DataMananer(chartWin);

            // The field is assigned instead of the CycleType property, so ChangeCycle is not
            // called here. The first bar load in the background task reads this Minute value and
            // uses a zero time span.
            _cycleType = CycleType.Minute;
            _currentGoods = goods;

            // Setting IsBusy collapses the chart until the second delegate below clears it.
            IsBusy = true;

            this.PriceViewModel = new QuotePriceViewModel(goods);
            TaskFactory taskFactory = Task.Factory;

            // The first delegate loads bars, applies the skin, queries trade times and hands them
            // to both the price card and the chart control. Message handlers are registered only
            // in the second delegate, so quote, skin and market messages reach this chart only
            // after it has run.
            taskFactory.TryStartNew(
                () =>
                    {
                        this._dataMananer.InitBarDataPoints(this._currentGoods, this.CycleType, default(TimeSpan));
                        this.InitSetChartColorStyle();

                        List<QuoteGoods> quoteList = new List<QuoteGoods> { this._currentGoods };
                        // The query list holds only the current instrument, and the result is kept
                        // in _goodsOpenCloses.
                        this._goodsOpenCloses = this._iQuoteDataService.QueryTradeTime(quoteList);

                        this.PriceViewModel.TaskInitQuotePriceView(this._goodsOpenCloses);

                        this.SetChartControlCycle(this._goodsOpenCloses);
                    }, () =>
                        {
                            this.IsBusy = false;

                            this.RegisterMessage();
                        });

            // Reading ContextCommand here creates the command, so every menu item built for this
            // chart sends its clicks to SetChartsParamster.
            ChartMenus = _systemService.GetQuoteChartMenuItems(false, false, ContextCommand);
            SysMenuItem cycleItem = ChartMenus.FirstOrDefault(item => item.SysCommandType == MenuCommandType.Cycles);
            // Without a Cycles item, CommandTypes and the current cycle menu both stay null.
            if (cycleItem != null)
            {
                CommandTypes = cycleItem.Children;
                // The field is set directly to the one-minute item, so the menu selection matches
                // the Minute cycle chosen above without running SetCycleItems.
                _currentCycleMenu = CommandTypes.FirstOrDefault(item => item.SysCommandType == MenuCommandType.Minute1);
            }
        }
        #endregion

        #region 显示属性

        /// <summary>
        /// 周期数据
        /// </summary>
        private List<SysMenuItem> _commandTypes;

        /// <summary>
        /// 周期菜单
        /// </summary>
        public List<SysMenuItem> CommandTypes
        {
            get
            {
                return _commandTypes;
            }
            set
            {
                this.Set(() => this.CommandTypes, ref _commandTypes, value);
            }
        }

        /// <summary>
        /// 周期类型
        /// </summary>
        private CycleType _cycleType;

        /// <summary>
        /// 周期类型
        /// </summary>
        public CycleType CycleType
        {
            get
            {
                return _cycleType;
            }
            set
            {
                // The setter raises no property change. It calls ChangeCycle on every assignment,
                // even when the value is unchanged, and always passes a zero time span.
                _cycleType = value;
                if (this._dataMananer != null)
                {
                    this._dataMananer.ChangeCycle(value, default(TimeSpan));
                }
            }
        }

        #region 忙等待
        /// <summary>
        /// 是否正忙
        /// </summary>
        private bool _isBusy;

        /// <summary>
        /// 是否正忙
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }

            set
            {
                this.Set(() => this.IsBusy, ref _isBusy, value);
                // ChartVisibility is set on every assignment, not only on a change. It is
                // Collapsed while busy and Visible otherwise.
                if (IsBusy)
                {
                    ChartVisibility = Visibility.Collapsed;
                }
                else
                {
                    ChartVisibility = Visibility.Visible;
                }
            }
        }
        #endregion

        /// <summary>
        /// 图形显示的可视性
        /// </summary>
        private Visibility _chartVisibility;

        /// <summary>
        /// 图形显示的可视性
        /// </summary>
        public Visibility ChartVisibility
        {
            get
            {
                return _chartVisibility;
            }
            set
            {
                this.Set(() => this.ChartVisibility, ref _chartVisibility, value);
            }
        }

        /// <summary>
        /// 正在加载的提示信息
        /// 用于显示"正在加载中..." 提示信息
        /// </summary>
        public string BusyTips
        {
            get
            {
                return _busyTips;
            }

            set
            {
                this.Set(() => this.BusyTips, ref _busyTips, value);
            }
        }

        /// <summary>
        /// 报价卡的位置,
        /// 0 TopLeft 初始值
        /// 1 TopRight
        /// 2 BottomLeft
        /// 3 BottomRight
        /// </summary>
        private int _priceCardPosition;

        /// <summary>
        /// 报价卡的位置,
        /// 0 TopLeft 初始值
        /// 1 TopRight
        /// 2 BottomLeft
        /// 3 BottomRight
        /// </summary>
        public int PriceCardPosition
        {
            get
            {
                return _priceCardPosition;
            }
            set
            {
                this.Set(() => this.PriceCardPosition, ref _priceCardPosition, value);
            }
        }

        /// <summary>
        /// 报价卡的数据对象
        /// </summary>
        private QuotePriceViewModel _priceViewModel;

        /// <summary>
        ///  报价卡的数据对象
        /// </summary>
        public QuotePriceViewModel PriceViewModel
        {
            get
            {
                return _priceViewModel;
            }
            set
            {
                this.Set(() => this.PriceViewModel, ref _priceViewModel, value);
            }
        }

        /// <summary>
        /// 时间间隔
        /// </summary>
        public TimeSpan CurrentTimeSpan { get; set; }

        /// <summary>
        /// 当前商品
        /// </summary>
        public QuoteGoods CurrentQuoteGoods
        {
            // The value is the field that SetCurrentGoods replaces, so the quote handler compares
            // against the instrument the chart is following.
            get
            {
                return _currentGoods;
            }
        }

        /// <summary>
        /// 图形菜单
        /// </summary>
        private List<SysMenuItem> _chartMenus;

        /// <summary>
        /// 图形菜单
        /// </summary>
        public List<SysMenuItem> ChartMenus
        {
            get
            {
                return _chartMenus;
            }

            set
            {
                this.Set(() => this.ChartMenus, ref _chartMenus, value);
            }
        }

        /// <summary>
        /// CurrentCycleMenu
        /// </summary>
        private SysMenuItem _currentCycleMenu;

        /// <summary>
        /// CurrentCycleMenu
        /// </summary>
        public SysMenuItem CurrentCycleMenu
        {
            get
            {
                return _currentCycleMenu;
            }

            set
            {
                // A null selection is ignored. Any other item goes through SetCycleItems, which
                // raises the change for this property even for items that are not cycles, so a
                // binding is re-read and falls back to the stored item.
                if (value != null)
                {
                    SetCycleItems(value);
                }
            }
        }

        #endregion
        #region 方法
        /// <summary>
        /// 切换商品
        /// </summary>
        public void SetCurrentGoods(QuoteGoods currentGoods)
        {
            // Only the chart's data moves to the new instrument here. PriceViewModel keeps the old
            // instrument until ResetPriceCard replaces it.
            _currentGoods = currentGoods;
            _dataMananer.ChangeGoods(_currentGoods);

            // 此处发送切换报价卡的消息: the view puts the price card and the chart's price range on
            // the new instrument (ResetPriceCard).
            Messenger.Default.Send<int>(0, MessengerTokens.ResetPriceCardPosition);
        }

        /// <summary>
        /// 报价卡换到当前商品, and the trade times and the chart's price range with it, as at load
        /// </summary>
        public void ResetPriceCard()
        {
            // The old price card is disposed before it is replaced. The new one must exist before
            // MarketOpenChangeSettle runs, because that method passes the refreshed trade times to
            // it.
            this.PriceViewModel.Dispose();
            this.PriceViewModel = new QuotePriceViewModel(this._currentGoods);
            this.MarketOpenChangeSettle();
        }

        #endregion

        #region private

        /// <summary>
        /// 注册消息
        /// </summary>
        private void RegisterMessage()
        {
            // Every handler is registered with this instance as recipient. Dispose calls Cleanup,
            // which in MvvmLight's ViewModelBase unregisters this instance from the messenger.
            Messenger.Default.Register<List<QuoteGoods>>(
                this,
                MessengerTokens.ReceiveRealTimeQuote,
                quoteList =>
                    {
                        // A null or empty batch is ignored, and null entries inside a batch are
                        // skipped.
                        if (quoteList == null || !quoteList.Any())
                        {
                            return;
                        }

                        foreach (var quoteGoods in quoteList)
                        {
                            if (quoteGoods == null)
                            {
                                continue;
                            }

                            // Quotes are matched by GoodsCode against the instrument that is
                            // current when each message arrives. After SetCurrentGoods, quotes for
                            // the former instrument no longer reach the chart. Only CurrentPrice
                            // is used, and it is narrowed to float.
                            if (CurrentQuoteGoods.GoodsCode == quoteGoods.GoodsCode)
                            {
                                // Subtracting the seconds moves each quote to the start of its
                                // minute, so every quote within one minute updates the same point.
                                // For example, 10:15:42 becomes 10:15:00. Parts below a second are
                                // removed as well.
                                this._dataMananer.UpdatePoint(new BarDataPoint(quoteGoods.Date.AddTicks(-(quoteGoods.Date.Ticks % TimeSpan.TicksPerMinute)),
                                                                         (float)quoteGoods.CurrentPrice));
                            }
                        }
                    });

            // 皮肤改变
            Messenger.Default.Register<string>(this, MessengerTokens.ColorStyleUpdate, (e) =>
                {
                    // The message text is not used. The skin is chosen again from the current
                    // account's color style.
                    this.InitSetChartColorStyle();
                });

            // 休市/开市
            Messenger.Default.Register<string>(this, MessengerTokens.MarketHoliayChange, (e) =>
            {
                // Trade times are queried again and pushed to both the price card and the chart.
                this.MarketOpenChangeSettle();
            });
        }

        /// <summary>
        /// The rules list must not be null, since FirstOrDefault is called on it. Previous close,
        /// high and low are copied before the rule lookup, so they are refreshed even when no rule
        /// matches. High and low are copied only when the control has a Chart.
        /// </summary>
        private void SetChartControlCycle(List<TradeDateRules> openRuleses)
        {
            //622 从持仓-右键走势图-加载的图形，昨收价始终是为0 修改为右键加载时临时把LastClose赋值。
            _currentWinControl.LastClose = (double)_currentGoods.LastClose;
            if (_currentWinControl.Chart != null)
            {
                _currentWinControl.Highest = (double)_currentGoods.High;
                _currentWinControl.Lowsest = (double)_currentGoods.Low;
            }

            // The rule is found by comparing the exchange code's string form with the instrument's
            // ExchangeCode. If nothing matches or the rule has no times, the method returns and
            // the control keeps its earlier open/close array.
            var goodsOpenClose = openRuleses.FirstOrDefault(item => item.ExchangeCode.ToString().Equals(_currentGoods.ExchangeCode));
            if (goodsOpenClose == null || goodsOpenClose.OpenCloseTimes == null)
            {
                return;
            }

            // Each session adds its open time and then its close time, so the array alternates
            // between them. For example, sessions 09:00–11:30 and 13:30–15:00 give [09:00, 11:30,
            // 13:30, 15:00].
            List<DateTime> al = new List<DateTime>();
            foreach (OpenCloseDate openCloseDate in goodsOpenClose.OpenCloseTimes)
            {
                al.Add(openCloseDate.OpenDate);
                al.Add(openCloseDate.CloseDate);
            }

            // The control receives a new array, which replaces any earlier one.
            _currentWinControl.openCloseArray = al.ToArray();
        }

        /// <summary>
        /// 更新图形皮肤
        /// </summary>
        /// <param name="style">皮肤名称</param>
        private void RegisterResourceChange(string style)
        {
            // Without a data manager, the skin name is dropped.
            if (_dataMananer == null)
            {
                return;
            }

            _dataMananer.UpdateSkin(style);
        }

        /// <summary>
        /// 上下文菜单
        /// </summary>
        public ICommand ContextCommand
        {
            get
            {
                // The command is created on first read and then reused. It passes the clicked menu
                // item to SetChartsParamster.
                if (_contextCommand == null)
                {
                    _contextCommand = new RelayCommand<SysMenuItem>(item =>
                                                                        {
                                                                            SetChartsParamster(item);
                                                                        });
                }
                return _contextCommand;
            }
        }

        /// <summary>
        /// 上下文菜单命令
        /// </summary>
        private ICommand _contextCommand;

        /// <summary>
        /// 周期切换按钮事件
        /// </summary>
        /// <param name="item">选择的菜单项</param>
        private void SetChartsParamster(SysMenuItem item)
        {
            // A null item is ignored here, before the switch and before SetCycleItems, which has
            // no null check of its own.
            if (item == null)
            {
                return;
            }
            switch (item.SysCommandType)
            {
                // 叠加指标
                case MenuCommandType.MA:
                    // The flag passed with each indicator name differs by item. MA, MA4 and BB
                    // pass true, and all others pass false.
                    _dataMananer.AddIndicator("MA", true);
                    break;
                case MenuCommandType.MA4:
                    _dataMananer.AddIndicator("MA4", true);
                    break;
                case MenuCommandType.BOLL:
                    _dataMananer.AddIndicator("BB", true);
                    break;

                // 独立指标
                case MenuCommandType.MACD:
                    _dataMananer.AddIndicator("MACD", false);
                    break;
                case MenuCommandType.DMI:
                    _dataMananer.AddIndicator("DMI", false);
                    break;
                case MenuCommandType.OBV:
                    _dataMananer.AddIndicator("OBV", false);
                    break;
                case MenuCommandType.VOL:
                    _dataMananer.AddIndicator("VOL", false);
                    break;
                case MenuCommandType.RSI:
                    _dataMananer.AddIndicator("RSI", false);
                    break;
                case MenuCommandType.KDJ:
                    // The indicator names do not always match the menu names: KDJ adds "SO", and
                    // BOLL above adds "BB".
                    _dataMananer.AddIndicator("SO", false);
                    break;
                case MenuCommandType.CCI:
                    _dataMananer.AddIndicator("CCI", false);
                    break;
                case MenuCommandType.MenuCommandDBCD:
                    _dataMananer.AddIndicator("DBCD", false);
                    break;
                case MenuCommandType.PSY:
                    _dataMananer.AddIndicator("PSY", false);
                    break;
                case MenuCommandType.LoadMoreData:
                    // Loading more data runs on a background task that is not awaited, so the menu
                    // click returns at once.
                    Task.Factory.TryStartNew(() =>
                        {
                            this._dataMananer.LoadMoreData();
                        });
                    break;

                case MenuCommandType.ChangeGoods:
                    // This opens a modal picker, and the instrument changes only if a selection
                    // was made.
                    this.SelectGoods();
                    break;

                // 清除指标
                case MenuCommandType.RemoveIndecator:
                    this._dataMananer.RemoveFormula();
                    break;

            }
            // Every item reaches SetCycleItems, including indicator and goods items. Items that
            // are not cycles leave the cycle unchanged there but still raise the CurrentCycleMenu
            // change.
            SetCycleItems(item);
        }

        /// <summary>
        /// 切换周期,点击选择的菜单,
        /// </summary>
        /// <param name="item">选择的菜单项</param>
        private void SetCycleItems(SysMenuItem item)
        {
            // Each cycle item sets the CycleType property, which calls ChangeCycle on the data
            // manager, and only then stores the item as the current menu. Some names differ: Quart
            // maps to Quarter, the custom second, minute and day items map to Second, Custom and
            // CustomCycleDay, and the time-sharing item maps to TimeSharing.
            switch (item.SysCommandType)
            {
                case MenuCommandType.Minute1:
                    CycleType = CycleType.Minute;
                    _currentCycleMenu = item;
                    break;

                case MenuCommandType.Minute5:
                    CycleType = CycleType.Minute5;
                    _currentCycleMenu = item;
                    break;

                case MenuCommandType.Minute15:
                    CycleType = CycleType.Minute15;
                    _currentCycleMenu = item;
                    break;

                case MenuCommandType.Minute30:
                    CycleType = CycleType.Minute30;
                    _currentCycleMenu = item;
                    break;

                case MenuCommandType.Minute60:
                    CycleType = CycleType.Minute60;
                    _currentCycleMenu = item;
                    break;

                case MenuCommandType.Day:
                    CycleType = CycleType.Day;
                    _currentCycleMenu = item;
                    break;

                case MenuCommandType.Week:
                    CycleType = CycleType.Week;
                    _currentCycleMenu = item;
                    break;

                case MenuCommandType.Month:
                    CycleType = CycleType.Month;
                    _currentCycleMenu = item;
                    break;

                case MenuCommandType.Quart:
                    CycleType = CycleType.Quarter;
                    _currentCycleMenu = item;
                    break;

                case MenuCommandType.Year:
                    CycleType = CycleType.Year;
                    _currentCycleMenu = item;
                    break;

                case MenuCommandType.Minute3:
                    CycleType = CycleType.Minute3;
                    _currentCycleMenu = item;
                    break;

                case MenuCommandType.MenuCommandCustomSecond:
                    CycleType = CycleType.Second;
                    _currentCycleMenu = item;
                    break;

                case MenuCommandType.MenuCommandCustomMinute:
                    CycleType = CycleType.Custom;
                    _currentCycleMenu = item;
                    break;

                case MenuCommandType.MenuCommandCustomDay:
                    CycleType = CycleType.CustomCycleDay;
                    _currentCycleMenu = item;
                    break;

                case MenuCommandType.Minute120:
                    CycleType = CycleType.Minute120;
                    _currentCycleMenu = item;
                    break;

                case MenuCommandType.Minute240:
                    CycleType = CycleType.Minute240;
                    _currentCycleMenu = item;
                    break;

                case MenuCommandType.TimeSharingChart:
                    CycleType = CycleType.TimeSharing;
                    _currentCycleMenu = item;
                    break;
                    // 客户端不做处理
                case MenuCommandType.MenuCommandDayAuto2:
                    break;
                case MenuCommandType.MenuCommandDayAuto:
                    break;
            }

            // The change is raised for every item, handled or not, so bindings re-read
            // CurrentCycleMenu and show whatever item is stored.
            RaisePropertyChanged(() => CurrentCycleMenu);
        }

        /// <summary>
        /// 选择商品
        /// </summary>
        private void SelectGoods()
        {
            // The view is owned by the main window and kept out of the taskbar. ShowDialog blocks
            // until the view closes.
            var selectView = new SelectGoodsView { Owner = Application.Current.MainWindow, ShowInTaskbar = false };
            selectView.ShowDialog();

            // The selection is read from the dialog's DataContext after it closes. If there is no
            // view model or no goods, the instrument stays as it was.
            var selectViewModel = selectView.DataContext as SelectGoodsViewModel;
            if (selectViewModel != null && selectViewModel.SelectGoods != null)
            {
                this.SetCurrentGoods(selectViewModel.SelectGoods);
            }
        }

        /// <summary>
        /// 初始化图形皮肤
        /// </summary>
        private void InitSetChartColorStyle()
        {
            // The method returns while the control or its Chart is missing, so a skin is applied
            // only once the chart exists.
            if (_currentWinControl == null || _currentWinControl.Chart == null)
                return;

            // DarkRed maps to the "SkyBlue" chart skin, and Green and White both map to
            // "CoolBlack". Any other style leaves the chart's skin unchanged.
            switch (UserManager.CurrentTradeAccount.ColorStyle)
            {
                case ColorStyle.DarkRed:
                    {
                        if (_dataMananer != null)
                            _dataMananer.UpdateSkin("SkyBlue");
                        break;
                    }
                case ColorStyle.Green:
                case ColorStyle.White:
                    {
                        if (_dataMananer != null)
                            _dataMananer.UpdateSkin("CoolBlack");
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// 开市休市状态改变
        /// </summary>
        private void MarketOpenChangeSettle()
        {
            // Without an instrument there is nothing to query, so the trade times, price card and
            // chart stay as they were.
            if (_currentGoods == null)
            {
                return;
            }

            List<QuoteGoods> quoteList = new List<QuoteGoods> { this._currentGoods };

            this._goodsOpenCloses = this._iQuoteDataService.QueryTradeTime(quoteList);
            this.PriceViewModel.TaskInitQuotePriceView(this._goodsOpenCloses);

            this.SetChartControlCycle(this._goodsOpenCloses);
            // Only the time-sharing cycle is asked to redraw after the trade times change.
            if (CycleType == CycleType.TimeSharing)
            {
                _currentWinControl.NeedRefresh();
            }
        }
        #endregion

        #region 内存释放
        /// <summary>
        /// 资源释放
        /// </summary>
        public void Dispose()
        {
            // Cleanup comes first, so the handlers registered in RegisterMessage are removed
            // before the price card and data manager they use are disposed.
            this.Cleanup();

            if (this._priceViewModel != null)
            {
                this._priceViewModel.Dispose();
            }

            if (_dataMananer != null)
            {
                _dataMananer.Dispose();
            }

            GC.Collect();
        }
        #endregion
    }
}
