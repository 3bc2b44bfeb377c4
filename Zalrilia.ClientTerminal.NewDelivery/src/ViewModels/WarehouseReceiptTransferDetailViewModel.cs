/*
 * Backs a transfer-detail screen that queries warehouse receipt transfers by time window, transfer
 * direction and a history flag. InitQueryParamter first fills the default window and direction
 * through InitPubVars. QueryCommand then runs Query, which fetches rows on a background task and
 * swaps in the whole bound list. IsBusy is raised before the fetch and cleared by the second
 * delegate handed to TryStartNew.
 */
using GalaSoft.MvvmLight.CommandWpf;
using CommonServiceLocator;
using Zalrilia.ClientTerminal.Common.Data.Helper;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Models;
using Zalrilia.PC.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Zalrilia.ClientTerminal.NewDelivery.ViewModels
{
    /// <summary>
    /// 转让单明细
    /// </summary>
    public class WarehouseReceiptTransferDetailViewModel : BaseViewModel
    {
        #region 字段
        private bool _IsBusy;
        private bool _QueryHistory;
        private DateTime _StartTime;
        private DateTime _EndTime;
        private DropDataTemplate _CurrentTransferDirection;
        private ObservableCollection<WarehouseReceiptTransferModel> _StorageManagementModelList;
        private WarehouseReceiptTransferModel _CurrentStorageManagementModel;
        #endregion

        #region 方法

        private void InitPubVars()
        {
            // Defaults to a seven-day window ending now: at 14:00 on the 10th, StartTime becomes
            // 14:00 on the 3rd and EndTime 14:00 on the 10th.
            this.StartTime = DateTime.Now.AddDays(-7);
            this.EndTime = DateTime.Now;
            // Selects the entry whose Value is int.MinValue. If the list has no such entry,
            // FirstOrDefault leaves the selection null, and Query later reads Value from it.
            this.CurrentTransferDirection = this.TransferDirectionList.Where(x => x.Value == int.MinValue).ToList().FirstOrDefault();
        }

        public void Query()
        {
            this.IsBusy = true;
            Task.Factory.TryStartNew(() =>
            {
                // All four filters are read on the background thread when the task runs, and the
                // integer Value is cast straight to Delivery2_Remark_TD. Assigning the property
                // raises the change notification so bindings pick up the new collection.
                this.StorageManagementModelList = this.DeliveryManageService.getWarehouseReceiptTransfereeDetail(this.StartTime, this.EndTime, (Delivery2_Remark_TD)this.CurrentTransferDirection.Value, this.QueryHistory);
            }, () =>
            {
                this.IsBusy = false;
            });
        }

        public override void InitQueryParamter()
        {
            // Defaults are written before the base initialization runs, so anything it triggers
            // already sees the seven-day window and the default direction.
            InitPubVars();
            base.InitQueryParamter();
        }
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

        /// <summary>
        /// Rebuilt from the enum on every read, so each access yields a new list. The selection in
        /// InitPubVars is therefore matched by Value, not by reference.
        /// </summary>
        public List<DropDataTemplate> TransferDirectionList { get { return EnumHelper.EnumToDictionary(typeof(Delivery2_Remark_TD), "1"); } }
        /// <summary>
        /// 转让方向
        /// </summary>
        public DropDataTemplate CurrentTransferDirection { get { return _CurrentTransferDirection; } set { Set(() => CurrentTransferDirection, ref _CurrentTransferDirection, value); } }

        /// <summary>
        /// 仓单明细列表
        /// </summary>
        public ObservableCollection<WarehouseReceiptTransferModel> StorageManagementModelList { get { return _StorageManagementModelList; } set { Set(() => StorageManagementModelList, ref _StorageManagementModelList, value); } }
        /// <summary>
        /// 当前仓单明细
        /// </summary>
        public WarehouseReceiptTransferModel CurrentStorageManagementModel { get { return _CurrentStorageManagementModel; } set { Set(() => CurrentStorageManagementModel, ref _CurrentStorageManagementModel, value); } }
        #endregion

        #region 命令
        public override RelayCommand QueryCommand
        {
            get
            {
                // Each read of the property creates a new command object that forwards to Query.
                return new RelayCommand(() =>
                {
                    this.Query();
                });
            }
        }
        #endregion
    }
}
