/*
 * Drives a placing subscription dialog for one PlacingGoods item. The user edits its ApplyQty, and
 * confirming checks that quantity against AvailableQty and against zero. It then submits an
 * add-sale buy order on a background task and reports the result on the UI thread. The constructor
 * resolves the order service and starts the item at zero quantity. OKCommand calls VailedFormData
 * before PostOrder, and the OK button stays disabled while a request is in flight.
 */
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Sale;
using Zalrilia.ClientTerminal.IBLL;
using System.Windows;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.Sale.ViewModels
{
    /// <summary>
    /// 配售申购ViewModel
    /// </summary>
    public class PlacingApplyBuyViewModel : ViewModelBase
    {
        private readonly IOrderService _orderService;

        /// <summary>
        /// ApplyQty is zeroed on the given item so the form starts empty, and the greater-than-zero
        /// check fails until the user enters a quantity.
        /// </summary>
        public PlacingApplyBuyViewModel(PlacingGoods _placingGood)
        {
            _orderService = SimpleIoc.Default.GetInstance<IOrderService>();
            PlacingGood = _placingGood;
            PlacingGood.ApplyQty = 0;
        }

        /// <summary>
        /// 数据是否正忙
        /// </summary>
        private bool _isBusy;

        public bool IsBusy
        {
            get { return _isBusy; }
            set { Set(() => IsBusy, ref _isBusy, value); }
        }

        /// <summary>
        /// 繁忙提示信息
        /// </summary>
        private string _busyTips = "";

        public string BusyTips
        {
            get { return _busyTips; }
            set { Set(() => BusyTips, ref _busyTips, value); }
        }

        /// <summary>
        /// 配股品种
        /// </summary>
        private PlacingGoods _placingGood;

        public PlacingGoods PlacingGood
        {
            get { return _placingGood; }
            set { Set(() => PlacingGood, ref _placingGood, value); }
        }

        /// <summary>
        /// 是否启用确认按钮
        /// </summary>
        private bool _okButtonEnabled = true;

        public bool OKButtonEnabled
        {
            get { return _okButtonEnabled; }
            set { Set(() => OKButtonEnabled, ref _okButtonEnabled, value); }
        }

        /// <summary>
        /// 取消
        /// </summary>
        public RelayCommand<Window> CancelCommand
        {
            get
            {
                return new RelayCommand<Window>(dialog => { dialog.DialogResult = false; });
            }
        }

        /// <summary>
        /// 申购
        /// </summary>
        public RelayCommand<Window> OKCommand
        {
            get
            {
                // Same flow as ApplyBuyViewModel.OKCommand: OK is disabled during validation and
                // the request, and each failure path enables it again. Unlike that dialog, no list
                // refresh message is sent afterwards.
                return new RelayCommand<Window>(dialog =>
                {
                    OKButtonEnabled = false;
                    string msg = string.Empty;
                    bool result = VailedFormData(out msg);
                    if (result)
                    {
                        IsBusy = true;
                        BusyTips = Zalrilia_Resource.ApplyBuyViewModel_Cs_SubmittingData;
                        Task.Factory.StartNew(() =>
                        {
                            try
                            {
                                EntrustOrder order;
                                int errorCode = PostOrder(out order);
                                Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                                {
                                    // Success is a zero code; the dialog closes only if it is
                                    // still loaded, and the order is logged under the placing
                                    // item's code.
                                    if (errorCode == 0)
                                    {
                                        MessageBoxHelper.ShowSuccess(Zalrilia_Resource.Content_ApplyOK, Zalrilia_Resource.Content_ApplyRemarkTitle);
                                        if (dialog.IsLoaded)
                                        {
                                            dialog.DialogResult = true;
                                        }
                                        LogManager.WriteEntrustLog(order, PlacingGood.GoodsCode);
                                    }
                                    else
                                    {
                                        ErrorManager.ShowReturnError(errorCode, Zalrilia_Resource.MessageBox_Error_Title);
                                        OKButtonEnabled = true;
                                    }
                                    IsBusy = false;
                                }));
                            }
                            catch (Exception ex)
                            {
                                // An exception from the request is thrown again on the UI thread
                                // with only its message, after busy and OK are reset.
                                Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                                {
                                    IsBusy = false;
                                    OKButtonEnabled = true;
                                    throw new Exception(ex.Message);
                                }));
                            }
                        });
                    }
                    else
                    {
                        MessageBoxHelper.ShowInfo(msg, Zalrilia_Resource.MessageBox_Error_Title);
                        OKButtonEnabled = true;
                    }
                });
            }
        }


        /// <summary>
        /// 提交数据
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private int PostOrder(out EntrustOrder order)
        {
            // IssueSubType follows SpoType: 5 when SpoType is 1 and 6 for any other value, e.g.
            // SpoType 2 gives 6. Price and quantity come straight from the placing item.
            var entrustOrder = new EntrustOrder
            {
                TradeCode = UserManager.CurrentTradeAccount.TradeCode,
                GoodsCode = PlacingGood.GoodsCode,
                AccountType = UserManager.CurrentTradeAccount.AccountType,
                OrderType = OrderType.OrderTypeAddSale,
                BuyOrSell = Direction.Buy,
                EntrustQuantity = PlacingGood.ApplyQty,
                EntrustPrice = PlacingGood.price,
                SpoType = PlacingGood.SpoType,
                IssueSubType = PlacingGood.SpoType == 1 ? 5 : 6
            };
            order = entrustOrder;
            return _orderService.EntrustOrder(entrustOrder, UserManager.CurrentTradeAccount.LoginCode);
        }

        /// <summary>
        /// 验证提交数据
        /// </summary>
        /// <returns></returns>
        private bool VailedFormData(out string errorMsg)
        {
            // Availability is checked before positivity. For example, AvailableQty 100 with
            // ApplyQty 150 reports the availability message, while ApplyQty 0 passes that check
            // and reports the greater-than-zero one.
            if (PlacingGood.AvailableQty < PlacingGood.ApplyQty)
            {
                errorMsg = Zalrilia_Resource.PlacingApplyBuy_QtyAvailable;
                return false;
            }
            if (PlacingGood.ApplyQty <= 0)
            {
                errorMsg = Zalrilia_Resource.PlacingApplyBuy_QtyGreaterThanZero;
                return false;
            }
            errorMsg = string.Empty;
            return true;
        }
    }
}
