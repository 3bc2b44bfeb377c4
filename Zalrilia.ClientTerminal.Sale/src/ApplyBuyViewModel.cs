/*
 * Drives a subscription dialog for one sale item. Choosing a goods code works out the item's
 * price, its fee per unit, how much the current account can afford and how much allowance is left.
 * Each change to the purchase quantity is then checked against those limits, which sets a hint and
 * enables or disables confirmation. The goods setter fills private fields (Charge, number,
 * maxNumber, applyMinQty, minSubQty, isStrategicInvestor) that the quantity setter later reads, so
 * a goods code must be chosen before any quantity is judged, and the constructor keeps that order.
 * Confirming builds a buy order, submits it on a background task, and returns to the UI thread to
 * report the result, log the order and close the dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using CommonServiceLocator;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Sale;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.WPF.Controls.Windows;
using Xceed.Wpf.Toolkit;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;

namespace Zalrilia.ClientTerminal.Sale.ViewModels
{
    /// <summary>
    /// 申购ViewModel
    /// </summary>
    public class ApplyBuyViewModel : ViewModelBase
    {
        /// <summary>
        /// Resolved from the MVVM Light container in the constructor; PostOrder submits orders
        /// through it and passes its numeric result code back to OKCommand.
        /// </summary>
        private readonly IOrderService _orderService;
        private readonly ISaleService _saleService;
        /// <summary>
        /// 战投机构
        /// </summary>
        private List<StrategicInvestor> _strategicInvestors = new List<StrategicInvestor>();

        // 投资者可申购的品种的最小申购数量
        private int applyMinQty;
        // 投资者可申购的品种的最大申购数量
        private long number;
        // 投资者可申购的品种的最大申购数量 （包括派发比例和战投的比例）
        private long maxNumber;
        //这个申购品种的相关费率（有交易所收取的费率和我们自己设定的费率）
        private decimal Charge;
        // 最小申购数量
        private int minSubQty;
        //是否是战投
        private bool isStrategicInvestor;
        /// <summary>
        /// 申购品种列表
        /// </summary>
        private ObservableCollection<SaleGoods> _saleGoods;

        public ObservableCollection<SaleGoods> SaleGoods
        {
            get { return _saleGoods; }
            set { Set(() => SaleGoods, ref _saleGoods, value); }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        private string _goodsCode;

        /// <summary>
        /// Setting the code recomputes every derived limit for that item and then resets
        /// PurchaseNumber, whose setter runs validation again against the new limits.
        /// </summary>
        public string GoodsCode
        {
            get { return _goodsCode; }
            set
            {
                Set(() => GoodsCode, ref _goodsCode, value);

                // With no list, or a code that is not in it, nothing is recomputed and the
                // previous price and limits stay in force.
                if (SaleGoods != null)
                {
                    SaleGoods firstOrDefault = SaleGoods.FirstOrDefault(k => k.GoodsCode == _goodsCode);
                    if (firstOrDefault == null) return;
                    // A strategic investor entry for the same code overrides the list's price and
                    // allowance, and it switches on the strategic rules used by the quantity
                    // checks.
                    StrategicInvestor strategicInvestor = _strategicInvestors.FirstOrDefault(k => k.GoodsCode == _goodsCode);
                    if (strategicInvestor == null)
                    {
                        SalePrice = firstOrDefault.SalePrice;
                        // The ordinary allowance is SingerMaxRatio minus the quantity already
                        // applied, e.g. 1000 - 400 = 600; SingerMaxRatio must print as a whole
                        // number within int range for int.Parse to accept it.
                        maxNumber = int.Parse(firstOrDefault.SingerMaxRatio.ToString()) - firstOrDefault.SumQty;
                        isStrategicInvestor = false;
                    }
                    else
                    {
                        SalePrice = strategicInvestor.SalePrice;
                        // For a strategic investor the allowance is its placing quantity less the
                        // applied sum, e.g. 5000 - 1200 = 3800.
                        maxNumber = strategicInvestor.PlacingQty - firstOrDefault.SumQty;
                        isStrategicInvestor = true;
                    }
                    applyMinQty = firstOrDefault.ApplyMinQty;
                    minSubQty = firstOrDefault.MinSubQty;

                    //计算交易所设置的保证金
                    decimal case1 = 0;
                    //计算我们自己设定的费率
                    decimal case2 = 0;
                    //计算交易所设置的保证金
                    if (firstOrDefault.ChargeType == ChargeModeType.Volume)
                    {
                        // By volume, the exchange amount is spread over the agree unit, e.g. 2 /
                        // 100 = 0.02 per unit; otherwise it is a rate on the sale price, e.g. 5 ×
                        // 0.001 = 0.005.
                        case1 = firstOrDefault.ChargeNum / firstOrDefault.AgreeUnit;
                    }
                    else
                    {
                        case1 = firstOrDefault.SalePrice * firstOrDefault.ChargeNum;
                    }

                    // If a cached rule exists for this GoodsId, it adds a second component
                    // computed the same two ways; with no rule, case2 stays 0.
                    if (CacheManager.CacheParameterRule.Any())
                    {
                        ParameterRule parameterRule =
                            CacheManager.CacheParameterRule.FirstOrDefault(
                                k => k.GoodsId == firstOrDefault.GoodsId);
                        if (parameterRule != null)
                        {
                            if (parameterRule.MarketMarginType == ChargeModeType.Volume)
                            {
                                case2 = parameterRule.MarketMargin / firstOrDefault.AgreeUnit;
                            }
                            else
                            {
                                case2 = firstOrDefault.SalePrice * parameterRule.MarketMargin;
                            }
                        }
                    }

                    Charge = case1 + case2;

                    // Any positive total charge is reported as a fee setting error. PurchaseNumber
                    // is reset so its setter shows that message and disables OK, and the return
                    // skips recomputing number and MaxPurchaseNumber, which keep their earlier
                    // values.
                    if (Charge > 0)
                    {
                        //手续费设置有问题！
                        PurchaseNumber = 0;
                        return;
                    }
                    else
                    {
                        // An investor account is limited by its first funds account's available
                        // margin, any other account by the member's net worth.
                        if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.InvestorTradeAccount)
                        {
                            // The affordable quantity is the floor of funds ÷ (price − charge) ÷
                            // agree unit, e.g. 10000 / (5 − 0) / 100 = 20; the floored decimal
                            // reaches long through its string form.
                            number =
                                Convert.ToInt64(
                                    Math.Floor(
                                        UserManager.CurrentTradeAccount.FundsAccounts[0].AvailMargin/
                                        (SalePrice - Charge)/firstOrDefault.AgreeUnit).ToString());
                        }
                        else
                        {
                            // Same formula as the investor branch, with net worth taking the place
                            // of available margin.
                            number =
                                Convert.ToInt64(
                                    Math.Floor(
                                        UserManager.CurrentTradeAccount.MemberAccountInfo.NetWorth/(SalePrice - Charge)/
                                        firstOrDefault.AgreeUnit).ToString());
                        }
                    }

                    if (ApplicationParameter.IsSaleDistribution || isStrategicInvestor)
                    {
                        // Under distribution, or for a strategic investor, the ceiling is the
                        // smaller of allowance and affordable quantity, e.g. min(600, 20) = 20;
                        // otherwise only funds limit it.
                        MaxPurchaseNumber = maxNumber < number ? maxNumber : number;
                    }
                    else
                    {
                        MaxPurchaseNumber = number;
                    }
                    // Resetting to zero runs the quantity checks at once, so Remark and OK reflect
                    // the newly chosen goods.
                    PurchaseNumber = 0;
                }
            }
        }

        /// <summary>
        /// 申购价格
        /// </summary>
        private decimal _salePrice;

        public decimal SalePrice
        {
            get { return _salePrice; }
            set { Set(() => SalePrice, ref _salePrice, value); }
        }

        /// <summary>
        /// 申购数量
        /// </summary>
        private long _purchaseNumber;

        public long PurchaseNumber
        {
            get { return _purchaseNumber; }
            set
            {
                // The checks below run on every assignment, even when the value is unchanged, and
                // in a fixed order. The first one that fails sets Remark, disables OK and stops,
                // so only one message shows at a time.
                Set(() => PurchaseNumber, ref _purchaseNumber, value);
                //手续费设置有问题！
                if (Charge > 0)
                {
                    Remark = Zalrilia_Resource.ApplyBuyViewModel_Cs_FeeParameterSettingError;
                    OKButtonEnabled = false;
                    return;
                }

                //账户余额不足！
                if (number <= 0)
                {
                    Remark = Zalrilia_Resource.ApplyBuyViewModel_Cs_LackOfFunds;
                    OKButtonEnabled = false;
                    return;
                }

                //已达总申购上限！
                if (ApplicationParameter.IsSaleDistribution || isStrategicInvestor)
                {
                    // Only distribution or strategic purchases are bound by the remaining
                    // allowance; a maxNumber at or below zero means none is left.
                    if (maxNumber <= 0)
                    {
                        Remark = Zalrilia_Resource.ApplyBuyViewModel_Cs_UpToTotalPurchaseLimit;
                        OKButtonEnabled = false;
                        return;
                    }
                }
                //超出总申购上限！
                if (_purchaseNumber > MaxPurchaseNumber)
                {
                    Remark = Zalrilia_Resource.ApplyBuyViewModel_Cs_OutOfTotalPurchaseLimit;
                    OKButtonEnabled = false;
                    return;
                }
                //派发，不能小于最小申购数量
                if (ApplicationParameter.IsSaleDistribution && _purchaseNumber < applyMinQty)
                {
                    Remark = string.Format(Zalrilia_Resource.ApplyBuy_MinNum, applyMinQty);
                    OKButtonEnabled = false;
                    return;
                }
                //派发，不是整数倍数
                if (ApplicationParameter.IsSaleDistribution && _purchaseNumber % applyMinQty != 0)
                {
                    Remark = string.Format(Zalrilia_Resource.ApplyBuy_IntNum, applyMinQty);
                    OKButtonEnabled = false;
                    return;
                }
                //不是派发，不能低于设定的最小申购
                if (!ApplicationParameter.IsSaleDistribution && !isStrategicInvestor && _purchaseNumber < minSubQty)
                {
                    Remark = string.Format(Zalrilia_Resource.ApplyBuy_ApplyMinQty, minSubQty);
                    OKButtonEnabled = false;
                    return;
                }
                //战投
                if (!ApplicationParameter.IsSaleDistribution && isStrategicInvestor && _purchaseNumber <= 0)
                {
                    Remark = Zalrilia_Resource.ApplyBuy_ApplyQtyValidate;
                    OKButtonEnabled = false;
                    return;
                }
                // Reaching here means every check passed, so the hint is cleared and confirmation
                // is allowed.
                Remark = "";
                OKButtonEnabled = true;
            }
        }

        /// <summary>
        /// 申购数量的上线
        /// </summary>
        private long _maxPurchaseNumber;

        public long MaxPurchaseNumber
        {
            get { return _maxPurchaseNumber; }
            set { Set(() => MaxPurchaseNumber, ref _maxPurchaseNumber, value); }
        }

        /// <summary>
        /// 综合交易账号
        /// </summary>
        public string TradeCode { get; set; }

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
        /// 提醒
        /// </summary>
        private string _remark;

        public string Remark
        {
            get { return _remark; }
            set { Set(() => Remark, ref _remark, value); }
        }

        /// <summary>
        /// 买档委托
        /// </summary>
        private List<Commission> _bidCommissions;

        public List<Commission> BidCommissions
        {
            get { return _bidCommissions; }
            set { Set(() => BidCommissions, ref _bidCommissions, value); }
        }

        /// <summary>
        /// 卖档委托
        /// </summary>
        private List<Commission> _askCommissions;

        public List<Commission> AskCommissions
        {
            get { return _askCommissions; }
            set { Set(() => AskCommissions, ref _askCommissions, value); }
        }

        /// <summary>
        /// SaleGoods and the strategic list are stored before GoodsCode is set, because the
        /// GoodsCode setter reads both. A null strategicInvestors keeps the empty list, so
        /// strategic lookups find no match.
        /// </summary>
        public ApplyBuyViewModel(SaleGoods purchaseGood, ObservableCollection<SaleGoods> saleGoods, List<StrategicInvestor> strategicInvestors)
        {
            // Both order books start with five empty levels built by SortCommissions.
            _bidCommissions = this.SortCommissions(true);
            _askCommissions = this.SortCommissions(false);
            _orderService = SimpleIoc.Default.GetInstance<IOrderService>();
            _saleService = ServiceLocator.Current.GetInstance<ISaleService>();
            // TradeCode is a plain auto-property, so its change notification is raised by hand for
            // bindings.
            TradeCode = UserManager.CurrentTradeAccount.TradeCode;
            RaisePropertyChanged(() => TradeCode);
            SaleGoods = saleGoods;
            if (strategicInvestors != null)
            {
                _strategicInvestors = strategicInvestors;
            }
            GoodsCode = purchaseGood.GoodsCode;
        }

        /// <summary>
        /// 排序买卖档
        /// </summary>
        /// <param name="bid"></param>
        /// <returns></returns>
        private List<Commission> SortCommissions(bool bid)
        {
            // Levels are numbered 1 to 5 with zero volume; the ask side is reordered to 5..1, so
            // it runs the opposite way from the bid side.
            List<Commission> commissions = new List<Commission>();
            for (int i = 1; i < 6; i++)
            {
                Commission item = new Commission() { Index = i, Volume = 0 };
                commissions.Add(item);
            }
            if (!bid)
            {
                commissions = commissions.OrderByDescending(item => item.Index).ToList();
            }
            return commissions;
        }

        /// <summary>
        /// 是否数忙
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
        /// Each read of a command property returns a new RelayCommand; the Window parameter is the
        /// dialog whose DialogResult is set.
        /// </summary>
        public RelayCommand<Window> CancelCommand
        {
            get
            {
                return new RelayCommand<Window>(dialog => { dialog.DialogResult = false; });
            }
        }

        public RelayCommand<Window> OKCommand
        {
            get
            {
                return new RelayCommand<Window>(dialog =>
                {
                    // OK is disabled first so the order cannot be submitted twice while a request
                    // is outstanding; every failure path turns it back on.
                    OKButtonEnabled = false;
                    string msg = string.Empty;
                    bool result = VailedFormData(out msg);
                    if (result)
                    {
                        IsBusy = true;
                        BusyTips = Zalrilia_Resource.ApplyBuyViewModel_Cs_SubmittingData;
                        // The service call runs off the UI thread. Its outcome is sent back
                        // through the dispatcher because the bound properties and message boxes
                        // belong to the UI thread.
                        Task.Factory.StartNew(() =>
                        {
                            try
                            {
                                EntrustOrder order;
                                int errorCode = PostOrder(out order);
                                Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                                {
                                    // A code of 0 means success: the dialog is closed only if it
                                    // is still loaded, and the order is logged under the selected
                                    // code. In either case the sale list is then told to refresh.
                                    if (errorCode == 0)
                                    {
                                        MessageBoxHelper.ShowSuccess(Zalrilia_Resource.Content_ApplyOK, Zalrilia_Resource.Content_ApplyRemarkTitle);
                                        if (dialog.IsLoaded)
                                        {
                                            dialog.DialogResult = true;
                                        }
                                        LogManager.WriteEntrustLog(order, GoodsCode);
                                    }
                                    else
                                    {
                                        ErrorManager.ShowReturnError(errorCode, Zalrilia_Resource.MessageBox_Error_Title);
                                        OKButtonEnabled = true;
                                    }
                                    //申购成功之后通知报价列表刷新
                                    Messenger.Default.Send<bool>(true, MessengerTokens.RefreshSaleListTokens);

                                    IsBusy = false;
                                }));
                            }
                            catch (Exception ex)
                            {
                                // An exception from the request is thrown again on the UI thread
                                // after busy and OK are reset, and it carries only the original
                                // message.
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
        /// 提交申购
        /// </summary>
        /// <returns></returns>
        private int PostOrder(out EntrustOrder order)
        {
            // The order is a buy of type OrderTypeSale for PurchaseNumber units at SalePrice; it
            // is also handed out so the caller can log it after success.
            var entrustOrder = new EntrustOrder
            {
                TradeCode = UserManager.CurrentTradeAccount.TradeCode,
                GoodsCode = GoodsCode,
                AccountType = UserManager.CurrentTradeAccount.AccountType
            };

            entrustOrder.OrderType = OrderType.OrderTypeSale;

            entrustOrder.BuyOrSell = Direction.Buy;
            entrustOrder.EntrustQuantity = PurchaseNumber;
            entrustOrder.EntrustPrice = SalePrice;
            order = entrustOrder;
            return _orderService.EntrustOrder(entrustOrder, UserManager.CurrentTradeAccount.LoginCode);
        }

        /// <summary>
        /// 验证提交数据
        /// </summary>
        /// <returns></returns>
        private bool VailedFormData(out string errorMsg)
        {
            // Only a selected goods code is checked here. Quantity limits are enforced earlier,
            // when the PurchaseNumber setter sets OKButtonEnabled.
            if (string.IsNullOrEmpty(GoodsCode))
            {
                errorMsg = Zalrilia_Resource.GoodsSelect_Vailed;
                return false;
            }
            errorMsg = string.Empty;
            return true;
        }
    }
}
