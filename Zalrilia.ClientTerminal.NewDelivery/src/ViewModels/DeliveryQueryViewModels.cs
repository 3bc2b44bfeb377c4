/*
 * Backs a screen that searches delivery applications. It holds the search filters (date range,
 * direction, status, market type and a history flag) and runs the search on a background task. It
 * narrows the results by the current trade account's delivery version and publishes them through
 * DeliveryApplyList. The cancel command calls the service, reloads the list with the same filters
 * and version rule, and then shows the outcome through the UI dispatcher. InitQueryParamter sets
 * the default direction and market before the first search.
 */
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Common.Data.Enums;
using Zalrilia.ClientTerminal.Common.Data.Helper;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Models;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.NewDelivery.Views;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.WPF.Controls.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Zalrilia.ClientTerminal.NewDelivery.ViewModels
{
    /// <summary>
    /// 交收查询相关
    /// </summary>
    public class DeliveryQueryViewModels : BaseViewModel
    {
        #region 属性

        #region 基本属性

        /// <summary>
        /// 交割开始时间
        /// </summary>
        private DateTime _startTime = DateTime.Now;
        /// <summary>
        /// Starts at the time the object was built, including the time of day. Vailed and
        /// QueryCommand cut it back to midnight before searching, so the lower bound is always the
        /// start of the chosen day.
        /// </summary>
        public DateTime StartTime
        {
            get { return _startTime; }
            set { Set(() => StartTime, ref _startTime, value); }
        }

         /// <summary>
        /// 是否繁忙
        /// </summary>
        private bool _isBusy = false;
        /// <summary>
        /// Written from several threads: QueryCommand sets it inside its background task, while
        /// CancelCommand sets it on the calling thread and clears it in the second delegate it
        /// passes to TryStartNew.
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            set { Set(() => IsBusy, ref _isBusy, value); }
        }

        /// <summary>
        /// 交割结束时间
        /// </summary>
        private DateTime _endTime = DateTime.Now;
        /// <summary>
        /// Keeps whatever time of day was picked. The search sends EndTime.Date.AddHours(24), so an
        /// end of 15:30 on some day becomes 00:00 of the next day and the whole end day is covered.
        /// </summary>
        public DateTime EndTime
        {
            get { return _endTime; }
            set { Set(() => EndTime, ref _endTime, value); }
        }

        /// <summary>
        /// 是否查询历史记录
        /// </summary>
        private bool _QueryHistory = false;
        /// <summary>
        /// Passed unchanged to QueryDeliveryDetails by both the search and the reload after a
        /// cancel.
        /// </summary>
        public bool QueryHistory
        {
            set
            {
                Set(() => QueryHistory, ref _QueryHistory, value);
            }
            get
            {
                return _QueryHistory;
            }
        }

        /// <summary>
        /// 市场类别列表
        /// </summary>
        public List<DropDataTemplate> MarketTypeList
        {
            get
            {
                // Rebuilt on every read, so each binding access calls EnumHelper again and gets a
                // new list sorted by enum value.
                var marketType = EnumHelper.EnumToDictionary(typeof(DeliveryMarketType), "1");

                var marketTypeList = marketType.OrderBy(p => p.Value).ToList();

                // Narrows the choices by delivery version. "1" keeps Quotation, TwoLine and All;
                // "2" keeps TwoLine and All; "3" keeps Quotation and All. A null version or any
                // other value leaves the full list. All survives every case, which
                // InitQueryParamter relies on.
                if (UserManager.CurrentTradeAccount.DeliveryVersion != null)
                {
                    switch (UserManager.CurrentTradeAccount.DeliveryVersion.ParamValue)
                    {
                        case "1":
                            marketTypeList = marketTypeList.Where(x => x.Value == (int)DeliveryMarketType.Quotation || x.Value == (int)DeliveryMarketType.TwoLine || x.Value == (int)DeliveryMarketType.All).ToList();
                            break;
                        case "2":
                            marketTypeList = marketTypeList.Where(x => x.Value == (int)DeliveryMarketType.TwoLine || x.Value == (int)DeliveryMarketType.All).ToList();
                            break;
                        case "3":
                            marketTypeList = marketTypeList.Where(x => x.Value == (int)DeliveryMarketType.Quotation || x.Value == (int)DeliveryMarketType.All).ToList();
                            break;

                    }
                }

                return marketTypeList;
            }
        }

        /// <summary>
        /// 当前交易市场类型
        /// </summary>
        private DropDataTemplate _CurrentMarketType;
        /// <summary>
        /// A null value is sent to the service as DeliveryMarketType.All by both the search and the
        /// cancel reload.
        /// </summary>
        public DropDataTemplate CurrentMarketType
        {
            set
            {
                Set(() => CurrentMarketType, ref _CurrentMarketType, value);
            }
            get
            {
                return _CurrentMarketType;
            }
        }

        /// <summary>
        /// 交收状态
        /// </summary>
        private DeliveryApplyStatus _deliveryApplyStatus;
        public DeliveryApplyStatus DeliveryApplyStatus
        {
            set
            {
                Set(() => DeliveryApplyStatus, ref _deliveryApplyStatus, value);
            }
            get
            {
                return _deliveryApplyStatus;
            }
        }

        /// <summary>
        /// Always replaced with a new list rather than changed in place, so views see updates only
        /// through this setter.
        /// </summary>
        private List<DeliveryApplyDetail> _deliveryApplyList;
        public List<DeliveryApplyDetail> DeliveryApplyList
        {
            set
            {
                Set(() => DeliveryApplyList, ref _deliveryApplyList, value);
            }
            get
            {
                return _deliveryApplyList;
            }
        }

        /// <summary>
        /// 是否选择立即交收
        /// </summary>
        private bool _radioNow;
        public bool RadioNow
        {
            set
            {
                Set(() => RadioNow, ref _radioNow, value);
            }
            get
            {
                return _radioNow;
            }
        }

        /// <summary>
        /// 交易方向
        /// </summary>
        public Dictionary<Direction, string> TradeDirection
        {
            get
            {
                // A new dictionary in the order All, Bid, Ask, with display text taken from
                // EnumHelper.Discription for each value.
                return new Dictionary<Direction, string> 
                {
                    {Direction.All, EnumHelper.Discription(Direction.All)}, 
                    {Direction.Bid, EnumHelper.Discription(Direction.Bid)}, 
                    {Direction.Ask, EnumHelper.Discription(Direction.Ask)}
                };
            }
        }

        private Direction _Direction;
        /// <summary>
        /// 交易方向
        /// </summary>
        public Direction Direction
        {
            set
            {
                Set(() => Direction, ref _Direction, value);
            }
            get
            {
                return _Direction;
            }
        }

        #endregion

        #endregion
        #region 初始化方法

        /// <summary>
        /// 初始化查询列表参数
        /// </summary>
        public override void InitQueryParamter()
        {
            // Defaults are set before the base call. If no All entry were present, FirstOrDefault
            // would give null, which the search also treats as All.
            Direction = Direction.All;
            CurrentMarketType = MarketTypeList.Where(x => x.Value == (int)DeliveryMarketType.All).FirstOrDefault();
            base.InitQueryParamter();
        }

        #endregion

        #region 业务方法
        /// <summary>
        /// 交收状态下拉列表
        /// </summary>
        public Dictionary<object, string> DicDeliveryStatus
        {
            // Built anew from the DeliveryApplyStatus enum on every read.
            get { return EnumHelper.ToDictionaryEnum(typeof(DeliveryApplyStatus)); }
        }

        #region 相关Command
        /// <summary>
        /// 查询申报
        /// </summary>
        public override RelayCommand QueryCommand
        {
            get
            {
                // Each read of the property creates a new command. Validation and the error box
                // run on the calling thread; only the service call and the filtering run on the
                // background task.
                return new RelayCommand(() =>
                {
                    string errorMsg = string.Empty;
                    if (Vailed(out errorMsg))
                    {
                        StartTime = StartTime.Date;
                        Task.Factory.TryStartNew(() =>
                        {
                            // Busy is shown only for the service call; it is cleared before the
                            // version filtering and the list assignment.
                            IsBusy = true;

                            List<DeliveryApplyDetail> listDeliveryApplyDetails;

                            // Searches from StartTime at midnight up to midnight after EndTime's
                            // day. For example, the range from day 3 at 00:00 to day 5 at 18:00
                            // becomes day 3 00:00 to day 6 00:00.
                            listDeliveryApplyDetails = DeliveryManageService.QueryDeliveryDetails(StartTime, EndTime.Date.AddHours(24), Direction, DeliveryApplyStatus, QueryHistory, CurrentMarketType == null ? (int)DeliveryMarketType.All : CurrentMarketType.Value);

                            IsBusy = false;

                            // Applies the same version rule to the returned rows: "1" keeps
                            // TwoLine and Quotation rows, "2" only TwoLine, and "3" only
                            // Quotation. Any other value or a null version keeps everything. Rows
                            // are dropped here even when the market filter is All.
                            if (UserManager.CurrentTradeAccount.DeliveryVersion != null)
                            {
                                switch (UserManager.CurrentTradeAccount.DeliveryVersion.ParamValue)
                                {
                                    case "1":
                                        listDeliveryApplyDetails = listDeliveryApplyDetails.Where(x => x.DeliveryMarketType == DeliveryMarketType.TwoLine || x.DeliveryMarketType == DeliveryMarketType.Quotation).ToList();
                                        break;
                                    case "2":
                                        listDeliveryApplyDetails = listDeliveryApplyDetails.Where(x => x.DeliveryMarketType == DeliveryMarketType.TwoLine).ToList();
                                        break;
                                    case "3":
                                        listDeliveryApplyDetails = listDeliveryApplyDetails.Where(x => x.DeliveryMarketType == DeliveryMarketType.Quotation).ToList();
                                        break;

                                }
                            }

                            // Assigned on the background task directly, without going through the
                            // dispatcher.
                            DeliveryApplyList = listDeliveryApplyDetails;
                            

                           

                        });
                    }
                    else
                    {
                        // Shown when Vailed fails; no search is started.
                        MessageBoxHelper.ShowQuestion(errorMsg, Zalrilia_Resource.Delivery_ErrorTips, false);
                    }
                });
            }
        }
        /// <summary>
        /// 查看申报详情
        /// </summary>
        public RelayCommand<DeliveryApplyDetail> DetailsCommand
        {
            get
            {
                return new RelayCommand<DeliveryApplyDetail>(detail =>
                {
                    // The selected row is passed to the view as it is, and ShowDialog blocks until
                    // the detail window is closed.
                    DeliveryDetailView deliveryOrderView = new DeliveryDetailView(detail);
                    deliveryOrderView.ShowDialog();
                });
            }
        }

        /// <summary>
        /// 撤单服务
        /// </summary>
        public RelayCommand<DeliveryApplyDetail> CancelCommand
        {
            get
            {
                // IsBusy is raised before the task starts, so the view is locked from the moment
                // of the click until TryStartNew runs its second delegate.
                return new RelayCommand<DeliveryApplyDetail>(deliveryDetail =>
                {
                    IsBusy = true;
                    Task.Factory.TryStartNew(() =>
                    {
                        // Only ReturnValue.Success counts as success. Any other code skips the
                        // reload and is handed to ErrorManager below.
                        int result = DeliveryManageService.CancelDeliveryApply(deliveryDetail);

                        if (result == (int)ReturnValue.Success)
                        {
                            List<DeliveryApplyDetail> listDeliveryApplyDetails;

                            // After a successful cancel the list is reloaded with the current
                            // filters, including market type, and with the delivery-version
                            // filter the query command applies.
                            listDeliveryApplyDetails = DeliveryManageService.QueryDeliveryDetails(StartTime, EndTime.Date.AddHours(24), Direction, DeliveryApplyStatus, QueryHistory, CurrentMarketType == null ? (int)DeliveryMarketType.All : CurrentMarketType.Value);

                            // Same version filter as QueryCommand, so the reloaded list matches
                            // what a fresh search would show.
                            if (UserManager.CurrentTradeAccount.DeliveryVersion != null)
                            {
                                switch (UserManager.CurrentTradeAccount.DeliveryVersion.ParamValue)
                                {
                                    case "1":
                                        listDeliveryApplyDetails = listDeliveryApplyDetails.Where(x => x.DeliveryMarketType == DeliveryMarketType.TwoLine || x.DeliveryMarketType == DeliveryMarketType.Quotation).ToList();
                                        break;
                                    case "2":
                                        listDeliveryApplyDetails = listDeliveryApplyDetails.Where(x => x.DeliveryMarketType == DeliveryMarketType.TwoLine).ToList();
                                        break;
                                    case "3":
                                        listDeliveryApplyDetails = listDeliveryApplyDetails.Where(x => x.DeliveryMarketType == DeliveryMarketType.Quotation).ToList();
                                        break;

                                }
                            }

                            DeliveryApplyList = listDeliveryApplyDetails;
                        }

                        #region 委托返回提示（无论成功与否都做提示）
                        // A message is shown for every outcome. BeginInvoke queues it on the UI
                        // thread without waiting, so the list may already be replaced when the box
                        // appears.
                        Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                        {
                            if (result == (int)ReturnValue.Success)
                            {
                                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_CancelSuccess, Zalrilia_Resource.Delivery_CancelOrderTips, false);
                            }
                            else
                            {
                                ErrorManager.ShowReturnError(result, Zalrilia_Resource.Delivery_ErrorTips, false);
                            }
                        }));
                        #endregion

                    }, () =>
                    {
                        IsBusy = false;
                    });
                });
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 验证查询条件
        /// </summary>
        /// <returns></returns>
        private bool Vailed(out string errorMsg)
        {
            // StartTime is cut to midnight before comparing with the full EndTime, and the change
            // remains even when validation fails. A start of 10:00 and an end of 09:00 on the same
            // day passes, because the start becomes 00:00. A start on the following day fails.
            StartTime = StartTime.Date;
            errorMsg = string.Empty;
            if (StartTime > EndTime)
            {
                errorMsg = Zalrilia_Resource.Delivery_EndTimeGreatThanBeginTime;
                return false;
            }
            return true;
        }

        #endregion

        #endregion
    }
}
