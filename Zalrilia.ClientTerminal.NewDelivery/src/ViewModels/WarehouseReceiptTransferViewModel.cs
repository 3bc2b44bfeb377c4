/*
 * Backs the dialog for transferring part of a held warehouse receipt to another trading account.
 * The constructor loads the receipts on a background task and preselects the first. SaveCommand
 * checks the inputs in a fixed order and stops at the first failure with a prompt. It then builds
 * a WarehouseReceiptTransfereeModel from the selected receipt and the entered values and inserts
 * it through OperationWarehouseTransfer off the UI thread. The result is handled on the
 * dispatcher, and the dialog closes with true only on success.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Models;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.NewDelivery.Views;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.WPF.Controls.Windows;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Zalrilia.ClientTerminal.NewDelivery.ViewModels
{
    /// <summary>
    /// 仓单转让申请：把持有仓单的一部分转给另一交易账户
    /// </summary>
    public class WarehouseReceiptTransferViewModel : ViewModelBase
    {
        /// <summary>
        /// Resolved once in the constructor and used by both the load and SaveCommand.
        /// </summary>
        IDeliveryManageService _deliveryManageService;

        public WarehouseReceiptTransferViewModel()
        {
            _deliveryManageService = SimpleIoc.Default.GetInstance<IDeliveryManageService>();
            // Set before the load starts and cleared by the completion delegate.
            IsBusy = true;
            Task.Factory.TryStartNew(() =>
            {
                // Uses the overload that takes only the empty string, unlike the management page,
                // which also passes a type.
                ReceiptList = _deliveryManageService.getWarehouseReceiptManagement(string.Empty);
                // A null or empty list leaves the selection null, and SaveCommand then stops at
                // its first check.
                CurrentReceipt = ReceiptList == null ? null : ReceiptList.FirstOrDefault();
            }, () =>
            {
                IsBusy = false;
            });
        }

        #region 属性
        private bool _IsBusy;
        public bool IsBusy { get { return _IsBusy; } set { Set(() => IsBusy, ref _IsBusy, value); } }

        private ObservableCollection<WarehouseReceiptManagementModel> _ReceiptList;
        /// <summary>
        /// 可转让的仓单
        /// </summary>
        public ObservableCollection<WarehouseReceiptManagementModel> ReceiptList { get { return _ReceiptList; } set { Set(() => ReceiptList, ref _ReceiptList, value); } }

        private WarehouseReceiptManagementModel _CurrentReceipt;
        public WarehouseReceiptManagementModel CurrentReceipt { get { return _CurrentReceipt; } set { Set(() => CurrentReceipt, ref _CurrentReceipt, value); } }

        private string _InAccountCode;
        /// <summary>
        /// 受让方交易账号
        /// </summary>
        public string InAccountCode { get { return _InAccountCode; } set { Set(() => InAccountCode, ref _InAccountCode, value); } }

        private decimal _TransferNumber;
        /// <summary>
        /// Starts at 0, which SaveCommand rejects until the user enters a positive amount.
        /// </summary>
        public decimal TransferNumber { get { return _TransferNumber; } set { Set(() => TransferNumber, ref _TransferNumber, value); } }

        private decimal _TransferPrice;
        /// <summary>
        /// Starts at 0 and must be set above 0 before saving.
        /// </summary>
        public decimal TransferPrice { get { return _TransferPrice; } set { Set(() => TransferPrice, ref _TransferPrice, value); } }
        #endregion

        #region 命令
        public RelayCommand<WarehouseReceiptTransferView> SaveCommand
        {
            get
            {
                return new RelayCommand<WarehouseReceiptTransferView>(view =>
                {
                    if (CurrentReceipt == null)
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_ChooseLibGoods, Zalrilia_Resource.Delivery_Tips);
                        return;
                    }
                    // Rejects null, empty or whitespace-only input. The check runs before the trim
                    // used when the request is built.
                    if (string.IsNullOrWhiteSpace(InAccountCode))
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_ChooseShouRangTraderAccount, Zalrilia_Resource.Delivery_Tips);
                        return;
                    }
                    if (TransferNumber <= 0)
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.TransferNumShouldBig0, Zalrilia_Resource.Delivery_Tips);
                        return;
                    }
                    // The upper limit is the selected receipt's Quantifiable. With Quantifiable
                    // 100, 150 is rejected, while 100 and 0.5 pass.
                    if (TransferNumber > CurrentReceipt.Quantifiable)
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.TransferNumMustIsBigEnableNum, Zalrilia_Resource.Delivery_Tips);
                        return;
                    }
                    // Checked last, so a bad price is reported only after the receipt, the account
                    // and the quantity have all passed.
                    if (TransferPrice <= 0)
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_InputCorrectTransferprice, Zalrilia_Resource.Delivery_Tips);
                        return;
                    }
                    // Built on the UI thread before the task starts. The account code is trimmed,
                    // so " A01 " is sent as "A01".
                    WarehouseReceiptTransfereeModel item = new WarehouseReceiptTransfereeModel
                    {
                        GoodsCode = CurrentReceipt.GoodsCode,
                        WareHouseCode = CurrentReceipt.WareHouseCode,
                        TradersAccountTransfer = InAccountCode.Trim(),
                        TransferNumber = TransferNumber,
                        TransferPrice = TransferPrice
                    };
                    IsBusy = true;
                    Task.Factory.TryStartNew(() =>
                    {
                        // Blocks the background thread. A return value of 0, which is
                        // ReturnValue.Success, means the transfer was saved.
                        int result = _deliveryManageService.OperationWarehouseTransfer(item, OperationType.Insert);
                        // Marshalled to the UI thread because the message boxes and DialogResult
                        // must be used there.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            if (result == (int)ReturnValue.Success)
                            {
                                MessageBoxHelper.ShowSuccess(Zalrilia_Resource.Delivery_SaveSuccess, Zalrilia_Resource.Delivery_Tips, false);
                                // Closes the modal dialog with true.
                                view.DialogResult = true;
                            }
                            else
                            {
                                // Error codes are shown through ErrorManager, and the dialog stays
                                // open for a retry.
                                ErrorManager.ShowReturnError(result, Zalrilia_Resource.Delivery_ErrorTips, false);
                            }
                        }));
                    }, () =>
                    {
                        // Because the dispatcher work is only queued, busy may clear before the
                        // result message appears.
                        IsBusy = false;
                    });
                });
            }
        }

        public RelayCommand<WarehouseReceiptTransferView> CancelCommand
        {
            get
            {
                return new RelayCommand<WarehouseReceiptTransferView>(view =>
                {
                    // Closes the dialog with false, and no transfer is sent.
                    view.DialogResult = false;
                });
            }
        }
        #endregion
    }
}
