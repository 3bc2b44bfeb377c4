/*
 * Loads the current trade account's sale apply records between two dates into a bindable list for
 * a purchase settlement query. The query runs when RegisterMessage is called or the select command
 * fires. Each run validates the date range, queries on a background task, hands the result to the
 * UI dispatcher, and clears IsBusy in the task's second callback. The backing date fields keep
 * whatever the view sets, and the getters widen them to whole days.
 */
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Data.Model.Sale;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.IBLL;
using System;
using System.Collections.Generic;
using Zalrilia.PC.Common.Extensions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using Zalrilia.WPF.Controls.Windows;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.Sale.ViewModels
{
    /// <summary>
    /// 买入交收查询ViewModel
    /// </summary>
    public class QueryDealPurchaseViewModel : RegisterMessageBase
    {
        #region 字段
        private ISaleService _saleService;
        private List<SaleApply> _saleGoodsApplyList;
        private bool _isBusy;
        private bool _isCancelSaleCammand;
        /// <summary>
        /// Both dates start at the server time current when the view model is created.
        /// </summary>
        private DateTime _startTime = ApplicationParameter.ServerTimeNow;
        private DateTime _endTime = ApplicationParameter.ServerTimeNow;
        private string _goodCode = string.Empty;
        #endregion

        #region 属性
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime
        {
            // Only the getter cuts the value to midnight, and the field keeps the raw value. Set
            // therefore compares raw times, so changing the time within the same day still raises
            // a notification.
            get { return new DateTime(_startTime.Year, _startTime.Month, _startTime.Day, 0, 0, 0); }
            set { Set(() => StartTime, ref _startTime, value); }
        }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime
        {
            // Read as 23:59:59 of the stored day, so the query and Validate always see the end of
            // that day.
            get { return new DateTime(_endTime.Year, _endTime.Month, _endTime.Day, 23, 59, 59); }
            set { Set(() => EndTime, ref _endTime, value); }
        }
        /// <summary>
        /// 是否分销版
        /// </summary>
        public bool IsSaleDistribution
        {
            // Read straight from ApplicationParameter, with no change notification of its own.
            get { return ApplicationParameter.IsSaleDistribution; }
        }
        /// <summary>
        /// 分销商品
        /// </summary>
        public List<SaleApply> SaleGoodsApplyList
        {
            get { return _saleGoodsApplyList; }
            set { Set(() => SaleGoodsApplyList, ref _saleGoodsApplyList, value); }
        }
        /// <summary>
        /// 关键字查询
        /// </summary>
        public string GoodCode
        {
            // Read trimmed, while the field keeps any spaces the user typed.
            get { return _goodCode.Trim(); }
            set { Set(() => GoodCode, ref _goodCode, value); }
        }
        /// <summary>
        /// 忙碌状态
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            set { Set(() => IsBusy, ref _isBusy, value); }
        }
        /// <summary>
        /// 取消买入申请标志
        /// </summary>
        public bool IsCancelSaleCammand
        {
            get { return _isCancelSaleCammand; }
            set { Set(() => IsCancelSaleCammand, ref _isCancelSaleCammand, value); }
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
                    if (Validate())
                    {
                        IsBusy = true;
                        // Shared between the background work and the completion callback: the work
                        // fills it and the callback reads it.
                        List<SaleApply> _SaleGoods = null;
                        Task.Factory.TryStartNew(() =>
                        {
                            _SaleGoods = _saleService.QuerySaleApplyRpt(UserManager.CurrentTradeAccount, StartTime, EndTime);
                        }, () =>
                        {
                            // The list is assigned through the dispatcher so the bound view
                            // updates on the UI thread. The assignment is only queued, so IsBusy
                            // can be cleared before it runs.
                            Application.Current.Dispatcher.BeginInvoke(
                                        new Action(() =>
                                        {
                                            SaleGoodsApplyList = _SaleGoods;
                                        }));
                            IsBusy = false;
                        });
                    }
                });
            }
        }
        /// <summary>
        /// 重置命令
        /// </summary>
        public RelayCommand ResetCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Clears only the keyword; the dates and the loaded list stay as they are.
                    GoodCode = string.Empty;
                });
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 校验
        /// </summary>
        private bool Validate()
        {
            // A start or end date later than the server's current date is rejected with a message
            // box.
            if (ApplicationParameter.ServerTimeNow.Date.CompareTo(StartTime.Date) < 0 || ApplicationParameter.ServerTimeNow.Date.CompareTo(EndTime.Date) < 0)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.PlacingOrder_TimeGreaterThanDay
                , Zalrilia_Resource.Report_MsgBoxTips);
                return false;
            }
            // StartTime reads as midnight, so AddHours(-Hour) changes nothing, and EndTime reads
            // as 23:59:59. A start one day after the end fails here, while equal days pass.
            if (StartTime.AddHours(-StartTime.Hour) > EndTime)//跨日
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.PlacingOrder_TimeAvailable
                       , Zalrilia_Resource.APP_Tips);
                return false;
            }
            return true;
        }
        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        public QueryDealPurchaseViewModel()
        {
            // No query runs here; the first load waits for RegisterMessage.
            _saleService = ServiceLocator.Current.GetInstance<ISaleService>();
        }
        public override void RegisterMessage()
        {
            // Runs the same validated query as the select button, so registering loads the list
            // for the default range of the server's current day.
            SelectCommand.Execute(null);
        }
    }
}
