/*
 * Backs the delivery application dialog. QueryCommand loads the holdings that can be delivered in
 * the background. Selecting a holding puts its available quantity into DeliveryQty as the default.
 * CommitCommand checks the choice and the quantity, looks up the goods class and builds an
 * EntrustDeliveryHold order priced at the holding price for the current trade account. It submits
 * the order through DeliveryApplyOrder off the UI thread and handles the result on the dispatcher.
 */
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Models;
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
    /// 交收申请：从可交收持仓中选一笔，按数量申请交收
    /// </summary>
    public class DeliveryApllyViewModels : BaseViewModel
    {
        #region 属性
        private bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set { Set(() => IsBusy, ref _isBusy, value); }
        }

        private List<DeliveryHoldDetials> _deliveryHoldList;
        /// <summary>
        /// 可交收持仓
        /// </summary>
        public List<DeliveryHoldDetials> DeliveryHoldList
        {
            get { return _deliveryHoldList; }
            set { Set(() => DeliveryHoldList, ref _deliveryHoldList, value); }
        }

        private DeliveryHoldDetials _currentHold;
        public DeliveryHoldDetials CurrentHold
        {
            get { return _currentHold; }
            set
            {
                // Runs after Set whether or not the value changed, so reselecting the same holding
                // also resets the quantity. For example, AvailQty 30 gives 30, and a null
                // selection gives 0.
                Set(() => CurrentHold, ref _currentHold, value);
                // 选中持仓时以其可用量作为默认交收数量
                DeliveryQty = value == null ? 0 : value.AvailQty;
            }
        }

        private decimal _deliveryQty;
        /// <summary>
        /// 交收数量
        /// </summary>
        public decimal DeliveryQty
        {
            get { return _deliveryQty; }
            set { Set(() => DeliveryQty, ref _deliveryQty, value); }
        }
        #endregion

        #region 命令
        public override RelayCommand QueryCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Set before the task starts and cleared by the completion delegate.
                    IsBusy = true;
                    Task.Factory.TryStartNew(() =>
                    {
                        // Replaces the whole list. CurrentHold is not cleared here, so it may
                        // still point at a row from the previous list.
                        DeliveryHoldList = DeliveryManageService.GetDeliveryDetails();
                    }, () =>
                    {
                        IsBusy = false;
                    });
                });
            }
        }

        public RelayCommand<DeliveryApllyView> CommitCommand
        {
            get
            {
                return new RelayCommand<DeliveryApllyView>(view =>
                {
                    if (CurrentHold == null)
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_ChooseDeliveryApplyGoods, Zalrilia_Resource.Delivery_Tips);
                        return;
                    }
                    // Must satisfy 0 < DeliveryQty <= AvailQty. With AvailQty 30, both 0 and 31
                    // are rejected, while 0.5 and 30 pass.
                    if (DeliveryQty <= 0 || DeliveryQty > CurrentHold.AvailQty)
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.DeliveryApllyViewModels_Cs_DeliveryQuantityError, Zalrilia_Resource.Delivery_Tips);
                        return;
                    }
                    // Runs on the UI thread before the busy flag is set. Only the first class
                    // returned is used, and when there is none both class fields are null.
                    DeliveryGoodsClass goodsClass = DeliveryManageService.getDeliveryGoodsClass(CurrentHold.GoodsCode, null, false).FirstOrDefault();
                    // Built before the task starts, so the submitted values are fixed at the
                    // moment of the click.
                    EntrustDeliveryHold deliveryOrder = new EntrustDeliveryHold
                    {
                        HolderID = CurrentHold.EntrustId,
                        DeliveryQty = DeliveryQty,
                        GoodsCode = CurrentHold.GoodsCode,
                        GoodsName = CurrentHold.DeliveryGoods.GoodsName,
                        GoodsClassCode = goodsClass == null ? null : goodsClass.GoodsClassCode,
                        GoodsClassName = goodsClass == null ? null : goodsClass.GoodsClassName,
                        DelveryTradeMode = CurrentHold.DeliveryGoods.DelveryTradeMode,
                        DeliveryPrice = CurrentHold.HoldingPrice,
                        TradeDirection = CurrentHold.Direction,
                        DeliveryEntrustType = DeliveryEntrustType.DeliveryOrder_Order,
                        AccountCode = UserManager.CurrentTradeAccount.TradeCode
                    };
                    IsBusy = true;
                    Task.Factory.TryStartNew(() =>
                    {
                        // Blocks the background thread. Zero means success, and any other value is
                        // an error code for ErrorManager.
                        int result = DeliveryManageService.DeliveryApplyOrder(deliveryOrder);
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // 成功后关闭窗口并告诉调用方刷新持仓；失败时窗口保留以便重试
                            if (result == (int)ReturnValue.Success)
                            {
                                MessageBoxHelper.ShowSuccess(Zalrilia_Resource.Delivery_DeliveryApplySuccess, Zalrilia_Resource.Delivery_Tips);
                                view.DialogResult = true;
                            }
                            else
                            {
                                ErrorManager.ShowReturnError(result, Zalrilia_Resource.Delivery_ErrorTips);
                            }
                        }));
                    }, () =>
                    {
                        // Can run before the queued dispatcher work shows its message.
                        IsBusy = false;
                    });
                });
            }
        }

        public RelayCommand<DeliveryApllyView> CancelCommand
        {
            get
            {
                return new RelayCommand<DeliveryApllyView>(view =>
                {
                    // Closes the dialog with false, and nothing is submitted.
                    view.DialogResult = false;
                });
            }
        }
        #endregion
    }
}
