/*
 * Backs the stock-in declaration query page. InitQueryParamter sets a seven-day window ending now
 * and then calls the base class. Query fetches the declarations for that window and the history
 * flag on a background task and replaces StorageManagementList. IsBusy stays set until the second
 * delegate passed to TryStartNew runs. DetailCommand opens a modal detail window bound to the
 * clicked row.
 */
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Models;
using Zalrilia.ClientTerminal.NewDelivery.Views;
using Zalrilia.PC.Common.Extensions;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Zalrilia.ClientTerminal.NewDelivery.ViewModels
{
    /// <summary>
    /// 入库申报查询
    /// </summary>
    public class StorageManagementViewModel : BaseViewModel
    {
        #region 字段
        private bool _IsBusy;
        private bool _QueryHistory;
        private DateTime _StartTime;
        private DateTime _EndTime;
        private ObservableCollection<StorageManagementModel> _StorageManagementList;
        #endregion

        #region 属性
        public bool IsBusy { get { return _IsBusy; } set { Set(() => IsBusy, ref _IsBusy, value); } }
        public DateTime StartTime { get { return _StartTime; } set { Set(() => StartTime, ref _StartTime, value); } }
        public DateTime EndTime { get { return _EndTime; } set { Set(() => EndTime, ref _EndTime, value); } }
        public bool QueryHistory { get { return _QueryHistory; } set { Set(() => QueryHistory, ref _QueryHistory, value); } }

        /// <summary>
        /// 入库申报列表
        /// </summary>
        public ObservableCollection<StorageManagementModel> StorageManagementList { get { return _StorageManagementList; } set { Set(() => StorageManagementList, ref _StorageManagementList, value); } }
        #endregion

        #region 方法
        public override void InitQueryParamter()
        {
            // Example: if run at 10:00 on the 15th, the window runs from 10:00 on the 8th to 10:00
            // on the 15th. Both ends are set before the base call.
            this.StartTime = DateTime.Now.AddDays(-7);
            this.EndTime = DateTime.Now;
            base.InitQueryParamter();
        }

        public void Query()
        {
            this.IsBusy = true;
            // The date properties and QueryHistory are read inside the task, so values changed
            // after the click but before the task runs are the ones sent.
            Task.Factory.TryStartNew(() =>
            {
                // 不限仓库、不限审核状态
                this.StorageManagementList = this.DeliveryManageService.GetStorageManagement(this.StartTime, this.EndTime, string.Empty, (int)ReviewSate.All, this.QueryHistory);
            }, () =>
            {
                this.IsBusy = false;
            });
        }
        #endregion

        #region 命令
        public override RelayCommand QueryCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Forwards to Query and adds no checks of its own.
                    this.Query();
                });
            }
        }

        /// <summary>
        /// 查看入库申报详情
        /// </summary>
        public RelayCommand<StorageManagementModel> DetailCommand
        {
            get
            {
                return new RelayCommand<StorageManagementModel>(item =>
                {
                    // The row object itself becomes the window's DataContext, so the detail view
                    // shows and binds to the same instance as the list. ShowDialog blocks the
                    // command until the window closes.
                    new DeliveryStoragaDetailView { DataContext = item }.ShowDialog();
                });
            }
        }
        #endregion
    }
}
