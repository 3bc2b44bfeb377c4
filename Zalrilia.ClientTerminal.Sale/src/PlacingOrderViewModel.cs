/*
 * Loads the current trade account's direct orders for a range of days into a bindable list. The
 * constructor sets both dates to the server's current day and runs the load at once, and the
 * refresh and select commands run that same load again. Each load empties the list and checks the
 * range in Validate. It then runs the query as a background task, with IsBusy held true until the
 * task's second callback clears it.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Sale;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.PC.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Zalrilia.ClientTerminal.Sale.ViewModels
{
    /// <summary>
    /// 直销下单查询ViewModel
    /// </summary>
    public class PlacingOrderViewModel : ViewModelBase
    {
        /// <summary>
        /// Resolved once from the default SimpleIoc container in the constructor and used by every
        /// load.
        /// </summary>
        private ICommonService _commonService;
        private bool _isBusy = false;
        /// <summary>
        /// 开始时间
        /// </summary>
        private DateTime _startTime;
        /// <summary>
        /// 结束时间
        /// </summary>
        private DateTime _endTime;
        /// <summary>
        /// 挂单查询数据源
        /// </summary>
        private ObservableCollection<PlacingOrders> _placingOrderList;

        #region 构造
        /// <summary>
        /// 构造函数
        /// </summary>
        public PlacingOrderViewModel()
        {
            _commonService = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<ICommonService>();
            // The value passed on to StartTime is the server time itself, not EndTime's normalized
            // value. Both therefore land on the server's current day: the end at 23:59:59 and the
            // start at midnight.
            StartTime = EndTime = ApplicationParameter.ServerTimeNow;
            PlacingOrder_Load();
        }
        #endregion

        #region 属性

        /// <summary>
        /// 忙碌状态
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            set { Set(() => IsBusy, ref _isBusy, value); }
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime
        {
            get { return _startTime; }
            // Stored already cut to midnight, so Set compares normalized values and picking
            // another time on the same day raises no change notification. For example, a stored
            // 00:00 and a new 10:30 on that day compare equal.
            set { Set(() => StartTime, ref _startTime, new DateTime(value.Year,value.Month,value.Day,0,0,0)); }
        }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime
        {
            get { return _endTime; }
            // Stored as 23:59:59 of the chosen day so the query covers the whole end day.
            set { Set(() => EndTime, ref _endTime, new DateTime(value.Year, value.Month, value.Day, 23, 59, 59)); }
        }
        /// <summary>
        /// 挂单查询数据源
        /// </summary>
        public ObservableCollection<PlacingOrders> PlacingOrderList
        {
            get { return _placingOrderList; }
            set { Set(() => PlacingOrderList, ref _placingOrderList, value); }
        }
        #endregion

        #region 刷新
        /// <summary>
        /// 刷新命令
        /// </summary>
        public RelayCommand RefreshCammand
        {
            // A new RelayCommand is built on every read of this property, and it runs the same
            // load as SelectCommand.
            get
            {
                return new RelayCommand(() =>
                {
                    PlacingOrder_Load();
                });
            }
        }
        /// <summary>
        /// 查询命令
        /// </summary>
        public RelayCommand SelectCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    PlacingOrder_Load();
                });
            }
        }
        #endregion
        private void PlacingOrder_Load()
        {
            // Cleared before validation, so a rejected range leaves the list null rather than
            // showing the previous result.
            PlacingOrderList = null;
            if (Validate())
            {
                IsBusy = true;
                Task.Factory.TryStartNew(() =>
                {
                    // Both bounds are sent as text in yyyy-MM-dd HH:mm:ss form, such as midnight
                    // and 23:59:59 of the chosen days, alongside the account's login code.
                    var param = new List<ParamInfo>()
                    {
                        new ParamInfo(){Key="logincode",Value= UserManager.CurrentTradeAccount.LoginCode},
                        new ParamInfo(){Key="startTime",Value= StartTime.ToString("yyyy-MM-dd HH:mm:ss")},
                        new ParamInfo(){Key="endTime",Value= EndTime.ToString("yyyy-MM-dd HH:mm:ss") },
                    };
                    PlacingOrderList = _commonService.QueryCommon<PlacingOrders>(UserManager.CurrentTradeAccount, "QueryDirectOrder", param).ToObservableCollection();
                }, () =>
                {
                    IsBusy = false;
                });
            }
        }


        /// <summary>
        /// Returns false after a message box when either date is later than the server's current
        /// date, or when the start falls after the end. StartTime is already at midnight, so
        /// AddHours(-Hour) leaves it unchanged. A start of one day at 00:00 against an end of the
        /// same day at 23:59:59 passes, while a start one day after the end fails.
        /// </summary>
        private bool Validate()
        {
            if (ApplicationParameter.ServerTimeNow.Date.CompareTo(StartTime.Date) < 0 || ApplicationParameter.ServerTimeNow.Date.CompareTo(EndTime.Date) < 0)
            {

                WPF.Controls.Windows.MessageBoxHelper.ShowInfo(Zalrilia_Resource.PlacingOrder_TimeGreaterThanDay, Zalrilia_Resource.Report_MsgBoxTips);
                return false;
            }
            if (StartTime.AddHours(-StartTime.Hour) > EndTime)
            {
                WPF.Controls.Windows.MessageBoxHelper.ShowInfo(Zalrilia_Resource.PlacingOrder_TimeAvailable, Zalrilia_Resource.APP_Tips);
                return false;
            }
            return true;
        }
    }
}
