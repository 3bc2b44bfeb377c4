/*
 * Shows the tick-by-tick trade list of one quote goods item as columns of rows, paged with Page
 * Up, Page Down and the mouse wheel. GetTickWay, started at construction, loads the day's history
 * through one of two quote service calls chosen by ApplicationParameter.QuotationProxy. It assigns
 * the history to DataSourse and registers a live-quote handler that appends each matching quote as
 * a new tick. Every data or size change goes through UpDate, which jumps to the newest ticks,
 * splits them into ItemSourse column chunks and has DataBing hand each chunk to a SubPenItem
 * column. Page changes take the same path through setPage. Hiding the window unregisters the live
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Zalrilia.ClientTerminal.Analysis.ViewModels;
using Zalrilia.ClientTerminal.Analysis.Utilities;
using Zalrilia.ClientTerminal.Data.Model.Analysis;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Infrastructure.Interfaces;
using Zalrilia.ClientTerminal.Infrastructure.Windows;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Threading;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;

namespace Zalrilia.ClientTerminal.Analysis.Views.PriceCard
{
    /// <summary>
    /// 分价表（大）
    /// </summary>
    public partial class SubPenDetail : ContentWindow
    {
        /// <summary>
        /// 每列的数量最大值
        /// </summary>
        const short c_TikCount = short.MaxValue;
        /// <summary>
        /// One list per visible column, each holding at most ListboxItemCount ticks; rebuilt by
        /// UpDate and setPage, read by DataBing.
        /// </summary>
        List<List<SubPenData>> ItemSourse;

        /// <summary>
        /// Every tick held, oldest first: loaded history plus live ticks, which AddDataItem and
        /// AddDataItems append at the end and trim from the front.
        /// </summary>
        List<SubPenData> _dataSourse = new List<SubPenData>();

        /// <summary>
        /// The goods whose ticks are shown; live quotes are matched against its GoodsCode.
        /// </summary>
        QuoteGoods _quoteGoods = null;

        /// <summary>
        /// The live quote handler the loading task registers. Showing the window registers it again.
        /// </summary>
        Action<List<QuoteGoods>> _receiveRealTimeQuote;

        /// <summary>
        /// Until the first SizeChanged both ListboxCount and ListboxItemCount are 0, so paging and
        /// drawing work with a zero page size until then.
        /// </summary>
        public SubPenDetail(WindowItem item, QuoteGoods goods)
            : base(item)
        {
            ItemSourse = new List<List<SubPenData>>();           

            InitializeComponent();

            this.DataContext = new PriceCardDiskViewModel(goods);

            _quoteGoods = goods;
            List<QuoteGoods> quoteList = new List<QuoteGoods>();
            quoteList.Add(goods);

            // Page Up (Key.Prior) moves one page back and Page Down (Key.Next) one page forward,
            // within 1..LastPage. At a bound the handler returns before e.Handled; any other key
            // falls through to e.Handled = true, so its key-up is marked handled here.
            this.PreviewKeyUp += new KeyEventHandler((o, e) =>
                                                         {
                                                             if (e.Key == Key.Prior)
                                                             {
                                                                 if (CurrentPage <= 1)
                                                                     return;
                                                                 CurrentPage = CurrentPage - 1;

                                                                 setPage(CurrentPage);
                                                             }                                                             
                                                             else if (e.Key == Key.Next)
                                                             {
                                                                 if (CurrentPage >= LastPage)
                                                                     return;

                                                                 CurrentPage = CurrentPage + 1;

                                                                 setPage(CurrentPage);
                                                             }

                                                             e.Handled = true;
                                                         });

            this.PreviewMouseWheel += new MouseWheelEventHandler((o, e) =>
                                                                     {
                                                                         // Wheel up (positive Delta) shows the previous page,
                                                                         // wheel down the next, within the same bounds as the
                                                                         // keys.
                                                                         if (e.Delta > 0)
                                                                         {
                                                                             if (CurrentPage <= 1)
                                                                                 return;
                                                                             CurrentPage = CurrentPage - 1;
                                                                             setPage(CurrentPage);
                                                                         }
                                                                         else
                                                                         {
                                                                             if (CurrentPage >= LastPage)
                                                                                 return;

                                                                             CurrentPage = CurrentPage + 1;
                                                                             setPage(CurrentPage);
                                                                         }

                                                                         e.Handled = true;
                                                                     });

            this.SizeChanged += new SizeChangedEventHandler(UserControl_SizeChanged);                     

            // The history load and live registration happen in GetTickWay, started through the
            // TryStartNew extension with an empty action as second argument; results reach the UI
            // through DataSourse, whose setter queues UpDate on the dispatcher.
            Task.Factory.TryStartNew(GetTickWay, () => { });

            //插件界面是否可见状态变化
            this.IsVisibleChanged += new DependencyPropertyChangedEventHandler(SubPenDetail_IsVisibleChanged);
        }

        void SubPenDetail_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Hiding the window stops live quotes. Showing it again registers them again, once the
            // loading task has registered them the first time.
            if ((bool)e.NewValue.Equals(false))
            {
                //关闭订阅
                Messenger.Default.Unregister<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote);
            }
            else
            {
                List<QuoteGoods> quoteList = new List<QuoteGoods>();
                quoteList.Add(_quoteGoods);
                if (_receiveRealTimeQuote != null)
                {
                    // Unregistered first, so a handler the loading task registered while the window
                    // was shown is not added twice.
                    Messenger.Default.Unregister<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote);
                    Messenger.Default.Register<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote, _receiveRealTimeQuote);
                }
            }
        }

        /// <summary>
        /// 1-based page index; UpDate resets it to LastPage, keys and wheel move it, and setPage
        /// reads it to pick the first tick, so callers set it before calling.
        /// </summary>
        public int CurrentPage { get; set; }

        public int LastPage
        {
            get
            {
                try
                {
                    // Page count is the tick count divided by the page size, rounded up and at
                    // least 1. Example: 25 ticks with 3 columns of 4 rows (12 per page) gives 25 /
                    // 12 = 2, and 2 < 2.08 raises it to 3; 0 ticks gives 0, raised to 1.
                    int intPage = _dataSourse.Count / (ListboxCount * ListboxItemCount);
                    if (intPage < (double)_dataSourse.Count / (double)(ListboxCount * ListboxItemCount))
                    {
                        intPage++;
                    }

                    if (intPage <= 0)
                    {
                        intPage = 1;
                    }

                    return intPage;
                }
                catch (Exception)
                {
                    // Before the first size change the page size is 0, the integer division throws
                    // DivideByZeroException, and the count falls back to 1.
                    return 1;
                }

            }
        }

        public List<SubPenData> DataSourse
        {
            get { return _dataSourse; }
            set
            {
                _dataSourse = value;
                // Queued on the window's dispatcher so UpDate runs on the UI thread even when the
                // loading task assigns the list; the list is stored as given, without the
                // 1000-entry cap.
                this.Dispatcher.BeginInvoke(new Action(UpDate));
            }
        }

        public void AddDataItem(SubPenData value)
        {
            if (value == null) return;
            _dataSourse.Add(value);

            // Keeps at most the newest 1000 ticks by removing from the front. A large history set
            // through DataSourse is trimmed on the first append: 5000 ticks plus one removes the
            // 4001 oldest.
            if (_dataSourse.Count > 1000)
            {
                while (_dataSourse.Count > 1000)
                {
                    _dataSourse.RemoveAt(0);
                }
            }

            // Each append redraws and jumps to the newest ticks, so a view paged back returns to
            // the latest page on every live quote.
            UpDate();
        }
        public void AddDataItems(SubPenData[] value)
        {
            if (value == null) return;
            // Same cap and redraw as AddDataItem, for a batch; a null array is ignored.
            _dataSourse.AddRange(value);

            if (_dataSourse.Count > 1000)
            {
                while (_dataSourse.Count > 1000)
                {
                    _dataSourse.RemoveAt(0);
                }
            }

            UpDate();
        }

        /// <summary>
        /// Columns and rows per column, set from the window size in UserControl_SizeChanged; their
        /// product is the page size used by LastPage, UpDate and setPage.
        /// </summary>
        public int ListboxCount { get; set; }
        public int ListboxItemCount { get; set; }
        /// <summary>
        /// 大小界面变换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // 50 pixels of the height are left out of the rows. Example: 460 by 300 gives 460 /
            // 150 = 3.07, so 3 columns, and 250 / 20 = 12.5, floored to 12 rows per column.
            double height = this.ActualHeight - 50;
            double width = this.ActualWidth;
            if (height <= 0 || width <= 0)
                return;
            // Convert.ToInt16 rounds to the nearest whole number with halves to even, so a width
            // of 230 gives 1.53 and 2 columns, and a width of 75 or less rounds to 0 and is raised
            // to 1.
            int ListboxCount = Convert.ToInt16(width / 150);

            if (ListboxCount < 1)
                ListboxCount += 1;

            this.ListboxCount = ListboxCount;

            int ListboxItemCount = (int)(Math.Floor(height / 20));
            if (ListboxItemCount < 1)
                ListboxItemCount += 1;

            this.ListboxItemCount = ListboxItemCount;

            // Columns are rebuilt only when their count changes; a height-only change keeps the
            // SubPenItem controls and just redraws through UpDate.
            if (this.grid.Children.Count != ListboxCount)
            {
                SubPenItem grdChartListItem = null;

                this.grid.Children.Clear();
                this.grid.ColumnDefinitions.Clear();
                for (int i = 0; i < ListboxCount; i++)
                {
                    this.grid.ColumnDefinitions.Add(new ColumnDefinition() { });
                    grdChartListItem = new SubPenItem();
                    // Selecting a row in one column clears the selection in every other column, so
                    // at most one row is selected across the grid.
                    grdChartListItem.lbx.SelectionChanged += new SelectionChangedEventHandler((o, s) =>
                    {
                        ListBox ss = o as ListBox;
                        if (ss.SelectedIndex > -1)
                        {
                            for (int y = 0; y < this.grid.Children.Count; y++)
                            {
                                if (!o.Equals((this.grid.Children[y] as SubPenItem).lbx))
                                {
                                    (this.grid.Children[y] as SubPenItem).lbx.SelectedIndex = -1;
                                }
                            }
                        }
                    });
                    Grid.SetColumn(grdChartListItem, i);
                    this.grid.Children.Add(grdChartListItem);

                    // Every column but the last gets a right border as a divider.
                    if (ListboxCount > 1)
                    {
                        if (i < ListboxCount - 1 && i != ListboxCount - 1)
                        {
                            grdChartListItem.BorderThickness = new Thickness(0, 0, 1, 0);
                        }
                    }
                }
            }
            UpDate();
        }

        /// <summary>
        /// Same one-selection-across-columns rule as the handlers attached in
        /// UserControl_SizeChanged, for a ListBox that raises this handler.
        /// </summary>
        void lbx_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox lbx = sender as ListBox;
            if (lbx.SelectedIndex > -1)
            {
                for (int i = 0; i < this.grid.Children.Count; i++)
                {
                    if (!sender.Equals((this.grid.Children[i] as SubPenItem).lbx))
                    {
                        (this.grid.Children[i] as SubPenItem).lbx.SelectedIndex = -1;
                    }
                }
            }
        }

        void UpDate()
        {
            // Shows the newest page-size ticks, not a page boundary counted from the start: with
            // 25 ticks and 12 per page it shows ticks 13 to 24 as columns 13-16, 17-20 and 21-24,
            // while CurrentPage becomes 3.
            CurrentPage = this.LastPage;
            ItemSourse.Clear();

            List<SubPenData> _itemSourse = new List<SubPenData>();

            int iCount = _dataSourse.Count - ListboxCount * ListboxItemCount;

            if (iCount < 0)
                iCount = 0;

            for (int i = iCount; i < _dataSourse.Count; i++)
            {
                if (i < 0)//超过明细捕捉次数
                    i = 0;
                _itemSourse.Add(_dataSourse[(int)i]);
                // A chunk closes when it reaches ListboxItemCount or at the last tick, so only the
                // final column can be short.
                if (_itemSourse.Count == ListboxItemCount || i == _dataSourse.Count - 1)
                {
                    ItemSourse.Add(_itemSourse);
                    _itemSourse = new List<SubPenData>();
                }
            }
            DataBing();
        }

        /// <summary>
        /// Hands chunk i to column i and clears columns without a chunk. In the last filled column
        /// the bottom row is selected, which through the selection handlers clears the other
        /// columns, so the last tick shown stays highlighted.
        /// </summary>
        void DataBing()
        {
            SubPenItem grdChartListItem = null;
            for (int i = 0; i < ListboxCount; i++)
            {
                grdChartListItem = this.grid.Children[i] as SubPenItem;
                if (grdChartListItem != null)
                {
                    if (ItemSourse.Count > i)
                    {
                        grdChartListItem.DisplaySource = ItemSourse[i];
                        if (i == ItemSourse.Count - 1)
                            grdChartListItem.lbx.SelectedIndex = grdChartListItem.lbx.Items.Count - 1;
                    }
                    else
                        grdChartListItem.DisplaySource = null;
                }

            }
        }

        /// <summary>
        /// Loads today's ticks through the quote data service, then starts live appends. The time
        /// window defaults to server-time midnight through the next midnight; a trade rule whose
        /// Sort matches the goods' Sort narrows it to the first session's open and the last
        /// session's close. If QueryTradeTime returns null or nothing, no history is loaded and no
        /// live handler is registered.
        /// </summary>
        public void GetTickDataFromTCP()
        {

            var _quoteDataService = SimpleIoc.Default.GetInstance<IQuoteDataService>();
            var tradeRules = _quoteDataService.QueryTradeTime(new List<QuoteGoods>() { _quoteGoods });
            if (tradeRules != null && tradeRules.Any())
            {
                var tradeRule = tradeRules.FirstOrDefault(item => _quoteGoods.Sort == item.Sort.ToString());
                DateTime now = ApplicationParameter.ServerTimeNow;
                DateTime startTime = now.Date;
                DateTime endTime = ApplicationParameter.ServerTimeNow.Date.AddHours(24);

                if (tradeRule != null)
                {
                    startTime = tradeRule.OpenCloseTimes[0].OpenDate;
                    endTime = tradeRule.OpenCloseTimes[tradeRule.OpenCloseTimes.Count - 1].CloseDate;
                }

                // Requests at most c_TikCount (32767) ticks.
                var penList = _quoteDataService.GetHistoryPenData(_quoteGoods, startTime, endTime, c_TikCount);

                this.DataSourse = penList;
                // The handler is kept in _receiveRealTimeQuote so the visibility handler can
                // register it again. For each incoming list it takes the first quote with this
                // goods' GoodsCode, turns its display date, current price and volume into a tick,
                // and queues AddDataItem on the UI dispatcher.
                Messenger.Default.Register<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote, _receiveRealTimeQuote = (quoteList) =>
                {
                    if (quoteList != null && quoteList.Any())
                    {
                        foreach (var item in quoteList)
                        {
                            if (item != null)
                            {
                                if (_quoteGoods.GoodsCode == item.GoodsCode)
                                {
                                    SubPenData penData = new SubPenData
                                    {
                                        Time = item.DateDisplay,
                                        Price = item.CurrentPrice,
                                        CompleteQte = item.Volume,
                                    };

                                    DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() =>
                                                                              AddDataItem(penData)));
                                    break;
                                }
                            }
                        }
                    }
                });
            }         
        }

        void GetTickWay()
        {
            // Both paths assign DataSourse and register the live handler; GetTickDataFromTCP does
            // so only when trade rules come back.
            if (ApplicationParameter.QuotationProxy == 0) 
                GetTickData();
            else
                GetTickDataFromTCP();
        }

        /// <summary>
        /// 获取腾单数据，最大取32767笔
        /// </summary>
        public void GetTickData()
        {
            // Session times come from the goods' exchange code; without any, the window is
            // server-time midnight to the next midnight, otherwise the first session's open to the
            // last session's close.
            List<ZalriLia.Chart.Data.Models.OpenCloseTime> listOpenCloseTime = Zalrilia.ClientTerminal.Analysis.Utilities.HistoryCycleExtensions.GetOpenCloseTimes(_quoteGoods.ExchangeCode);

            DateTime openTime = ApplicationParameter.ServerTimeNow.Date;//当期交易日开盘时间,昨收之后的时间
            DateTime closeTime = ApplicationParameter.ServerTimeNow.Date.AddHours(24);

            if (listOpenCloseTime != null && listOpenCloseTime.Any())
            {
                openTime = listOpenCloseTime[0].OpenTime;
                closeTime = listOpenCloseTime[listOpenCloseTime.Count - 1].CloseTime;
            }

            var _quoteDataService = SimpleIoc.Default.GetInstance<IQuoteDataService>();
            var penList = _quoteDataService.GetHistoryTikFromServer(_quoteGoods, openTime, closeTime, c_TikCount);
            // The result is copied into a new list, so later appends and trims change only this
            // window's list.
            this.DataSourse = new List<SubPenData>(penList);
            // Registered here whatever the history returned, with the same matching and queuing as
            // in GetTickDataFromTCP.
            Messenger.Default.Register<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote, _receiveRealTimeQuote = (quoteList) =>
            {
                if (quoteList != null && quoteList.Any())
                {
                    foreach (var item in quoteList)
                    {
                        if (item != null)
                        {
                            if (_quoteGoods.GoodsCode == item.GoodsCode)
                            {
                                SubPenData penData = new SubPenData
                                {
                                    Time = item.DateDisplay,
                                    Price = item.CurrentPrice,
                                    CompleteQte = item.Volume,
                                };

                                DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() =>
                                    AddDataItem(penData)));
                                break;
                            }
                        }
                    }
                }
            });

        }

        void setPage(int page)
        {
            // Pages outside 1..LastPage are ignored.
            if (page < 1 || page > LastPage)
                return;
            ItemSourse.Clear();

            List<SubPenData> _itemSourse = new List<SubPenData>();

            // A page starts at (CurrentPage - 1) times the page size: with 12 per page, page 2
            // starts at tick 12 and is split into columns of ListboxItemCount, stopping early at
            // the last tick.
            int iCount = (CurrentPage - 1) * ListboxCount * ListboxItemCount;

            if (iCount < 0)
                iCount = 0;

            for (int i = iCount; i < iCount + ListboxCount * ListboxItemCount; i++)
            {
                _itemSourse.Add(_dataSourse[(int)i]);
                if (_itemSourse.Count == ListboxItemCount || (i == _dataSourse.Count - 1))
                {
                    ItemSourse.Add(_itemSourse);
                    if (i == _dataSourse.Count - 1)
                        break;
                    _itemSourse = new List<SubPenData>();
                }
            }

            DataBing();
        }

        #region IRefreshWindow 成员

        /// <summary>
        /// Hands this goods to PriceCardHelper.OpenSubPenDetail with false instead of reloading
        /// this window's data itself.
        /// </summary>
        public override void Refresh()
        {
            PriceCardHelper.OpenSubPenDetail(this._quoteGoods, false);
        }
        #endregion
    }
}
