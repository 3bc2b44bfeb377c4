/*
 * Shows a live price card for one goods item: it loads the day's tick history, hands it to every
 * sub-view in UpdateSubList, then adds each new real-time quote for the same goods code to those
 * sub-views. TaskInitQuotePriceView runs the history load in a task; UiInitQuotePriceView builds
 * the card and sets Height, which Reflash later passes to the sub-views. Updates to the sub-views
 * are queued on the WPF dispatcher. Dispose releases the task, the messenger subscription and
 * every sub-view.
 */
using Zalrilia.ClientTerminal.Analysis.Utilities;
using Zalrilia.ClientTerminal.Analysis.Views.PriceCard;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Analysis;
using Zalrilia.ClientTerminal.Data.Quote;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Resources;
using ZalriLia.Chart.Data.Models;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.PC.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Zalrilia.ClientTerminal.Analysis.ViewModels
{
    public class QuotePriceViewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Upper bound on how many ticks a history request asks for; it stays at short.MaxValue
        /// unless ApplicationParameter.QuoteTickCount is positive.
        /// </summary>
        private short _tickCount = short.MaxValue;
        /// <summary>
        /// 需要更新的界面集合
        /// </summary>
        private List<SubViewModelBase> _updateSubList = new List<SubViewModelBase>();
        public IQuoteDataService _iQuoteDataService;
        /// <summary>
        /// Cached trade-time rules used by GetHistoryTikDatasFromTCPPoint; filled by
        /// TaskInitQuotePriceView or, if empty, queried from the service on first use.
        /// </summary>
        private List<TradeDateRules> tradeDateRules;
        private QuoteGoods _currentGoods;
        private FrameworkElement _goodsCategory;
        private Task _tikTask;
        private double _height;
        private bool _isBusy;

        /// <summary>
        /// 比价界面
        /// </summary>
        public FrameworkElement GoodsCategory
        {
            get { return _goodsCategory; }
            set { Set(() => GoodsCategory, ref _goodsCategory, value); }
        }
        public QuoteGoods Goods
        {
            get { return _currentGoods; }
            set { Set(() => Goods, ref _currentGoods, value);
            // Keeps an existing price card bound to the new goods; before UiInitQuotePriceView
            // creates the card there is nothing to rebind.
            if (_goodsCategory != null) _goodsCategory.DataContext = _currentGoods;
            }
        }

        public List<SubViewModelBase> UpdateSubList
        {
            get { return _updateSubList; }
        }

        public double Height
        {
            get { return _height; }
            set { Set(() => Height, ref _height, value); }
        }
        //=====================================================Constructors
        public bool IsBusy
        {
            get { return _isBusy; }
            set { Set(() => IsBusy, ref _isBusy, value); }
        }

        public QuotePriceViewModel(QuoteGoods goods)
        {
            Goods = goods;
            // The quote service is resolved once here from SimpleIoc, so it must be registered
            // before this view model is built.
            _iQuoteDataService = SimpleIoc.Default.GetInstance<IQuoteDataService>();
            if (ApplicationParameter.QuoteTickCount > 0)
            {
                _tickCount = ApplicationParameter.QuoteTickCount;
            }
        }

        //=====================================================Functions

        static object _lockObject = new object();

        public void TaskInitQuotePriceView(List<TradeDateRules> tradeRuleses)
        {
            SetGoodsTradeRules(tradeRuleses); // 记录交易时间
            // The first delegate fetches and distributes history; the second, also handed to
            // TryStartNew, clears IsBusy and subscribes to real-time quotes.
            _tikTask = Task.Factory.TryStartNew(() =>
            {
                var subSource = GetHistoryTikWay();

                Reflash(subSource);
            }, () =>
            {
                IsBusy = false;
                //  注册实时行情
                RegReadTimeQuote();
            });
        }

        public void UiInitQuotePriceView(double height)
        {
            // Reads _currentGoods.Category, so Goods must be non-null; categories that no case
            // names fall to the current-price card, as in the default branch.
            switch (_currentGoods.Category)
            {
                case QuoteCategoryType.AskBid:
                    GoodsCategory = new PriceCardDiskAskBid(_currentGoods);
                    break;
                case QuoteCategoryType.匹配报价:
                case QuoteCategoryType.MakeMatch:
                case QuoteCategoryType.团体报价:
                    GoodsCategory = new PriceCardDiskMakeMatch(_currentGoods);
                    break;
                case QuoteCategoryType.CurrentPrice:
                case QuoteCategoryType.价格询盘:
                    GoodsCategory = new PriceCardDiskCurrentPrice(_currentGoods);
                    break;
                default:
                    GoodsCategory = new PriceCardDiskCurrentPrice(_currentGoods);
                    break;
            }
            Height = height;
        }

        /// <summary>
        /// 获取历史明细数据
        /// </summary>
        /// <returns></returns>
        public List<SubPenData> GetHistoryTikDatas()
        {
            // With no session list, the window is the whole server day, for example 00:00 to the
            // next day's 00:00.
            var openCloses = Goods.ExchangeCode.GetOpenCloseTimes();
            DateTime dtOpen = ApplicationParameter.ServerTimeNow.Date;
            DateTime dtClose = ApplicationParameter.ServerTimeNow.Date.AddHours(24);
            // 新逻辑，如果合约添加视图的时候设置时间范围,交易所默认24小时
            if (openCloses != null && openCloses.Any())
            {
                // The window spans the first session's open to the last session's close; sessions
                // 09:00–11:30 and 13:30–15:00 give 09:00–15:00, including the midday gap.
                dtOpen = openCloses[0].OpenTime;
                dtClose = openCloses[openCloses.Count - 1].CloseTime;
            }
            return _iQuoteDataService.GetHistoryTikFromServer(Goods, dtOpen, dtClose, _tickCount);
        }

        /// <summary>
        /// 按交易日期和交易市场获取历史明细数据
        /// </summary>
        /// <returns></returns>
        public List<SubPenData> GetHistoryTikDatasFromTCPPoint()
        {
            // Falls back to asking the service for this goods item's trade times when none were
            // passed in or they came back empty.
            if (tradeDateRules == null || !tradeDateRules.Any())
            {
                tradeDateRules = _iQuoteDataService.QueryTradeTime(new List<QuoteGoods> { Goods });
            }

            if (tradeDateRules != null && tradeDateRules.Any())
            {
                // 取当天在交易时间范围内的数据
                var openTimeRules = tradeDateRules.FirstOrDefault(item => Goods.Sort == item.Sort.ToString());
                DateTime dtOpen = ApplicationParameter.ServerTimeNow.Date;
                DateTime dtClose = ApplicationParameter.ServerTimeNow.Date.AddHours(24);
                if (openTimeRules != null)
                {
                    dtOpen = openTimeRules.OpenCloseTimes[0].OpenDate;
                    dtClose = openTimeRules.OpenCloseTimes[openTimeRules.OpenCloseTimes.Count - 1].CloseDate;
                }
                var pendatas = _iQuoteDataService.GetHistoryPenData(Goods, dtOpen, dtClose, _tickCount);
                return pendatas;
            }

            // An empty list, not null, so Reflash still runs and the sub-views get an empty
            // source.
            return new List<SubPenData>();
        }

        /// <summary>
        /// 记录交易时间
        /// </summary>
        /// <param name="openCloses"></param>
        private void SetGoodsTradeRules(List<TradeDateRules> openCloses)
        {
            tradeDateRules = openCloses;
        }

        /// <summary>
        /// 根据参数(tcp点 or kline)拉历史数据
        /// </summary>
        /// <returns></returns>
        public List<SubPenData> GetHistoryTikWay()
        {
            // A QuotationProxy of 0 picks the exchange-session route to server ticks; any other
            // value picks the trade-rule route.
            if (ApplicationParameter.QuotationProxy == 0)
            {
                return GetHistoryTikDatas();
            }
            else
            {
                return GetHistoryTikDatasFromTCPPoint();
            }
        }

        #region 实时更新

        /// <summary>
        /// 更新内容
        /// </summary>
        /// <param name="subPendata"></param>
        private void UpDateTabData(SubPenData subPendata)
        {
            // Called on the UI thread from the quote handler, so every sub-view gets the same
            // SubPenData instance in list order.
            foreach (var subViewModelBase in UpdateSubList)
            {
                subViewModelBase.AddSubPen(subPendata);
            }
        }

        private void Reflash(List<SubPenData> subSource)
        {
            // Height is read when the queued action runs on the UI thread, not when Reflash is
            // called.
            Application.Current.Dispatcher.BeginInvoke((Action)(() =>
            {
                foreach (var subViewModelBase in UpdateSubList)
                {
                    subViewModelBase.InitDataDataSourse(subSource,Height);

                }
            }));
        }

        /// <summary>
        /// 实时读取盘口实时行情表
        /// </summary>
        private void RegReadTimeQuote()
        {
            // Registering with this instance as recipient lets Cleanup in Dispose remove the
            // subscription.
            Messenger.Default.Register<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote, quoteList =>
            {
                if (quoteList == null || !quoteList.Any()) return;

                bool gotLock = false;
                try
                {
                    // Passing gotLock by ref lets the finally block release the lock only if it
                    // was actually taken.
                    Monitor.Enter(_lockObject, ref gotLock);

                    foreach (var shortQuote in quoteList)
                    {
                        if (shortQuote != null && Goods.GoodsCode == shortQuote.GoodsCode)
                        {
                            var penData = new SubPenData
                            {
                                Time = shortQuote.DateDisplay,
                                Price = shortQuote.CurrentPrice,
                                CompleteQte = shortQuote.Volume
                            };

                            // The handler may run off the UI thread, so the sub-view update is
                            // queued on the dispatcher rather than run here.
                            Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                            {
                                UpDateTabData(penData);
                            }));

                            // Only the first quote matching this goods code in a message is used;
                            // later matches in the same list are skipped.
                            break;
                        }
                    }
                }
                finally
                {
                    if (gotLock) Monitor.Exit(_lockObject);
                }
            });
        }
        #endregion

        public void Dispose()
        {
            // Disposing a task that has not completed throws in .NET 4.0, so this runs only once
            // the task has completed.
            if (_tikTask != null && _tikTask.IsCompleted)
                _tikTask.Dispose();
            // MvvmLight's ViewModelBase.Cleanup unregisters this instance from the messenger,
            // which stops real-time quote delivery.
            Cleanup();
            if (UpdateSubList!=null)
            {
                foreach (SubViewModelBase subViewModelBase in UpdateSubList)
                {
                    subViewModelBase.Dispose();
                }
            }
        }
    }
}
