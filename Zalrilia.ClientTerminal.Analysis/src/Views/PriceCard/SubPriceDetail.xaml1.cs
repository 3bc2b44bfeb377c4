/*
 * Shows a price-volume table for one goods item. Ticks for the current trading session are grouped
 * by price into rows, each holding that price's traded volume and the session total, and the rows
 * are laid out across side-by-side list columns sized to the window. A background task picks a
 * data source, loads history, sets DataSourse and registers a live-quote handler that passes each
 * matching quote through AddSubPen. Setting DataSourse queues UpDate onto the UI thread, which
 * shows the newest rows, and PageUp, PageDown and the mouse wheel page through the rest via
 * SetPage. Resizing recomputes the column count and rows per column, and hiding the window drops
 * the live handler until it is shown again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Shell;
using Zalrilia.ClientTerminal.Infrastructure.Windows;
using Zalrilia.ClientTerminal.Analysis.ViewModels;
using Zalrilia.ClientTerminal.Infrastructure.Interfaces;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Analysis;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Infrastructure.Helpers;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Enums;
using System.Threading.Tasks;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Analysis.Utilities;
using ZalriLia.Chart.Data.Models;

namespace Zalrilia.ClientTerminal.Analysis.Views.PriceCard
{
    /// <summary>
    /// SubPriceDetail.xaml 的交互逻辑
    /// </summary>
    public partial class SubPriceDetail : ContentWindow
    {
        //通联接口单日最大请求100000，MT5接口单日最大请求32767
        private const Int16 c_TikCount = 32767;
        /// <summary>
        /// Running sum of every tick volume fed in. InitData sets it and AddSubPen adds to it, and
        /// each price row's TotalQte is overwritten with it.
        /// </summary>
        public long TotalVolumn { get; set; }

        /// <summary>
        /// One inner list per visible column, each holding at most ListboxItemCount rows. UpDate
        /// and SetPage rebuild it, and DataBing reads it.
        /// </summary>
        List<List<SubPriceData>> ItemSourse = new List<List<SubPriceData>>();

        Dictionary<decimal, SubPriceData> _dictionarySource = new Dictionary<decimal, SubPriceData>();

        /// <summary>
        /// The goods this window shows. History is requested for it, and live quotes are matched
        /// against its GoodsCode.
        /// </summary>
        QuoteGoods _quoteGoods;

        /// <summary>
        /// The live quote handler the loading task registers. Showing the window registers it again.
        /// </summary>
        Action<List<QuoteGoods>> _receiveRealTimeQuote;

        /// <summary>
        /// Builds the view model, wires paging input and resizing, then starts loading on a
        /// background task so the window can open before data arrives.
        /// </summary>
        public SubPriceDetail(WindowItem item, QuoteGoods goods)
            : base(item)
        {
            InitializeComponent();
            DataContext = new PriceCardDiskViewModel(goods);
            _quoteGoods = goods;
            // PageUp moves toward older rows and PageDown toward newer ones. At either end the
            // handler returns before setting Handled, so the key keeps routing.
            this.PreviewKeyUp += (o, e) =>
            {
                if (e.Key == Key.PageUp)
                {
                    if (CurrentPage <= 1)
                        return;
                    CurrentPage--;
                    SetPage(CurrentPage);
                }
                else if (e.Key == Key.PageDown)
                {
                    if (CurrentPage >= LastPage)
                        return;
                    CurrentPage++;
                    SetPage(CurrentPage);
                }
                e.Handled = true;
            };

            // Wheel up pages back and wheel down pages forward, with the same end-of-range
            // behaviour as the keys.
            this.PreviewMouseWheel += (o, e) =>
            {
                if (e.Delta > 0)
                {
                    if (CurrentPage <= 1)
                        return;
                    CurrentPage--;
                    SetPage(CurrentPage);
                }
                else
                {
                    if (CurrentPage >= LastPage)
                        return;
                    CurrentPage++;
                    SetPage(CurrentPage);
                }
                e.Handled = true;
            };
            this.SizeChanged += new SizeChangedEventHandler(UserControl_SizeChanged);
            //获取淘宝接口要时间，会造成界面卡顿，优化为获取数据异步操作；
            System.Threading.Tasks.Task.Factory.TryStartNew(GetTickWay, () => { });

            this.IsVisibleChanged += new DependencyPropertyChangedEventHandler(SubPriceDetail_IsVisibleChanged);
        }

        private void SubPriceDetail_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (Convert.ToBoolean(e.NewValue) == false)
            {
                // Stops live updates while hidden. The other branch registers them again when the
                // window becomes visible, once the loading task has registered them the first time.
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Unregister<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote);
            }
            else
            {
                List<QuoteGoods> goods = new List<QuoteGoods>();
                goods.Add(_quoteGoods);
                if (_receiveRealTimeQuote != null)
                {
                    // Unregistered first, so a handler the loading task registered while the window
                    // was shown is not added twice.
                    Messenger.Default.Unregister<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote);
                    Messenger.Default.Register<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote, _receiveRealTimeQuote);
                }
            }
        }

        //当前页
        public int CurrentPage { get; set; }

        /// <summary>
        /// Number of pages at the current layout, rounded up. With 45 rows in 2 columns of 20 (40
        /// per page), 45/40 = 1, which is raised to 2 because 1 &lt; 1.125. Before the first resize
        /// both counts are 0, so the integer division throws DivideByZeroException and the catch
        /// returns 1.
        /// </summary>
        public int LastPage
        {
            get
            {
                try
                {
                    int lastPage = _dataSourse.Count / (ListboxCount * ListboxItemCount);
                    if (lastPage < (double)_dataSourse.Count / (ListboxCount * ListboxItemCount))
                        lastPage += 1;
                    // An empty list gives 0 pages, so at least one page is reported to keep the
                    // paging bounds valid.
                    if (lastPage <= 0)
                        lastPage = 1;
                    return lastPage;
                }
                catch (Exception)
                {
                    return 1;
                }
            }
        }

        List<SubPriceData> _dataSourse = new List<SubPriceData>();
        /// <summary>
        /// Replacing the list queues UpDate through the dispatcher, so the loading task can assign
        /// it while the grid is only touched on the UI thread.
        /// </summary>
        public List<SubPriceData> DataSourse
        {
            get { return _dataSourse; }
            set
            {
                _dataSourse = value;
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    UpDate();
                }));
            }
        }

        /// <summary>
        /// Appends a row and keeps only the newest 1000 by dropping from the front: adding a row to
        /// 1000 removes the oldest and leaves 1000. Unlike the DataSourse setter, it calls UpDate
        /// directly, so under WPF it must run on the UI thread.
        /// </summary>
        public void AddDataItem(SubPriceData value)
        {

            if (value == null)
                return;
            _dataSourse.Add(value);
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
        /// Same cap as AddDataItem: appending 10 rows to 995 removes the 5 oldest.
        /// </summary>
        public void AddDataItems(SubPriceData[] value)
        {
            if (value == null)
                return;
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
        /// 显示列表数量
        /// </summary>
        public int ListboxCount { get; set; }
        /// <summary>
        /// 显示列表中数据行数量
        /// </summary>
        public int ListboxItemCount { get; set; }

        /// <summary>
        /// Fits 250-pixel columns across the width and 20-pixel rows down the height less 50.
        /// Convert.ToInt16 rounds half to even, so a width of 800 gives 3 columns and 875 gives 4,
        /// and a height of 900 gives 42 rows. Widths up to 125 round to 0 and are raised to 1.
        /// </summary>
        void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            //添加高度减50的原因：当窗口高度变大、变小是，ListBox内Item新增与减少的时候，影响布局；
            var height = this.ActualHeight - 50;
            var width = this.ActualWidth;
            if (height <= 0 || width <= 0)
                return;
            //列表数量
            int col = Convert.ToInt16(width / 250);
            if (col < 1)
                col = col + 1;
            ListboxCount = col;

            //每个列表内数据数量
            int row = (int)Math.Floor(height / 20);
            if (row < 1)
                row = row + 1;
            ListboxItemCount = row;

            // Columns are rebuilt only when their count changes. A change in height alone keeps
            // the existing SubPriceItem controls and only re-renders the rows.
            if (grid.Children.Count != col)
            {
                SubPriceItem item = null;
                grid.Children.Clear();
                grid.ColumnDefinitions.Clear();
                for (int i = 0; i < col; i++)
                {
                    grid.ColumnDefinitions.Add(new ColumnDefinition());
                    item = new SubPriceItem();
                    // Selecting a row in one column clears the selection in every other column, so
                    // at most one row is highlighted across the grid.
                    item.lbx.SelectionChanged += (o, s) =>
                    {
                        ListBox tempitem = o as ListBox;
                        if (tempitem.SelectedIndex > -1)
                        {
                            for (int j = 0; j < grid.Children.Count; j++)
                            {
                                if (o.Equals((grid.Children[j] as SubPriceItem).lbx) == false)
                                {
                                    (grid.Children[j] as SubPriceItem).lbx.SelectedIndex = -1;
                                }
                            }
                        }
                    };

                    Grid.SetColumn(item, i);
                    grid.Children.Add(item);

                    // Each column except the last gets a right border as a divider, and a single
                    // column gets none.
                    if (col > 1 && i < col - 1 && i != col - 1)
                        item.BorderThickness = new Thickness(0, 0, 1, 0);
                }
            }
            UpDate();
        }

        /// <summary>
        /// Same single-selection rule as the handler attached when columns are built.
        /// </summary>
        private void lbx_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox lisebox = sender as ListBox;
            if (lisebox.SelectedIndex > -1)
            {
                for (int j = 0; j < grid.Children.Count; j++)
                {
                    if (sender.Equals((grid.Children[j] as SubPriceItem).lbx) == false)
                    {
                        (grid.Children[j] as SubPriceItem).lbx.SelectedIndex = -1;
                    }
                }
            }
        }

        //刷新
        private void UpDate()
        {
            // Jumps to the last page and fills it with the newest ListboxCount*ListboxItemCount
            // rows, split into one chunk per column. With 45 rows and a 2x20 layout, startNum is
            // 5, and rows 5-24 and 25-44 form two columns. With 15 rows, the single partial chunk
            // is closed by the last-index test.
            CurrentPage = LastPage;
            ItemSourse.Clear();
            List<SubPriceData> list = new List<SubPriceData>();
            int startNum = _dataSourse.Count - ListboxCount * ListboxItemCount;
            if (startNum < 0)
                startNum = 0;
            for (int i = startNum; i < _dataSourse.Count; i++)
            {
                if (i < 0)
                    i = 0;
                list.Add(_dataSourse[i]);
                if (list.Count == ListboxItemCount || i == _dataSourse.Count - 1)
                {
                    ItemSourse.Add(list);
                    list = new List<SubPriceData>();
                }
            }
            DataBing();
        }

        //数据绑定
        private void DataBing()
        {
            SubPriceItem speItem = null;
            // Hands chunk i to column i and clears columns that have no chunk. The last filled
            // column selects its bottom row, which on the last page is the newest row. The resize
            // handler keeps the grid's child count equal to ListboxCount.
            for (int i = 0; i < ListboxCount; i++)
            {
                speItem = grid.Children[i] as SubPriceItem;
                if (speItem != null)
                {
                    if (ItemSourse.Count > i)
                    {
                        speItem.DisplaySource = ItemSourse[i];
                        if (i == ItemSourse.Count - 1)
                        {
                            speItem.lbx.SelectedIndex = speItem.lbx.Items.Count - 1;
                        }
                    }
                    else
                        speItem.DisplaySource = null;
                }
            }
        }

        //设置第几页
        private void SetPage(int page)
        {
            // Reads CurrentPage rather than page, so callers set CurrentPage first. Page 2 in a
            // 2x20 layout starts at row 40, and the loop stops at the final row, so a short last
            // page yields fewer or shorter chunks.
            if (page < 1 || page > LastPage)
                return;
            ItemSourse.Clear();
            List<SubPriceData> list = new List<SubPriceData>();
            int startNum = (CurrentPage - 1) * ListboxCount * ListboxItemCount;
            if (startNum < 0)
                startNum = 0;
            for (int i = startNum; i < startNum + ListboxCount * ListboxItemCount; i++)
            {
                list.Add(_dataSourse[i]);
                if (list.Count == ListboxItemCount || i == _dataSourse.Count - 1)
                {
                    ItemSourse.Add(list);
                    if (i == _dataSourse.Count - 1)
                        break;
                    list = new List<SubPriceData>();
                }
            }
            DataBing();
        }

        public override void Refresh()
        {
            PriceCardHelper.OpenSubPriceDetail(_quoteGoods, false);
        }
        /// <summary>
        /// Grouping map keyed by price. Its values are the same SubPriceData objects handed to
        /// DataSourse, so in-place volume changes reach rows already shown on the next refresh.
        /// </summary>
        Dictionary<decimal, SubPriceData> _dicSubPriceList = new Dictionary<decimal, SubPriceData>();
        public Dictionary<decimal, SubPriceData> DicSubPriceList
        {
            get { return _dicSubPriceList; }
        }

        /// <summary>
        /// 从套接口API获取TICK数据
        /// </summary>
        public void GetTickDataFromTCP()
        {
            // Used for any quotation proxy other than Goquant. Nothing is loaded or registered
            // when no trade-time rules come back.
            var rules = SimpleIoc.Default.GetInstance<IQuoteDataService>();
            //获取交易时间规则
            var ruleList = rules.QueryTradeTime(new List<QuoteGoods> { _quoteGoods });
            if (ruleList != null && ruleList.Any())
            {
                // Picks the rule whose Sort matches the goods' Sort and takes its first session's
                // open and last session's close as the window. Without a match, the server's
                // current day from midnight to midnight is used.
                var currentTradeDay = ruleList.FirstOrDefault(item => _quoteGoods.Sort == item.Sort.ToString());
                var openDate = ApplicationParameter.ServerTimeNow.Date;
                var closeDate = ApplicationParameter.ServerTimeNow.Date.AddHours(24);
                if (currentTradeDay != null)
                {
                    openDate = currentTradeDay.OpenCloseTimes[0].OpenDate;
                    closeDate = currentTradeDay.OpenCloseTimes[currentTradeDay.OpenCloseTimes.Count - 1].CloseDate;
                }
                var list = rules.GetHistoryPenData(_quoteGoods, openDate, closeDate, c_TikCount);
                DataSourse = InitData(list);
                // The handler is kept in _receiveRealTimeQuote so the visibility handler can
                // register it again later. Each quote for this goods becomes one tick carrying the
                // quote's current price and Volume.
                Messenger.Default.Register<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote, _receiveRealTimeQuote = (quoteList) =>
                {
                    if (quoteList == null || !quoteList.Any())
                        return;
                    foreach (var item in quoteList)
                    {
                        if (item != null && _quoteGoods.GoodsCode == item.GoodsCode)
                        {
                            SubPenData temp = new SubPenData
                            {
                                Time = item.DateDisplay,
                                Price = item.CurrentPrice,
                                CompleteQte = item.Volume,
                            };
                            AddSubPen(temp);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Runs on the background task started in the constructor and chooses the history source by
        /// quotation proxy.
        /// </summary>
        void GetTickWay()
        {
            if (ApplicationParameter.QuotationProxy == AppQuotationProxy.Goquant)
            {
                this.GetTickData();
                return;
            }
            this.GetTickDataFromTCP();
        }

        /// <summary>
        /// 从淘宝获取Tick数据
        /// </summary>
        public void GetTickData()
        {
            //获取交易时间规则
            var list = _quoteGoods.ExchangeCode.GetOpenCloseTimes();
            // Defaults to the server's current day, replaced by the exchange's first open and last
            // close when sessions are known. Unlike the other path, history is loaded and the
            // handler registered even when the session list is empty.
            var startTime = ApplicationParameter.ServerTimeNow.Date;
            var endTime = ApplicationParameter.ServerTimeNow.Date.AddHours(24);
            if (list != null && list.Any())
            {
                startTime = list[0].OpenTime;
                endTime = list[list.Count - 1].CloseTime;
            }
            var rules = SimpleIoc.Default.GetInstance<IQuoteDataService>();
            var pendData = rules.GetHistoryTikFromServer(_quoteGoods, startTime, endTime, c_TikCount);
            var allSourse = new List<SubPenData>(pendData);
            DataSourse = InitData(allSourse);
            Messenger.Default.Register<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote, _receiveRealTimeQuote = (quoteList) =>
            {
                if (quoteList == null || !quoteList.Any())
                    return;
                foreach (var item in quoteList)
                {
                    if (item != null && _quoteGoods.GoodsCode == item.GoodsCode)
                    {
                        SubPenData temp = new SubPenData
                        {
                            Time = item.DateDisplay,
                            Price = item.CurrentPrice,
                            CompleteQte = item.Volume,
                        };
                        AddSubPen(temp);
                    }
                }
            });
        }
        /// <summary>
        /// 拼装 SubPriceData
        /// </summary>
        /// <param name="subPenData"></param>
        public void AddSubPen(SubPenData subPenData)
        {
            // Adds one tick to the total and to its price row, creating the row if the price is
            // new, then writes the new total onto every row. Example: rows 10.5:4 and 10.6:2 with
            // total 6, plus a tick at 10.6 of 3, give 10.6:5 and a total of 9 on both rows.
            // Assigning DataSourse queues the redraw.
            TotalVolumn += subPenData.CompleteQte;
            if (_dicSubPriceList.ContainsKey(subPenData.Price))
            {
                _dicSubPriceList[subPenData.Price].CompleteQte = _dicSubPriceList[subPenData.Price].CompleteQte + subPenData.CompleteQte;
            }
            else
            {
                _dicSubPriceList[subPenData.Price] = new SubPriceData
                {
                    CompleteQte = subPenData.CompleteQte,
                    Price = subPenData.Price,
                    TotalQte = TotalVolumn
                };
            }
            foreach (var item in _dicSubPriceList.Keys)
            {
                _dicSubPriceList[item].TotalQte = TotalVolumn;
            }
            DataSourse = _dicSubPriceList.Values.ToList();
        }
        /// <summary>
        /// 拼装 SubPriceData
        /// </summary>
        /// <param name="allSource"></param>
        /// <returns></returns>
        public List<SubPriceData> InitData(List<SubPenData> allSource)
        {
            // Empty input returns an empty list and leaves the dictionary and TotalVolumn as they
            // were.
            if (allSource == null || !allSource.Any())
            {
                return new List<SubPriceData>();
            }
            // The total is summed before the loop so every new row gets the final value. Ticks
            // 10.5:3, 10.6:2 and 10.5:1 give rows 10.5:4 and 10.6:2, each with TotalQte 6.
            TotalVolumn = allSource.Sum(subPen => subPen.CompleteQte);
            // Clearing drops earlier groupings, so a reload starts fresh and later live ticks
            // build on this history.
            _dicSubPriceList.Clear();
            for (int i = 0; i < allSource.Count; i++)
            {
                if (_dicSubPriceList.ContainsKey(allSource[i].Price))
                {
                    _dicSubPriceList[allSource[i].Price].CompleteQte += allSource[i].CompleteQte;
                }
                else
                {
                    _dicSubPriceList[allSource[i].Price] = new SubPriceData
                    {
                        CompleteQte = allSource[i].CompleteQte,
                        Price = allSource[i].Price,
                        TotalQte = TotalVolumn
                    };
                }
            }
            return _dicSubPriceList.Values.ToList();
        }
    }
}
