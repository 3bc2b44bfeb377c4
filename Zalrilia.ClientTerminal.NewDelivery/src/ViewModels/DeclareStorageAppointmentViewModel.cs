/*
 * Backs the stock-in appointment dialog. The constructor loads the goods and warehouse lists on a
 * background task and preselects the first of each. SaveCommand checks the choices and the date,
 * packs them into a Storage record and inserts it through IDeliveryManageService off the UI
 * thread. It then reports the result on the dispatcher and closes the dialog with DialogResult
 * true only on success. IsBusy is set before each background task starts and is cleared by the
 * second delegate given to TryStartNew.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.Common.Data;
using Zalrilia.ClientTerminal.Data.Model.Delivery;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Models;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.NewDelivery.Views;
using Zalrilia.ClientTerminal.Resources;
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
    /// 入库申报预约
    /// </summary>
    public class DeclareStorageAppointmentViewModel : ViewModelBase
    {
        /// <summary>
        /// Resolved once in the constructor and shared by the load and SaveCommand.
        /// </summary>
        IDeliveryManageService _deliveryManageService;

        public DeclareStorageAppointmentViewModel()
        {
            _deliveryManageService = SimpleIoc.Default.GetInstance<IDeliveryManageService>();
            // Set before the task starts so the view shows busy until the completion delegate
            // clears it.
            IsBusy = true;
            Task.Factory.TryStartNew(() =>
            {
                // 入库可申报全部交收品种（含无权限品种），仓库取全部交收仓库
                GoodsList = _deliveryManageService.QueryDeliveryConfigForRuKu((int)DeliveryMarketType.All);
                // A null list leaves the selection null, and an empty one gives null through
                // FirstOrDefault. SaveCommand then rejects the save with a prompt.
                WarehouseList = _deliveryManageService.QueryWarehouses();
                CurrentGoods = GoodsList == null ? null : GoodsList.FirstOrDefault();
                CurrentWarehouse = WarehouseList == null ? null : WarehouseList.FirstOrDefault();
            }, () =>
            {
                IsBusy = false;
            });
        }

        #region 属性
        private bool _IsBusy;
        public bool IsBusy { get { return _IsBusy; } set { Set(() => IsBusy, ref _IsBusy, value); } }

        private List<DeliveryConfig> _GoodsList;
        public List<DeliveryConfig> GoodsList { get { return _GoodsList; } set { Set(() => GoodsList, ref _GoodsList, value); } }

        private DeliveryConfig _CurrentGoods;
        public DeliveryConfig CurrentGoods { get { return _CurrentGoods; } set { Set(() => CurrentGoods, ref _CurrentGoods, value); } }

        private List<WarehouseModel> _WarehouseList;
        public List<WarehouseModel> WarehouseList { get { return _WarehouseList; } set { Set(() => WarehouseList, ref _WarehouseList, value); } }

        private WarehouseModel _CurrentWarehouse;
        public WarehouseModel CurrentWarehouse { get { return _CurrentWarehouse; } set { Set(() => CurrentWarehouse, ref _CurrentWarehouse, value); } }

        /// <summary>
        /// Starts at the current time. SaveCommand compares only its date part.
        /// </summary>
        private DateTime _StorageDate = DateTime.Now;
        /// <summary>
        /// 预约入库时间
        /// </summary>
        public DateTime StorageDate { get { return _StorageDate; } set { Set(() => StorageDate, ref _StorageDate, value); } }

        /// <summary>
        /// Nullable so the input box can be empty. A null value is sent as 0, and a value such as
        /// 12.5 becomes 12.5m.
        /// </summary>
        private double? _StorageVolume;
        /// <summary>
        /// 入库申请数量（输入框的校验由视图完成）
        /// </summary>
        public double? StorageVolume { get { return _StorageVolume; } set { Set(() => StorageVolume, ref _StorageVolume, value); } }

        public Dictionary<InStorageType, string> InStorageTypeDic
        {
            get
            {
                // A new dictionary with two entries is built on every read.
                return new Dictionary<InStorageType, string>
                {
                    {InStorageType.普通入库, "普通入库"},
                    {InStorageType.发售入库, "发售入库"}
                };
            }
        }

        private InStorageType _InStorageType;
        /// <summary>
        /// Starts at default(InStorageType) until the user picks an entry. It is sent as its
        /// integer value in InStorageTypeM.
        /// </summary>
        public InStorageType InStorageType { get { return _InStorageType; } set { Set(() => InStorageType, ref _InStorageType, value); } }
        #endregion

        #region 命令
        public RelayCommand<DeclareStorageAppointmentView> SaveCommand
        {
            get
            {
                // A new command instance is returned on every read. The view is passed as the
                // parameter so the command can set its DialogResult.
                return new RelayCommand<DeclareStorageAppointmentView>(view =>
                {
                    if (CurrentGoods == null)
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_ChooseLibGoodsName, Zalrilia_Resource.Delivery_Tips);
                        return;
                    }
                    if (CurrentWarehouse == null)
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_ChooseTakeWareHouse, Zalrilia_Resource.Delivery_Tips);
                        return;
                    }
                    // Only dates are compared. If today is the 10th, any time on the 9th is
                    // rejected, and 00:00 on the 10th is accepted even though it is already past.
                    if (StorageDate.Date < DateTime.Now.Date)
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_StorgeDateNotBigThanNow, Zalrilia_Resource.Delivery_Tips);
                        return;
                    }
                    // Values are copied into the record on the UI thread before the task starts,
                    // so edits made while the request runs do not change what is sent.
                    Storage storage = new Storage
                    {
                        GoodsCode = CurrentGoods.GoodsCode,
                        WarehouseCode = CurrentWarehouse.WarehouseCode,
                        WarehouseName = CurrentWarehouse.WarehouseName,
                        StorageDate = StorageDate,
                        StorageVolume = Convert.ToDecimal(StorageVolume ?? 0),
                        InStorageTypeM = (int)InStorageType
                    };
                    IsBusy = true;
                    Task.Factory.TryStartNew(() =>
                    {
                        // Blocks the background thread. The result is an integer code that is
                        // compared with ReturnValue.Success, which is 0.
                        int result = _deliveryManageService.OperationStorageManagement(storage, OperationType.Insert);
                        // Marshalled to the UI thread because message boxes and DialogResult
                        // belong to the window's thread.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            if (result == (int)ReturnValue.Success)
                            {
                                MessageBoxHelper.ShowSuccess(Zalrilia_Resource.Delivery_DeclareSuccess, Zalrilia_Resource.Delivery_Tips, false);
                                // Setting DialogResult on a window opened with ShowDialog closes
                                // it and returns true to the opener.
                                view.DialogResult = true;
                            }
                            else
                            {
                                // Any non-zero code goes to ErrorManager, and the dialog stays
                                // open so the user can retry.
                                ErrorManager.ShowReturnError(result, Zalrilia_Resource.Delivery_ErrorTips, false);
                            }
                        }));
                    }, () =>
                    {
                        // BeginInvoke only queues the UI work, so this can run before the success
                        // or error box appears.
                        IsBusy = false;
                    });
                });
            }
        }

        public RelayCommand<DeclareStorageAppointmentView> CancelCommand
        {
            get
            {
                return new RelayCommand<DeclareStorageAppointmentView>(view =>
                {
                    // Closes the dialog with false, and nothing is saved.
                    view.DialogResult = false;
                });
            }
        }
        #endregion
    }
}
