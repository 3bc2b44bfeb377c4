/*
 * Builds a tick list for one quoted product: it loads one trading day of history into AllSource,
 * then appends each live quote for that product and passes it on to the view model of the selected
 * tab. GetHistoryTikWay picks one of two loading paths from the quotation proxy setting. Both
 * paths clear and refill AllSource from the quote data service, then register a handler for the
 * real-time quote message. The handler appends while holding PriceCardHelper.LockObject and posts
 * the tab update to the UI dispatcher. Cleanup empties and drops AllSource and disposes the
 * selected tab's view model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;

using ZalriLia.Chart.Data.Models;
using Zalrilia.ClientTerminal.Analysis.Utilities;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;

using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Analysis;
using Zalrilia.ClientTerminal.Data.Quote;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;

namespace Zalrilia.ClientTerminal.Analysis.ViewModels
{
    /// <summary>
    /// 报价卡
    /// </summary>
    public class PriceCardViewModel : ViewModelBase
    {
        /// <summary>
        /// Upper bound on the number of ticks requested from the service by both load paths; 32767
        /// is short.MaxValue.
        /// </summary>
        private const short c_TikCount = 32767;
        /// <summary>
        /// Resolved from SimpleIoc in the constructor; both history loads go through it.
        /// </summary>
        public IQuoteDataService _iQuoteDataService;
        /// <summary>
        /// Trading-session rules; when null or empty at load time, the TCP path queries them for
        /// Goods and keeps the result here.
        /// </summary>
        private List<TradeDateRules> tradeDateRules;
        private TabItem _selectElement;
        public QuoteGoods Goods { get; set; }
        /// <summary>
        /// Tick list for the card: a history load replaces its contents and live quotes append to
        /// it. Cleanup sets it to null; after that the TCP path creates a new one, while the MQSIP
        /// path skips the refill.
        /// </summary>
        private ObservableCollection<SubPenData> _allSource = new ObservableCollection<SubPenData>();

        /// <summary>
        /// Goods must be set before either load path runs, because both read its exchange code,
        /// sort and goods code.
        /// </summary>
        public PriceCardViewModel(QuoteGoods goods)
        {
            Goods = goods;
            _iQuoteDataService = SimpleIoc.Default.GetInstance<IQuoteDataService>();
        }

        /// <summary>
        /// Chains to the first constructor, then keeps the supplied rules so the TCP path can skip
        /// the trade-time query.
        /// </summary>
        public PriceCardViewModel(QuoteGoods goods, List<TradeDateRules> openCloses)
            : this(goods)
        {
            tradeDateRules = openCloses;
        }

        /// <summary>
        /// The setter raises no change notification, so the load methods change the existing
        /// collection in place.
        /// </summary>
        public ObservableCollection<SubPenData> AllSource
        {
            get { return _allSource; }
            set { _allSource = value; }
        }

        /// <summary>
        /// Tab whose content's DataContext receives live ticks; Set raises change notification.
        /// </summary>
        public TabItem SelectedElement
        {
            get { return _selectElement; }
            set { Set(() => SelectedElement, ref _selectElement, value); }
        }

        /// <summary>
        /// Passes one tick to the selected tab's view model. It returns without doing anything when
        /// no tab is selected, when the content is not a FrameworkElement, or when its DataContext
        /// is not a SubViewModelBase.
        /// </summary>
        private void UpDateTabData(SubPenData subPendata)
        {
            if (SelectedElement == null)
                return;
            if (SelectedElement.Content is FrameworkElement)
            {
                FrameworkElement e = SelectedElement.Content as FrameworkElement;
                var vm = e.DataContext as SubViewModelBase;
                if (vm == null)
                {
                    return;
                }
                vm.AddSubPen(subPendata);
            }
        }

        public void GetHistoryTikDatas()
        {
            // The range defaults to midnight of the server date through the next midnight. Session
            // times replace it with the first open through the last close; for example, sessions
            // 09:00–11:30 and 13:30–15:00 give 09:00 to 15:00.
            List<OpenCloseTime> openCloseTime = Goods.ExchangeCode.GetOpenCloseTimes();
            DateTime startDateTime = ApplicationParameter.ServerTimeNow.Date;
            DateTime endDateTime = ApplicationParameter.ServerTimeNow.Date.AddHours(24);
            if (openCloseTime != null && openCloseTime.Any())
            {
                startDateTime = openCloseTime[0].OpenTime;
                endDateTime = openCloseTime[openCloseTime.Count - 1].CloseTime;
            }

            List<SubPenData> subpens = _iQuoteDataService.GetHistoryTikFromServer(Goods, startDateTime, endDateTime, c_TikCount);
            // When AllSource is null (after Cleanup), the fetched history is discarded, but the
            // live handler is still registered.
            if (_allSource != null)
            {
                _allSource.Clear();
                foreach (SubPenData subPenData in subpens)
                {
                    _allSource.Add(subPenData);
                }
            }
            // The handler stays registered until this recipient is unregistered.
            Messenger.Default.Register<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote, quoteList =>
            {
                if (quoteList == null || !quoteList.Any())
                {
                    return;
                }
                // Serializes appends with other code that locks PriceCardHelper.LockObject.
                lock (PriceCardHelper.LockObject)
                {
                    foreach (var item in quoteList)
                    {
                        if (item != null && Goods.GoodsCode == item.GoodsCode)
                        {
                            // Maps the quote's DateDisplay to Time, CurrentPrice to Price and
                            // Volume to CompleteQte.
                            SubPenData penData = new SubPenData() { Time = item.DateDisplay, Price = item.CurrentPrice, CompleteQte = item.Volume };
                            if (AllSource != null)
                            {
                                AllSource.Add(penData);
                            }
                            // The tab update is posted to the UI thread; the lambda captures this
                            // iteration's penData.
                            DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() =>
                            {
                                UpDateTabData(penData);
                            }));
                            // Only the first quote matching Goods in each message is used.
                            break;
                        }
                    }
                }
            });
        }

        public void GetHistoryTikDatasFromTCPPoint()
        {
            if (tradeDateRules == null || !tradeDateRules.Any())
            {
                tradeDateRules = _iQuoteDataService.QueryTradeTime(new List<QuoteGoods> { Goods });
            }
            if (tradeDateRules != null && tradeDateRules.Any())
            {
                // Matches a rule by comparing Goods.Sort with the rule's Sort converted to a
                // string; with no match, the default one-day range is kept.
                TradeDateRules tradeTimeSlot = tradeDateRules.FirstOrDefault(item => Goods.Sort == item.Sort.ToString());
                DateTime startDateTime = ApplicationParameter.ServerTimeNow.Date;
                DateTime endDateTime = ApplicationParameter.ServerTimeNow.Date.AddHours(24);
                if (tradeTimeSlot != null)
                {
                    // Uses OpenDate of the first slot and CloseDate of the last slot, so the
                    // matched rule needs at least one slot.
                    startDateTime = tradeTimeSlot.OpenCloseTimes[0].OpenDate;
                    endDateTime = tradeTimeSlot.OpenCloseTimes[tradeTimeSlot.OpenCloseTimes.Count - 1].CloseDate;
                }
                List<SubPenData> subpens = _iQuoteDataService.GetHistoryPenData(Goods, startDateTime, endDateTime, c_TikCount);
                // Recreates the collection if Cleanup dropped it, so this path can refill after
                // cleanup.
                if (_allSource == null)
                {
                    _allSource = new ObservableCollection<SubPenData>();
                }
                _allSource.Clear();
                foreach (SubPenData subPenData in subpens)
                {
                    _allSource.Add(subPenData);
                }
            }
            // Registered even when no rules were found, so live ticks still arrive on top of an
            // empty history.
            Messenger.Default.Register<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote, quoteList =>
            {
                if (quoteList == null || !quoteList.Any())
                {
                    return;
                }
                lock (PriceCardHelper.LockObject)
                {
                    foreach (var item in quoteList)
                    {
                        if (item != null && Goods.GoodsCode == item.GoodsCode)
                        {
                            SubPenData penData = new SubPenData() { Time = item.DateDisplay, Price = item.CurrentPrice, CompleteQte = item.Volume };
                            AllSource.Add(penData);
                            DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() =>
                            {
                                UpDateTabData(penData);
                            }));
                            break;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// The MQSIP proxy uses exchange open/close times with GetHistoryTikFromServer; any other
        /// proxy uses trade-date rules with GetHistoryPenData.
        /// </summary>
        public void GetHistoryTikWay()
        {
            if (ApplicationParameter.QuotationProxy == QuotationProxy.MQSIP)
            {
                GetHistoryTikDatas();
            }
            else
            {
                GetHistoryTikDatasFromTCPPoint();
            }
        }

        public override void Cleanup()
        {
            // ViewModelBase.Cleanup unregisters this instance from the messenger, which stops the
            // live-quote handlers.
            base.Cleanup();
            if (_allSource != null)
            {
                _allSource.Clear();
            }
            _allSource = null;
            if (SelectedElement != null)
            {
                if (SelectedElement.Content is FrameworkElement)
                {
                    FrameworkElement e = SelectedElement.Content as FrameworkElement;
                    var vm = e.DataContext as SubViewModelBase;
                    if (vm == null)
                    {
                        // Returning here leaves SelectedElement and its content in place when the
                        // content has no SubViewModelBase.
                        return;
                    }
                    vm.Dispose();
                    // Content is detached only after its view model is disposed.
                    SelectedElement.Content = null;
                }
                SelectedElement = null;
            }
        }
    }
}
