/*
 * A WPF view model for querying picking-goods orders by date range and receive mode, showing an
 * order's detail in a modal window and confirming an order's pickup. The filter, result and busy
 * properties go through Set so that bound controls are notified of changes. QueryCommand validates
 * the range, then runs the service query through TryStartNew, storing the returned list in
 * PickingGoodsList and clearing IsBusy in the second delegate. InitQueryParamter sets the mode and
 * type filters before handing on to the base reset.
 */
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Common.Data.Helper;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Models;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.NewDelivery.Views;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.WPF.Controls.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zalrilia.ClientTerminal.NewDelivery.ViewModels
{
    public class PickingGoodsQueryViewModel : BaseViewModel
    {
        #region Filter
        /// <summary>
        /// Both times start at the moment the view model is created, so the first query covers that
        /// single day once QueryCommand widens it to whole days.
        /// </summary>
        private DateTime _startTime = System.DateTime.Now;
        public DateTime StartTime
        {
            get { return _startTime; }
            set { Set(() => StartTime, ref _startTime, value); }
        }

        private DateTime _endTime = System.DateTime.Now;
        public DateTime EndTime
        {
            get { return _endTime; }
            set { Set(() => EndTime, ref _endTime, value); }
        }

        private bool _QueryHistory;
        public bool QueryHistory
        {
            get { return _QueryHistory; }
            set { Set(() => QueryHistory, ref _QueryHistory, value); }
        }

        /// <summary>
        /// A new dictionary is built on each read, pairing each offered mode with its description
        /// text from EnumHelper.
        /// </summary>
        public Dictionary<ReceiveMode, string> ReceiveModeDic
        {
            get
            {
                var dic = new Dictionary<ReceiveMode, string>();
                dic[ReceiveMode.All] = EnumHelper.Discription(ReceiveMode.All);
                dic[ReceiveMode.Post] = EnumHelper.Discription(ReceiveMode.Post);
                dic[ReceiveMode.Take_Self] = EnumHelper.Discription(ReceiveMode.Take_Self);
                return dic;
            }
        }
        private ReceiveMode _receiveMode;
        public ReceiveMode ReceiveMode
        {
            get { return _receiveMode; }
            set { Set(() => ReceiveMode, ref _receiveMode, value); }
        }

        /// <summary>
        /// This dictionary is also rebuilt on every read, with two entries.
        /// </summary>
        public Dictionary<ReceiveType, string> ReceiveTypeDic
        {
            get
            {
                var dic = new Dictionary<ReceiveType, string>();
                dic[ReceiveType.NotReceived] = EnumHelper.Discription(ReceiveType.NotReceived);
                dic[ReceiveType.HaveBeenReceived] = EnumHelper.Discription(ReceiveType.HaveBeenReceived);
                return dic;
            }
        }
        private ReceiveType _receiveType;
        public ReceiveType ReceiveType
        {
            get { return _receiveType; }
            set { Set(() => ReceiveType, ref _receiveType, value); }
        }

        #endregion

        #region Property
        private List<PickingGoodsOrder> _pickingGoodsList;
        public List<PickingGoodsOrder> PickingGoodsList
        {
            get { return _pickingGoodsList; }
            set { Set(() => PickingGoodsList, ref _pickingGoodsList, value); }
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set { Set(() => IsBusy, ref _isBusy, value); }
        }
        #endregion

        #region Command
        /// <summary>
        /// Each read returns a new command; the window gets the clicked order as its data context,
        /// and ShowDialog blocks until the window closes.
        /// </summary>
        public RelayCommand<PickingGoodsOrder> DetailCommand
        {
            get
            {
                return new RelayCommand<PickingGoodsOrder>(Order =>
                {
                    var detailWindow = new DeliveryGoodsDetailConfirm();
                    detailWindow.DataContext =Order;
                    detailWindow.ShowDialog();
                });
            }
        }

        public override RelayCommand QueryCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    var validate = string.Empty;
                    // Validation compares the full date-times before the start is truncated, so a
                    // start at 15:00 and an end at 09:00 on the same day is rejected.
                    if (this.Validate(out validate))
                    {
                        // Widens the range to whole days: a start of 10:30 on day D becomes 00:00
                        // D, and an end at any time on day D+2 becomes 00:00 D+3 through
                        // Date.AddHours(24).
                        StartTime = StartTime.Date;
                        // IsBusy is set before the task starts so that the busy state shows while
                        // the query runs.
                        IsBusy = true;
                        Task.Factory.TryStartNew(() =>
                        {
                            // The assignment replaces the whole list rather than editing it, so a
                            // single property change notifies the bound view.
                            PickingGoodsList = DeliveryManageService.QueryPickingGoodsOrders(this.StartTime, this.EndTime.Date.AddHours(24), ReceiveMode,QueryHistory);
                        }, () =>
                        {
                            IsBusy = false;
                        });
                    }
                    else
                    {
                        MessageBoxHelper.ShowQuestion(validate, Zalrilia_Resource.Delivery_Tips, false);
                    }
                });
            }
        }

        public RelayCommand<PickingGoodsOrder> ConfirmCommand
        {
            get
            {
                return new RelayCommand<PickingGoodsOrder>((order) =>
                {
                    var ret = DeliveryManageService.ConfirmPickingGoods(order);
                    // A return of zero means success; any other code is handed to ErrorManager to
                    // show the matching error.
                    if (ret == 0)
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_confirmSuccess, Zalrilia_Resource.Delivery_Tips, false);
                    }
                    else
                    {
                        ErrorManager.ShowReturnError(ret, Zalrilia_Resource.Delivery_ErrorTips, false);
                    }
                });
            }
        }
        #endregion

        #region Function
        /// <summary>
        /// The filters are set before the base call so they are already in place when the base
        /// reset finishes.
        /// </summary>
        public override void InitQueryParamter()
        {
            this.ReceiveMode = ReceiveMode.All;
            this.ReceiveType = ReceiveType.NotReceived;
            base.InitQueryParamter();
        }
        
        /// <summary>
        /// Equal start and end times pass; only a start after the end fails, and the out message
        /// then holds the resource text.
        /// </summary>
        private bool Validate(out string validate)
        {
            var result = true;
            validate = string.Empty;
            if (StartTime > EndTime)
            {
                validate = Zalrilia_Resource.Delivery_BeginTimeShouldLessEndTime;
                result = false;
            }
            return result;
        }
        #endregion
    }
}
