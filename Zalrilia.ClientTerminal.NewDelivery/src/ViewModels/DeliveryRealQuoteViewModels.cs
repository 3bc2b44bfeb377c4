/*
 * Loads the current day's delivery matches on a background task and exposes them for binding,
 * filtered by the trade account's delivery version setting. QueryCommand sets IsBusy, asks
 * DeliveryManageService for the day's time range, narrows the result by market type, then
 * publishes it through DeliveryMatch. A second delegate then clears IsBusy. Both properties raise
 * change notifications through Set.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Models;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Infrastructure.Enums;
using Zalrilia.PC.Common.Extensions;
using System.Threading.Tasks;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.NewDelivery.ViewModels;

namespace Zalrilia.ClientTerminal.NewDelivery.ViewModels
{
    public class DeliveryRealQuoteViewModels : BaseViewModel
    {
        private List<DeliveryMatchModel> _deliveryMatch;

        /// <summary>
        /// QueryCommand replaces this list as a whole rather than editing it in place, so bindings
        /// see each query result as a new value.
        /// </summary>
        public List<DeliveryMatchModel> DeliveryMatch
        {
            get { return _deliveryMatch; }
            set
            {
                Set(() => DeliveryMatch, ref _deliveryMatch, value);
            }
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                Set(() => IsBusy, ref _isBusy, value);
            }
        }

        #region 全部查询
        /// <summary>
        /// Each read of this property builds a new RelayCommand, so the command keeps no state of
        /// its own beyond what it writes to IsBusy and DeliveryMatch.
        /// </summary>
        public override RelayCommand QueryCommand {
            get
            {
                return new RelayCommand(() =>
                {
                    this.IsBusy = true;
                    Task.Factory.TryStartNew(() =>
                    {
                        DateTime _now = DateTime.Now;
                        // Both bounds come from the local date, giving a whole-day range. A run at
                        // 14:30 yields that day's "00:00:00" and "23:59:59" strings in yyyy-MM-dd
                        // form.
                        string _startTime = _now.Date.ToString("yyyy-MM-dd") + " 00:00:00";
                        string _endTime = _now.ToString("yyyy-MM-dd") + " 23:59:59";
                        List<DeliveryMatchModel> _deliveryMatch = new List<DeliveryMatchModel>();
                        _deliveryMatch = DeliveryManageService.QueryDeliveryMatch(_startTime, _endTime);
                        // If no delivery version is set, or its ParamValue is anything other than
                        // "1", "2" or "3", the full query result is kept unfiltered.
                        if (UserManager.CurrentTradeAccount.DeliveryVersion != null)
                        {
                            switch (UserManager.CurrentTradeAccount.DeliveryVersion.ParamValue)
                            {
                                case "0":
                                    //内、外盘
                                    break;
                                case "2":
                                    //内盘
                                    _deliveryMatch = _deliveryMatch.FindAll(x => x.MarketType == DeliveryMarketType.Internal);
                                    break;
                                case "3":
                                    //外盘
                                    _deliveryMatch = _deliveryMatch.FindAll(x => x.MarketType == DeliveryMarketType.External);
                                    break;
                                case "1":
                                    //交易商
                                    _deliveryMatch = _deliveryMatch.FindAll(x => (x.MarketType == DeliveryMarketType.Internal || x.MarketType == DeliveryMarketType.External));
                                    break;
                            }
                        }
                        this.DeliveryMatch = _deliveryMatch;

                    }, () =>
                    {
                        // This is the second delegate given to TryStartNew, and it clears the busy
                        // flag that was set before the task started.
                        this.IsBusy = false;
                    });
                });

            }
        }
        #endregion

    }
}
