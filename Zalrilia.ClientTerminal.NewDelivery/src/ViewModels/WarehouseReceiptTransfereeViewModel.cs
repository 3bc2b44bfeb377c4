/*
 * Drives a transferee review screen. QueryCommand loads the transfer orders and preselects the
 * first one. CancelCommand and ConfirmationCommand each ask the user to confirm, send a decision
 * for one order, identified by its bssid, to DeliveryManageService on a background task, and then
 * update the list on the UI thread. A zero service result removes the order from WarehouseList and
 * shows a success message; any other value is passed to ErrorManager. IsBusy is shared by all
 * three commands and by InitQueryParamter, which raises it before the base initialization.
 */
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Models;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.WPF.Controls.Windows;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using MuchResource = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource;

namespace Zalrilia.ClientTerminal.NewDelivery.ViewModels
{
    /// <summary>
    /// 转让审单
    /// </summary>
    public class WarehouseReceiptTransfereeViewModel : BaseViewModel
    {
        #region 字段
        private bool _IsBusy;
        private ObservableCollection<WarehouseReceiptTransfereeModel> _WarehouseList;
        private WarehouseReceiptTransfereeModel _CurrentWarehouse;
        #endregion

        #region 属性
        /// <summary>
        /// 是否正在加载数据
        /// </summary>
        public bool IsBusy { get { return _IsBusy; } set { Set(() => IsBusy, ref _IsBusy, value); } }
        #endregion

        #region 命令
        public override RelayCommand QueryCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    this.IsBusy = true;
                    Task.Factory.TryStartNew(() =>
                    {
                        this.WarehouseList = this.DeliveryManageService.getWarehouseTransferee();
                        // CurrentWarehouse only moves when the new list has rows; a null or empty
                        // result leaves the previous selection in place.
                        if (this.WarehouseList != null && this.WarehouseList.Count() > 0)
                        {
                            this.CurrentWarehouse = this.WarehouseList.First();
                        }
                    }, () =>
                    {
                        this.IsBusy = false;
                    });
                });
            }
        }

        /// <summary>
        /// 是一个存放 <see cref="WarehouseReceiptTransfereeModel"/> 类型对象的集合。该集合类型是一个扩展的 <see cref="Collection{T}"/>，提供数据修改通知。
        /// </summary>
        public ObservableCollection<WarehouseReceiptTransfereeModel> WarehouseList { get { return _WarehouseList; } set { Set(() => WarehouseList, ref _WarehouseList, value); } }

        /// <summary>
        /// 存放当前选中的 <see cref="WarehouseReceiptTransfereeModel"/> 对象
        /// </summary>
        public WarehouseReceiptTransfereeModel CurrentWarehouse { get { return _CurrentWarehouse; } set { Set(() => CurrentWarehouse, ref _CurrentWarehouse, value); } }
        /// <summary>
        /// 拒绝转让单
        /// </summary>
        public RelayCommand<long> CancelCommand
        {
            get
            {
                return new RelayCommand<long>(p =>
                {
                    // Nothing is sent to the service unless the user answers Yes to the refusal
                    // question.
                    if (MessageBoxHelper.ShowQuestion(null, MuchResource.Delivery_IsOrNotRefuseWarehouseOrder, MuchResource.Delivery_Confirm) == MessageBoxResult.Yes)
                    {
                        Task.Factory.TryStartNew(() =>
                        {
                            // Here the busy flag is set inside the background task and cleared
                            // right after the call, and again in the completion callback should
                            // the service throw.
                            this.IsBusy = true;
                            // Passes 2 as the decision code, where ConfirmationCommand passes 1; a
                            // return of 0 is treated as success below.
                            int result = this.DeliveryManageService.OperationStorageAttornPermit(p, 2, OperationType.Update);
                            this.IsBusy = false;
                            // WarehouseList is bound to the view, so removing from it and showing
                            // dialogs are marshalled to the dispatcher instead of running on the
                            // worker thread.
                            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                if (result == 0)
                                {
                                    // Where is lazy, so Count, FirstOrDefault and First each
                                    // re-run the filter over the current list. If bssid values
                                    // repeat, only the first match is removed.
                                    IEnumerable<WarehouseReceiptTransfereeModel> k = WarehouseList.Where(x => x.bssid == p);
                                    if (k != null && k.Count() > 0)
                                    {
                                        WarehouseReceiptTransfereeModel model = k.FirstOrDefault();
                                        model.AuditStatus = AuditStatus.Delivery2_AuditStatus_Reject;
                                        WarehouseList.Remove(k.First());
                                    }

                                    MessageBoxHelper.ShowSuccess(MuchResource.Delivery_RefuseSuccess, MuchResource.Delivery_Tips);
                                }
                                else
                                {
                                    // Nonzero codes are reported through ErrorManager and the list
                                    // is left untouched.
                                    ErrorManager.ShowReturnError(result, MuchResource.Delivery_ErrorTips);
                                }
                            }));
                        }, () =>
                        {
                            this.IsBusy = false;
                        });
                    }
                }, p =>
                {
                    // Can-execute rule: refusal is enabled only when a row with this bssid exists
                    // and its AuditDate is null or empty. With no matching row, the command is
                    // disabled.
                    bool v = false;
                    IEnumerable<WarehouseReceiptTransfereeModel> k = WarehouseList.Where(x => x.bssid == p);
                    if (k != null && k.Count() > 0)
                    {
                        v = string.IsNullOrEmpty(k.First().AuditDate);
                    }
                    return v;
                });
            }
        }
        /// <summary>
        /// 确认转让单
        /// </summary>
        public RelayCommand<long> ConfirmationCommand
        {
            get
            {
                // No can-execute predicate is supplied, so confirmation stays enabled even for
                // rows that already carry an AuditDate.
                return new RelayCommand<long>(p =>
                {
                    if (MessageBoxHelper.ShowQuestion(null, MuchResource.Delivery_IsOrNotConfirmWarehouseOrder, MuchResource.Delivery_Confirm) == MessageBoxResult.Yes)
                    {
                        // Unlike the refusal path, the busy flag is raised on the calling thread
                        // before the task starts, and only the completion delegate clears it.
                        this.IsBusy = true;
                        Task.Factory.TryStartNew(() =>
                        {
                            int result = this.DeliveryManageService.OperationStorageAttornPermit(p, 1, OperationType.Update);
                            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                if (result == 0)
                                {
                                    IEnumerable<WarehouseReceiptTransfereeModel> k = WarehouseList.Where(x => x.bssid == p);
                                    if (k != null && k.Count() > 0)
                                    {
                                        WarehouseReceiptTransfereeModel model = k.FirstOrDefault();
                                        model.AuditStatus = AuditStatus.Delivery2_AuditStatus_OK;
                                        WarehouseList.Remove(k.First());
                                    }

                                    MessageBoxHelper.ShowSuccess(MuchResource.Delivery_confirmSuccess, MuchResource.Delivery_Tips);
                                }
                                else
                                {
                                    ErrorManager.ShowReturnError(result, MuchResource.Delivery_ErrorTips);
                                }
                            }));
                        }, () =>
                        {
                            this.IsBusy = false;
                        });
                    }
                });
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化界面显示的数据
        /// </summary>
        public override void InitQueryParamter()
        {
            // Within this class IsBusy is cleared only by the commands' completion delegates or
            // the refusal task, so the flag stays up until one of them runs.
            this.IsBusy = true;
            base.InitQueryParamter();
        }
        #endregion
    }
}
