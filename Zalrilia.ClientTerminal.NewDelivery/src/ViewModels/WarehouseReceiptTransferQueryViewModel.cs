/*
 * Backs a transfer query screen whose QueryCommand fetches transferee rows from
 * DeliveryManageService on a background task and publishes them as a new bound collection. IsBusy
 * is raised before the fetch and cleared by the second delegate given to TryStartNew. The date
 * range and history flag are plain notifying properties for the view to bind.
 */
using GalaSoft.MvvmLight.CommandWpf;
using CommonServiceLocator;
using Zalrilia.ClientTerminal.DeliveryData.Models;
using Zalrilia.PC.Common.Extensions;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Zalrilia.ClientTerminal.NewDelivery.ViewModels
{
    /// <summary>
    /// 转让单查询
    /// </summary>
    public class WarehouseReceiptTransferQueryViewModel : BaseViewModel
    {
        #region 字段
        private bool _IsBusy;
        private bool _QueryHistory;
        private DateTime _StartTime;
        private DateTime _EndTime;

        private ObservableCollection<WarehouseReceiptTransfereeModel> _StorageManagementModelList;
        private WarehouseReceiptTransfereeModel _CurrentStorageManagementModel;
        #endregion

        #region 属性
        /// <summary>
        /// 是否正在加载数据
        /// </summary>
        public bool IsBusy { get { return _IsBusy; } set { Set(() => IsBusy, ref _IsBusy, value); } }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get { return _StartTime; } set { Set(() => StartTime, ref _StartTime, value); } }

        /// <summary>
        ///  是否查历史数据
        /// </summary>
        public bool QueryHistory { get { return _QueryHistory; } set { Set(() => QueryHistory, ref _QueryHistory, value); } }
        /// <summary>
        /// 截止时间
        /// </summary>
        public DateTime EndTime { get { return _EndTime; } set { Set(() => EndTime, ref _EndTime, value); } }

        #endregion

        #region 命令
        public override RelayCommand QueryCommand
        {
            get
            {
                // Each read of QueryCommand builds a fresh RelayCommand that simply forwards to
                // Query.
                return new RelayCommand(() =>
                {
                    this.Query();
                });
            }
        }

        /// <summary>
        /// 仓单明细列表
        /// </summary>
        public ObservableCollection<WarehouseReceiptTransfereeModel> StorageManagementModelList { get { return _StorageManagementModelList; } set { Set(() => StorageManagementModelList, ref _StorageManagementModelList, value); } }
        /// <summary>
        /// 当前仓单明细
        /// </summary>
        public WarehouseReceiptTransfereeModel CurrentStorageManagementModel { get { return _CurrentStorageManagementModel; } set { Set(() => CurrentStorageManagementModel, ref _CurrentStorageManagementModel, value); } }
        #endregion

        public void Query()
        {
            this.IsBusy = true;
            Task.Factory.TryStartNew(() =>
            {
                // Replaces the whole collection instead of editing it in place, so the view
                // rebinds to the new instance. CurrentStorageManagementModel is not reset here and
                // can still refer to a row from the previous result.
                this.StorageManagementModelList = this.DeliveryManageService.getWarehouseTransQuery();
            }, () =>
            {
                // Handed to TryStartNew as its second delegate, separate from the fetch, to drop
                // the busy indicator.
                this.IsBusy = false;
            });
        }
    }
}
