/*
 * Collects the inputs for putting one investment contract up for transfer and submits them as a
 * financing-transfer order. The constructor reloads the contract and looks up its goods to build
 * an allowed price band. It then seeds the price, the dates and the available-quantity text. The
 * TransferPrice, TransferQty and EndDateTime setters each validate on assignment and leave a
 * message in a matching error-text property. TransferCommand runs Validate over those texts, then
 * sends the order off the UI thread and returns to the dispatcher to report the result, close the
 * view and notify other recipients.
 */
namespace Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Media;

    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.CommandWpf;
    using GalaSoft.MvvmLight.Ioc;
    using GalaSoft.MvvmLight.Messaging;

    using Zalrilia.ClientTerminal.Data;
    using Zalrilia.ClientTerminal.Data.Enums;
    using Zalrilia.ClientTerminal.Data.Model;
    using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
    using Zalrilia.ClientTerminal.FinancingAndInvestment.Views;
    using Zalrilia.ClientTerminal.IBLL;
    using Zalrilia.ClientTerminal.Infrastructure.Utilities;
    using Zalrilia.ClientTerminal.Resources;
    using Zalrilia.PC.Common.Extensions;
    using Zalrilia.WPF.Controls.Windows;

    #endregion

    /// <summary>
    /// Created per contract through its constructor, which resolves its three services from
    /// SimpleIoc, so those services must be registered before this view model is built.
    /// </summary>
    public class TransferContractApplyViewModel : ViewModelBase
    {
        #region 私有变量

        private readonly IFinancingAndInvestmentService _financingAndInvestmentService;

        private readonly IOrderService _orderService;

        private readonly ISystemService _systemService;

        /// <summary>
        /// The band limits are kept as strings formatted "0.00" and are converted back to decimal
        /// whenever an entered price is checked against them.
        /// </summary>
        private string _MinTransferPrice;

        private string _MaxTransferPrice;

        /// <summary>
        ///     当前会员合同转让
        /// </summary>
        private MyInvestmentContract _CurrentMyInvestmentContract;

        /// <summary>
        ///     正忙
        /// </summary>
        private bool _isBusy;

        /// <summary>
        /// Shown only when the band has narrowed to a single price and the entered price equals it
        /// (see the TransferPrice setter).
        /// </summary>
        private Visibility _TransferPriceTextVisibility;

        private string _TransferPriceErrorText;

        private string _TransferPriceTipText;

        private bool _TransferPriceIsEnabled;

        private SolidColorBrush _TransferPriceBackground;
        #endregion

        //转让类型：1价格波动点数 0价格波动百分比
        public int TransferWaveType { get; set; }

        //设置的值
        public double TransferWaveSet { get; set; }

        public string MinTransferPrice
        {
            get { return this._MinTransferPrice; }
            set { this.Set(() => this.MinTransferPrice, ref this._MinTransferPrice, value); }
        }

        public string MaxTransferPrice
        {
            get { return this._MaxTransferPrice; }
            set { this.Set(() => this.MaxTransferPrice, ref this._MaxTransferPrice, value); }
        }

        #region 构造

        /// <summary>
        /// Order matters here: the band has to exist before TransferPrice is assigned, because that
        /// setter compares against MinTransferPrice and MaxTransferPrice and writes its messages on
        /// assignment.
        /// </summary>
        public TransferContractApplyViewModel(MyInvestmentContract contract)
        {
            this._financingAndInvestmentService = SimpleIoc.Default.GetInstance<IFinancingAndInvestmentService>();
            this._orderService = SimpleIoc.Default.GetInstance<IOrderService>();
            this._systemService = SimpleIoc.Default.GetInstance<ISystemService>();

            // Reloads the contract by its FinancingContractId for the current trade account, so
            // the dialog works on the figures the query returns rather than on the caller's
            // object.
            this.MyInvestmentContractList = this._financingAndInvestmentService.QueryFinancingContract(
                UserManager.CurrentTradeAccount,
                -1,
                contract.FinancingContractId,
                0,
                0,
                true).ToList();
            // If the query returns nothing, the passed-in contract is used instead.
            if (this.MyInvestmentContractList != null && this.MyInvestmentContractList.Count > 0)
            {
                this.CurrentMyInvestmentContract = this.MyInvestmentContractList[0];
            }
            else
            {
                this.CurrentMyInvestmentContract = contract;
            }
            // The order-type permission for the current market is passed to the goods query as its
            // last argument.
            var partchargeAuth = this._systemService.isHaveOrderType(
                UserManager.CurrentMarketId,
                ContentOrderType.OrderModul_FinancingRight_Buy);
            // Queries goods under status All2 for the current account and market; the remaining
            // zero, -1 and empty arguments are passed as they stand.
            var goodList = this._financingAndInvestmentService.QueryFinancingGoods(
                UserManager.CurrentTradeAccount,
                null,
                "",
                FinancingProjectStatus.All2,
                0,
                0,
                0,
                0,
                "",
                "",
                "",
                "",
                -1,
                UserManager.CurrentMarketId,
                partchargeAuth);
            // The first goods entry whose GoodsID matches the contract's GoodId supplies the
            // transfer wave type and setting.
            FinancingSellGoods sellGood =
                goodList.Where(k => k.GoodsID == CurrentMyInvestmentContract.GoodId).FirstOrDefault();
            // A contract whose goods the query does not list keeps type 0 and setting 0, so its
            // band is the buy price alone.
            this.TransferWaveType = sellGood == null ? 0 : sellGood.TransferWaveType;
            this.TransferWaveSet = sellGood == null ? 0 : sellGood.TransferWaveSet;
            // Type 0 treats the setting as a fraction of the buy price, and any other type treats
            // it as an absolute amount. For example, a buy price of 100 with setting 0.05 gives a
            // band of 95.00 to 105.00, and type 1 with setting 3 gives 97.00 to 103.00.
            if (TransferWaveType == 0)
            {
                // Rounded to two places with midpoints going away from zero rather than to even,
                // then formatted with two decimals for display and later comparison.
                MinTransferPrice =
                    Math.Round(
                        Convert.ToDouble(this.CurrentMyInvestmentContract.BuyPrice) * (1 - this.TransferWaveSet),
                        2,
                        MidpointRounding.AwayFromZero).ToString("0.00");
                MaxTransferPrice =
                    Math.Round(
                        Convert.ToDouble(this.CurrentMyInvestmentContract.BuyPrice) * (1 + this.TransferWaveSet),
                        2,
                        MidpointRounding.AwayFromZero).ToString("0.00");
            }
            else
            {
                 // Same rounding as above, but the setting is subtracted as an amount, so a
                 // setting larger than the buy price yields a negative minimum.
                 MinTransferPrice =
                    Math.Round(
                        Convert.ToDouble(this.CurrentMyInvestmentContract.BuyPrice) - this.TransferWaveSet,
                        2,
                        MidpointRounding.AwayFromZero).ToString("0.00");
                MaxTransferPrice =
                    Math.Round(
                        Convert.ToDouble(this.CurrentMyInvestmentContract.BuyPrice) + this.TransferWaveSet,
                        2,
                        MidpointRounding.AwayFromZero).ToString("0.00");
            }
            // Starting the price at the buy price runs the setter's validation at once. With a
            // zero setting and a buy price of 100, min and max are both 100.00, the value 100
            // equals both, and the price box is disabled.
            this.TransferPrice = this.CurrentMyInvestmentContract.BuyPrice.ToString();

            // Both dates start today; the setters store today's midnight and today's 23:59:59, and
            // the EndDateTime setter also fills EndDateTimeErrorText.
            this.StartDateTime = DateTime.Now;
            this.EndDateTime = DateTime.Now;

            // Initial available-copies text; the TransferQty setter later clears it on invalid
            // input or rebuilds it on valid input.
            this.AbleTransferQtyText = Zalrilia_Resource.FinancingAndInvestmen_CanTransferCopiesIs
                                       + string.Format("{0}", this.CurrentMyInvestmentContract.AbleTransferQty);
        }

        #endregion

        #region 属性
        /// <summary>
        ///     我的合同
        /// </summary>
        public MyInvestmentContract CurrentMyInvestmentContract
        {
            get
            {
                return this._CurrentMyInvestmentContract;
            }
            set
            {
                this.Set(() => this.CurrentMyInvestmentContract, ref this._CurrentMyInvestmentContract, value);
            }
        }

        /// <summary>
        ///     会员合同相列表
        /// </summary>
        public List<MyInvestmentContract> MyInvestmentContractList { get; set; }

        public bool IsBusy
        {
            get
            {
                return this._isBusy;
            }
            set
            {
                this.Set(() => this.IsBusy, ref this._isBusy, value);
            }
        }

        //价格波动提示文字的可见性 
        public Visibility TransferPriceTextVisibility
        {
            get { return _TransferPriceTextVisibility; }
            set { this.Set(() => TransferPriceTextVisibility, ref _TransferPriceTextVisibility, value); }
        }

        //输入的价格 错误提示
        public string TransferPriceErrorText
        {
            get { return _TransferPriceErrorText; }
            set { this.Set(() => TransferPriceErrorText, ref _TransferPriceErrorText, value); }
        }

        //输入的价格 提示
        public string TransferPriceTipText
        {
            get { return _TransferPriceTipText; }
            set { this.Set(() => TransferPriceTipText, ref _TransferPriceTipText, value); }
        }

        //输入的价格是否可用
        public bool TransferPriceIsEnabled
        {
            get { return _TransferPriceIsEnabled; }
            set { this.Set(() => TransferPriceIsEnabled, ref _TransferPriceIsEnabled, value); }
        }

        //输入的价格背景 
        public SolidColorBrush TransferPriceBackground
        {
            get { return _TransferPriceBackground; }
            set { this.Set(() => TransferPriceBackground, ref _TransferPriceBackground, value); }
        }

        //输入的价格
        private string _transferPrice;

        /// <summary>
        /// Each assignment cleans the text and then picks exactly one of four outcomes. It sets the
        /// background, the enabled flag, the error text, the tip text and the lock-text visibility
        /// together, so none of them keeps a value from an earlier entry.
        /// </summary>
        public string TransferPrice
        {
            get { return this._transferPrice; }
            set
            {
                this.Set(() => this.TransferPrice, ref this._transferPrice, value);
                // Null becomes an empty string; otherwise outer whitespace is trimmed and inner
                // spaces are removed, so " 1 00 " is checked as "100".
                if (string.IsNullOrEmpty(this._transferPrice))
                {
                    this._transferPrice = "";
                }
                else
                {
                    this._transferPrice = this._transferPrice.Trim();
                    if (this._transferPrice.IndexOf("", StringComparison.Ordinal) > -1)
                    {
                        this._transferPrice = this._transferPrice.Replace(" ", "");
                    }
                }

                // Empty input asks for a price, and text that does not parse as a decimal gets the
                // same out-of-range message used for values outside the band.
                decimal enteredPrice;
                if (string.IsNullOrEmpty(this._transferPrice))
                {
                    this.TransferPriceBackground = new SolidColorBrush(Colors.White);
                    this.TransferPriceIsEnabled = true;
                    this.TransferPriceErrorText = Zalrilia_Resource.TransferPriceShouldInput;
                    this.TransferPriceTipText = "";
                    this.TransferPriceTextVisibility = Visibility.Collapsed;
                }
                else if (!decimal.TryParse(this._transferPrice, out enteredPrice))
                {
                    this.TransferPriceBackground = new SolidColorBrush(Colors.White);
                    this.TransferPriceIsEnabled = true;
                    this.TransferPriceErrorText = string.Format(
                        Zalrilia_Resource.TransferPriceNotBeginSetRange,
                        this.MinTransferPrice,
                        this.MaxTransferPrice);
                    this.TransferPriceTipText = "";
                    this.TransferPriceTextVisibility = Visibility.Collapsed;
                }
                else if (Convert.ToDecimal(this._transferPrice) == Convert.ToDecimal(this.MinTransferPrice)
                         && Convert.ToDecimal(this._transferPrice) == Convert.ToDecimal(this.MaxTransferPrice))
                {
                    // Reached only when the band is a single price and the entry equals it: the
                    // box is locked, no error or tip remains, and the lock text is shown.
                    this.TransferPriceBackground = new SolidColorBrush(Colors.White);
                    this.TransferPriceIsEnabled = false;
                    this.TransferPriceErrorText = "";
                    this.TransferPriceTipText = "";
                    this.TransferPriceTextVisibility = Visibility.Visible;
                }
                else
                {
                    // Otherwise the box stays editable and the value is compared with both limits
                    // inclusively. For example, with a band of 95.00 to 105.00, an entry of 105
                    // gets the range tip while 105.01 gets the error.
                    this.TransferPriceBackground = new SolidColorBrush(Colors.White);
                    this.TransferPriceIsEnabled = true;
                    if (Convert.ToDecimal(this._transferPrice) < Convert.ToDecimal(this.MinTransferPrice)
                        || Convert.ToDecimal(this._transferPrice) > Convert.ToDecimal(this.MaxTransferPrice))
                    {
                        this.TransferPriceErrorText = string.Format(
                            Zalrilia_Resource.TransferPriceNotBeginSetRange,
                            this.MinTransferPrice,
                            this.MaxTransferPrice);
                        this.TransferPriceTipText = "";
                    }
                    else
                    {
                        this.TransferPriceTipText = string.Format(
                            Zalrilia_Resource.TransferPriceSetRange,
                            this.MinTransferPrice,
                            this.MaxTransferPrice);
                        this.TransferPriceErrorText = "";
                    }
                   
                    this.TransferPriceTextVisibility = Visibility.Collapsed;
                }
               
            }
        }

        private string _EndDateTimeErrorText;
        /// <summary>
        ///     转让有效时间错误提示
        /// </summary>
        public string EndDateTimeErrorText
        {
            get { return _EndDateTimeErrorText; }
            set { this.Set(() => EndDateTimeErrorText, ref _EndDateTimeErrorText, value); }
        }

        private string _AbleTransferQtyText;

        //可转让份数
        public string AbleTransferQtyText
        {
            get { return _AbleTransferQtyText; }
            set { this.Set(() => AbleTransferQtyText, ref _AbleTransferQtyText, value); }
        }

        private string _TransferQtyErrorText;

        //转让份数输入错误提示
        public string TransferQtyErrorText
        {
            get { return _TransferQtyErrorText; }
            set { this.Set(() => TransferQtyErrorText, ref _TransferQtyErrorText, value); }
        }

        #region 输入的转让份数
        /// <summary>
        ///     输入的转让份数
        /// </summary>
        private string _transferQty = "1";

        /// <summary>
        /// The field starts at "1" without passing through this setter. Until the view first writes
        /// the property, TransferQtyErrorText stays null and Validate lets the quantity through.
        /// </summary>
        public string TransferQty
        {
            get
            {
                return this._transferQty;
            }
            set
            {
                this.Set(() => this.TransferQty, ref this._transferQty, value);
                if (!string.IsNullOrEmpty(this._transferQty))
                {
                    this._transferQty = this._transferQty.Trim();
                    if (this._transferQty.IndexOf(" ") > 0)
                    {
                        this._transferQty = this._transferQty.Replace(" ", "");
                    }
                }
                else
                {
                    this._transferQty = "";
                }

                decimal enteredQty;
                // Messages change only while a contract is loaded. The checks run in order and
                // stop at the first failure: empty, not a number, not above zero, then above
                // AbleTransferQty. Only a passing value such as 3 with 5 available rebuilds the
                // available-copies text.
                if (this.CurrentMyInvestmentContract != null)
                {
                    if (string.IsNullOrEmpty(this._transferQty))
                    {
                        this.TransferQtyErrorText = Zalrilia_Resource.TransferNumShouldInput;
                        this.AbleTransferQtyText = "";
                    }
                    else if (!decimal.TryParse(this._transferQty, out enteredQty))
                    {
                        this.TransferQtyErrorText = Zalrilia_Resource.TransferNumShouldInput;
                        this.AbleTransferQtyText = "";
                    }
                    else if (Convert.ToDouble(this._transferQty) <= 0)
                    {
                        this.TransferQtyErrorText = Zalrilia_Resource.TransferNumShouldBig0;
                        this.AbleTransferQtyText = "";
                    }
                    else if (Convert.ToDouble(this._transferQty) > this.CurrentMyInvestmentContract.AbleTransferQty)
                    {
                        this.TransferQtyErrorText =
                            string.Format(
                                Zalrilia_Resource.Finace_TransferCopiesSureSmallCanTransferNum,
                                this.CurrentMyInvestmentContract.AbleTransferQty);
                        this.AbleTransferQtyText = "";
                    }
                    else
                    {
                        this.TransferQtyErrorText = "";
                        this.AbleTransferQtyText = Zalrilia_Resource.FinancingAndInvestmen_CanTransferCopiesIs
                                                   + string.Format(
                                                       "{0}",
                                                       this.CurrentMyInvestmentContract.AbleTransferQty);
                    }
                }
            }
        }
        #endregion

        #region 转让开始时间 结束时间
        /// <summary>
        ///     转让开始时间
        /// </summary>
        private DateTime _startDateTime;

        /// <summary>
        /// The time part is dropped, so the stored start is always midnight of the chosen day; the
        /// order built by TransferCommand uses the current time, not this property.
        /// </summary>
        public DateTime StartDateTime
        {
            get
            {
                return this._startDateTime;
            }
            set
            {
                this.Set(
                    () => this.StartDateTime,
                    ref this._startDateTime,
                    new DateTime(value.Year, value.Month, value.Day, 0, 0, 0));
            }
        }

        /// <summary>
        ///     转让结束时间
        /// </summary>
        private DateTime _endDateTime;

        /// <summary>
        /// The stored end is 23:59:59 of the chosen day. Choosing today therefore passes the first
        /// check, which compares against today's midnight.
        /// </summary>
        public DateTime EndDateTime
        {
            get
            {
                return this._endDateTime;
            }
            set
            {
                this.Set(
                    () => this.EndDateTime,
                    ref this._endDateTime,
                    new DateTime(value.Year, value.Month, value.Day, 23, 59, 59));

                if (EndDateTime < DateTime.Now.Date)
                {
                    this.EndDateTimeErrorText = Zalrilia_Resource.Finace_TransferValidTimeNotSmallNow;
                }
                else if (this.CurrentMyInvestmentContract != null)
                {
                    // Only the date part of the end is compared with the contract end date parsed
                    // by Convert.ToDateTime, so a date equal to that parsed value is accepted.
                    if (this.EndDateTime.Date > Convert.ToDateTime(this.CurrentMyInvestmentContract.ContEndDate))
                    {
                        this.EndDateTimeErrorText = Zalrilia_Resource.Finace_TransferValidTimeNotBigContEndDate;
                    }
                    else
                    {
                        this.EndDateTimeErrorText = "";
                    }
                }
                else
                {
                    this.EndDateTimeErrorText = "";
                }
            }
        }
        #endregion

        #region 命令
        /// <summary>
        /// 转让
        /// </summary>
        public RelayCommand<TransferContractApplyView> TransferCommand
        {
            // The getter builds a new RelayCommand on every read, and the view passes itself as
            // the parameter so the command can close it.
            get
            {
                return new RelayCommand<TransferContractApplyView>(
                    view =>
                        {
                            // Validation runs on the UI thread before any work starts, so an
                            // invalid form shows a single message box and sends nothing.
                            if (this.Validate())
                            {
                                // IsBusy stays true while the order is in flight; the lambda given
                                // to TryStartNew as its second argument also clears it.
                                this.IsBusy = true;
                                Task.Factory.TryStartNew(() =>
                                    {
                                        // The order takes the current time as transfer start and
                                        // the chosen end formatted "yyyy-MM-dd HH:mm:ss", is valid
                                        // for today only, and points at the contract through
                                        // RelationTicket.
                                        var entrustOrder = new EntrustOrder
                                        {
                                            TradeCode = UserManager.CurrentTradeAccount.TradeCode,
                                            AccountType = UserManager.CurrentTradeAccount.AccountType,
                                            OrderType = OrderType.FinancingTransfer,//转让委托
                                            ValidType = ExpirationType.Today,
                                            EntrustQuantity = Convert.ToDecimal(this.TransferQty),
                                            GoodId = this.CurrentMyInvestmentContract.GoodId,
                                            EntrustPrice =  Convert.ToDecimal(TransferPrice),
                                            RelationTicket = this.CurrentMyInvestmentContract.FinancingContractId,
                                            TransferStartTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                            TransferEndTime = EndDateTime.ToString("yyyy-MM-dd HH:mm:ss")
                                           
                                        };
                                        // Blocking service call made on the worker thread. A
                                        // result code of 0 is treated as success, and any other
                                        // value is reported through ErrorManager.
                                        int resultCode = this._orderService.EntrustOrder(
                                            entrustOrder,
                                            UserManager.CurrentTradeAccount.LoginCode);
                                        // The outcome is marshalled back to the WPF dispatcher
                                        // because it shows message boxes, closes the view and
                                        // changes a bound property.
                                        Application.Current.Dispatcher.BeginInvoke(
                                            new Action(
                                                () =>
                                                {
                                                    if (resultCode != 0)
                                                    {
                                                        ErrorManager.ShowReturnError(
                                                            resultCode,
                                                            Zalrilia_Resource.MessageBox_Error_Title);
                                                    }
                                                    else
                                                    {
                                                        MessageBoxHelper.ShowInfo(
                                                            Zalrilia_Resource
                                                                    .Finace_TransterContractSucess,
                                                                Zalrilia_Resource
                                                                    .Finace_OperatingTip);

                                                        // Closes the view through its DialogResult, using
                                                        // the same false value the cancel command uses.
                                                        view.DialogResult = false;
                                                        // Broadcasts true under the
                                                        // InitMyInvestmentContractsViewModel token, so any
                                                        // recipient registered for that token can react to
                                                        // the new transfer.
                                                        Messenger.Default.Send(
                                                            true,
                                                            MessengerTokens
                                                                .InitMyInvestmentContractsViewModel);
                                                    }

                                                    // Cleared on both the success and the error path
                                                    // once the result has been shown.
                                                    this.IsBusy = false;
                                                }));
                                    }, () => this.IsBusy = false);
                            }
                        });
            }
        }

        /// <summary>
        ///     取消
        /// </summary>
        public RelayCommand<TransferContractApplyView> CancleCommand
        {
            get
            {
                return new RelayCommand<TransferContractApplyView>(
                    view =>
                        {
                            // Cancel only closes the view; nothing is submitted and no state is
                            // reset.
                            view.DialogResult = false;
                        });
            }
        }
        #endregion
        #endregion

        #region 方法
        /// <summary>
        ///     验证
        /// </summary>
        /// <returns></returns>
        private bool Validate()
        {
           
            // Shows only the first problem found, checking quantity, then price, then end date.
            // These texts are written by the property setters, so this method reads their state
            // and does not parse the input again.
            if (!string.IsNullOrEmpty(this.TransferQtyErrorText))
            {
                MessageBoxHelper.ShowInfo(
                    this.TransferQtyErrorText,
                    Zalrilia_Resource.Finace_OperatingTip);
                return false;
            }

            if (!string.IsNullOrEmpty(this.TransferPriceErrorText))
            {
                MessageBoxHelper.ShowInfo(
                    this.TransferPriceErrorText,
                    Zalrilia_Resource.Finace_OperatingTip);
                return false;
            }

            if (!string.IsNullOrEmpty(this.EndDateTimeErrorText))
            {
                MessageBoxHelper.ShowInfo(this.EndDateTimeErrorText,
                    Zalrilia_Resource.Finace_OperatingTip);
                return false;
            }
            return true;
        }
        #endregion
    }
}
