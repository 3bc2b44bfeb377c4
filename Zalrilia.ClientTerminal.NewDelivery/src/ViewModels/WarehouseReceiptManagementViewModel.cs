/*
 * Backs the page listing held warehouse receipts. WarehouseTypeList turns the GoodsBillType enum
 * into drop-down entries. InitQueryParamter preselects the entry whose Value equals
 * GoodsBillType.All before calling the base class. Query passes the selected type, or All when
 * nothing is selected, to the delivery service on a background task and replaces
 * WarehouseReceiptList. IsBusy covers the load.
 */
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Common.Data.Helper;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Models;
using Zalrilia.PC.Common.Extensions;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Zalrilia.ClientTerminal.NewDelivery.ViewModels
{
    /// <summary>
    /// 仓单管理：持有的仓单
    /// </summary>
    public class WarehouseReceiptManagementViewModel : BaseViewModel
    {
        #region 字段
        private bool _IsBusy;
        private DropDataTemplate _CurrentWarehouseType;
        private ObservableCollection<WarehouseReceiptManagementModel> _WarehouseReceiptList;
        #endregion

        #region 属性
        public bool IsBusy { get { return _IsBusy; } set { Set(() => IsBusy, ref _IsBusy, value); } }

        /// <summary>
        /// 仓单种类
        /// </summary>
        public List<DropDataTemplate> WarehouseTypeList { get { return EnumHelper.EnumToDictionary(typeof(GoodsBillType), "1"); } }
        public DropDataTemplate CurrentWarehouseType { get { return _CurrentWarehouseType; } set { Set(() => CurrentWarehouseType, ref _CurrentWarehouseType, value); } }

        /// <summary>
        /// 仓单列表
        /// </summary>
        public ObservableCollection<WarehouseReceiptManagementModel> WarehouseReceiptList { get { return _WarehouseReceiptList; } set { Set(() => WarehouseReceiptList, ref _WarehouseReceiptList, value); } }
        #endregion

        #region 方法
        public override void InitQueryParamter()
        {
            // Uses FirstOrDefault, so if no entry has the All value the selection is null. Query
            // then still falls back to All.
            this.CurrentWarehouseType = this.WarehouseTypeList.FirstOrDefault(x => x.Value == (int)GoodsBillType.All);
            base.InitQueryParamter();
        }

        public void Query()
        {
            this.IsBusy = true;
            // Runs on a background task. The completion delegate clears IsBusy.
            Task.Factory.TryStartNew(() =>
            {
                // A null selection is sent as (int)GoodsBillType.All, and otherwise the entry's
                // Value is sent.
                this.WarehouseReceiptList = this.DeliveryManageService.getWarehouseReceiptManagement(string.Empty, this.CurrentWarehouseType == null ? (int)GoodsBillType.All : this.CurrentWarehouseType.Value);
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
                    // The command only forwards to Query.
                    this.Query();
                });
            }
        }
        #endregion
    }
}
