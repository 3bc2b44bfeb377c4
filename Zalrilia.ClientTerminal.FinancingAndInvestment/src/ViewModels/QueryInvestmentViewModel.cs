/*
 * Backs a WPF screen that searches financing products and opens a buy dialog for the selected one.
 * Filter text fields are normalized by their own getters, and the date fields are clipped to
 * whole-day bounds when set. The check boxes decide which of the two date ranges reach the query.
 * A search can start at construction, from SearchCommand, or from a Boolean message sent under the
 * QueryInvestmentMarket token; only the last two run Validate first. selectMethod then replaces
 * InvestmentProductList on a background task and the first row is selected, which recomputes
 * MenuItemBuyIsEnable. InvestmentBuyCommand opens a modal buy window for the selected row unless
 * the account's financing role is frozen.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.PC.Common.Helpers;
using Zalrilia.WPF.Controls.Windows;
using Zalrilia.ClientTerminal.FinancingAndInvestment.Views;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels
{
    /// <summary>
    /// 查询理财service
    /// </summary>
    public class QueryInvestmentViewModel : GalaSoft.MvvmLight.ViewModelBase
    {
        /// <summary>
        /// 交易服务接口
        /// </summary>
        private IFinancingAndInvestmentService investmentService;
        /// <summary>
        /// Tells selectMethod whether the current market supports the portfolio order type; that
        /// flag is passed with every query.
        /// </summary>
        private readonly ISystemService _systemService;

        private string _investmentProductName;
        private bool _checkBoxSellDateIsChecked;
        private bool _checkBoxInterestDateIsChecked;
        private bool _menuItemBuyIsEnable;
        private Visibility _seachTermsVisibility;
        private ImageSource _tradeHeaderAccountHideImage;
        private String _hideButtonContent;
        private String _financingTimeLimit;
        private String _financingTimeLimitMax;
        private String _rateStart;
        private Visibility _finacingBuyVisibility;
        /// <summary>
        /// Created when the object is built, and Image is a WPF element, so this view model has to
        /// be constructed on an STA (normally the UI) thread.
        /// </summary>
        private Image _hideButtonContentImage = new Image();
        private String _rateEnd;
        private ObservableCollection<FinancingSellGoods> _investmentProductList;
        private FinancingSellGoods _currentDataGridItem;
        private Boolean _isBusy;
        private DateTime _startDateTime;
        private DateTime _endDateTime;
        private DateTime _interestStartDateTime;
        private DateTime _interestEndDateTime;
        /// <summary>
        /// Status filter for the query; it starts and resets to the subscribing state, so a fresh
        /// screen lists only products that can still be subscribed.
        /// </summary>
        private FinancingProjectStatus _currentInvestmentProductStatus;

        /// <summary>
        /// 构造函数
        /// </summary>
        public QueryInvestmentViewModel()
        {

            // Both services are resolved before the background load starts, because selectMethod
            // calls both of them. Each one must already be registered in its container when the
            // view model is built.
            _systemService = SimpleIoc.Default.GetInstance<ISystemService>();
            TradeHeaderAccountHideImage = ResourceHelper.GetFromeResource<ImageSource>("TradeHeaderAccountHideImage");
            HideButtonContent = Zalrilia_Resource.QueryInvestmentViewModel_Cs_Hidden;

            investmentService = ServiceLocator.Current.GetInstance<IFinancingAndInvestmentService>();
            // The check boxes default to false, so the first load sends no date ranges. Its only
            // filter is this status, and the blank text fields reach the service as 0 bounds.
            CurrentInvestmentProductStatus = FinancingProjectStatus.FinanceGoodsSellStatusSubscribing;
            // Each setter clips the time, so the start fields hold today at 00:00:00 and the end
            // fields hold today at 23:59:59, never the current clock time.
            StartDateTime = DateTime.Now;
            EndDateTime = DateTime.Now;
            InterestStartDateTime = DateTime.Now;
            InterestEndDateTime = DateTime.Now;
            // The first load skips Validate because every filter still holds its default value.
            // IsBusy is raised inside the task, and the delegate passed second clears it.
            Task.Factory.TryStartNew(() =>
            {
                //线面方法会给InvestmentProductList赋值
                IsBusy = true;
                selectMethod();
                // If the query returns null or an empty list, nothing is selected, and the row and
                // buy flag keep their earlier values.
                if (InvestmentProductList != null && InvestmentProductList.Count > 0)
                {
                    CurrentDataGridItem = InvestmentProductList[0];
                }
            }, () => { IsBusy = false; });

            // The buy button is hidden for the seller role and shown for every other role, the
            // subscriber (buyer) among them.
            if (UserManager.CurrentTradeAccount.FinancingRoleValue == FinancingRole.SystemRoleFinanceSeller)
            {
                FinacingBuyVisibility = Visibility.Collapsed;
            }
            else
            {
                FinacingBuyVisibility = Visibility.Visible;
            }

            // Runs right after the load task has been started, so at this point it normally sees
            // no row yet and leaves the buy menu disabled. The CurrentDataGridItem setter
            // recomputes the flag once the task selects a row.
            if (CurrentDataGridItem != null && CurrentDataGridItem.GoodsStatus == FinancingProjectStatus.FinanceGoodsSellStatusSubscribing)
            {
                MenuItemBuyIsEnable = true;
            }
            else
            {
                MenuItemBuyIsEnable = false;
            }

            // Any Boolean sent under this token starts a full search through RegisterMethod,
            // whatever its value. The registration is kept under this instance as recipient.
            Messenger.Default.Register<Boolean>(this, MessengerTokens.QueryInvestmentMarket, RegisterMethod);
        }

        public String InvestmentProductName
        {
            get
            {
                // The getter normalizes the stored field as it reads it, without raising
                // PropertyChanged. A blank box becomes null, which tells the service there is no
                // name filter.
                if (string.IsNullOrEmpty(_investmentProductName))
                {
                    _investmentProductName = null;
                }
                else
                {
                    // For example, "  Gold Plan " is sent as "gold plan". Because the field itself
                    // is rewritten, later reads return the same normalized text.
                    _investmentProductName = _investmentProductName.Trim().ToLower();
                }
                return _investmentProductName;
            }
            set { Set(() => InvestmentProductName, ref _investmentProductName, value); }
        }

        public Boolean CheckBoxSellDateIsChecked
        {
            get { return _checkBoxSellDateIsChecked; }
            set { Set(() => CheckBoxSellDateIsChecked, ref _checkBoxSellDateIsChecked, value); }
        }

        public Boolean CheckBoxInterestDateIsChecked
        {
            get { return _checkBoxInterestDateIsChecked; }
            set { Set(() => CheckBoxInterestDateIsChecked, ref _checkBoxInterestDateIsChecked, value); }
        }

        public Boolean MenuItemBuyIsEnable
        {
            get { return _menuItemBuyIsEnable; }
            set { Set(() => MenuItemBuyIsEnable, ref _menuItemBuyIsEnable, value); }
        }

        /// <summary>
        /// 查询条件折叠展开判断
        /// </summary>
        public Visibility SeachTermsVisibility
        {
            get { return _seachTermsVisibility; }
            set { Set(() => SeachTermsVisibility, ref _seachTermsVisibility, value); }
        }

        /// <summary>
        /// 交易头账户显示隐藏判断
        /// </summary>
        public ImageSource TradeHeaderAccountHideImage
        {
            get { return _tradeHeaderAccountHideImage; }
            set { Set(() => TradeHeaderAccountHideImage, ref _tradeHeaderAccountHideImage, value); }
        }

        /// <summary>
        /// 交易按钮属性
        /// </summary>
        public Image HideButtonContentImage
        {
            get { return _hideButtonContentImage; }
            set { Set(() => HideButtonContentImage, ref _hideButtonContentImage, value); }
        }

        /// <summary>
        /// 隐藏属性
        /// </summary>
        public String HideButtonContent
        {
            get { return _hideButtonContent; }
            set { Set(() => HideButtonContent, ref _hideButtonContent, value); }
        }

        public String FinancingTimeLimit
        {
            get
            {
                // Same pattern as the name getter: an empty string becomes null, and
                // Convert.ToInt32(null) in selectMethod and Validate then yields 0.
                if (string.IsNullOrEmpty(_financingTimeLimit))
                {
                    _financingTimeLimit = null;
                }
                else
                {
                    // Trimming and then removing inner spaces turns " 1 2 " into "12", so digits
                    // split by spaces still parse as one number.
                    _financingTimeLimit = _financingTimeLimit.Trim();
                    if (_financingTimeLimit.IndexOf(" ", StringComparison.Ordinal) > -1)
                    {
                        _financingTimeLimit = _financingTimeLimit.Replace(" ", "");
                    }
                }
                return _financingTimeLimit;
            }
            set { Set(() => FinancingTimeLimit, ref _financingTimeLimit, value); }
        }

        public String FinancingTimeLimitMax
        {
            get
            {
                if (string.IsNullOrEmpty(_financingTimeLimitMax))
                {
                    _financingTimeLimitMax = null;
                }
                else
                {
                    _financingTimeLimitMax = _financingTimeLimitMax.Trim();
                    if (_financingTimeLimitMax.IndexOf(" ", StringComparison.Ordinal) > -1)
                    {
                        _financingTimeLimitMax = _financingTimeLimitMax.Replace(" ", "");
                    }
                }
                return _financingTimeLimitMax;
            }
            set { Set(() => FinancingTimeLimitMax, ref _financingTimeLimitMax, value); }
        }

        public String RateStart
        {
            get
            {
                // Normalized like the time limits: blank becomes null (0m after
                // Convert.ToDecimal), and every space is stripped, so " 3. 5" becomes "3.5".
                if (string.IsNullOrEmpty(_rateStart))
                {
                    _rateStart = null;
                }
                else
                {
                    _rateStart = _rateStart.Trim();
                    if (_rateStart.IndexOf(" ") > -1)
                    {
                        _rateStart = _rateStart.Replace(" ", "");
                    }
                }
                return _rateStart;
            }
            set { Set(() => RateStart, ref _rateStart, value); }
        }

        /// <summary>
        /// 买入按钮显示隐藏控制对象
        /// </summary>
        public Visibility FinacingBuyVisibility
        {
            get { return _finacingBuyVisibility; }
            set { Set(() => FinacingBuyVisibility, ref _finacingBuyVisibility, value); }
        }

        public String RateEnd
        {
            get
            {
                // Upper rate bound, with the same normalization as RateStart; Validate rejects it
                // when it is present and not greater than 0.
                if (string.IsNullOrEmpty(_rateEnd))
                {
                    _rateEnd = null;
                }
                else
                {
                    _rateEnd = _rateEnd.Trim();
                    if (_rateEnd.IndexOf(" ") > -1)
                    {
                        _rateEnd = _rateEnd.Replace(" ", "");
                    }
                }
                return _rateEnd;
            }
            set { Set(() => RateEnd, ref _rateEnd, value); }
        }

        /// <summary>
        /// 理财产品数据列表
        /// </summary>
        public ObservableCollection<FinancingSellGoods> InvestmentProductList
        {
            get { return _investmentProductList; }
            set { Set(() => InvestmentProductList, ref _investmentProductList, value); }
        }

        public FinancingSellGoods CurrentDataGridItem
        {
            get { return _currentDataGridItem; }
            // The buy menu follows the selection: it is enabled only for a row in the subscribing
            // state, and it is disabled for a null row.
            set
            {
                Set(() => CurrentDataGridItem, ref _currentDataGridItem, value);
                // The flag is set after Set, so the selection and the menu state change together
                // whenever a load selects the first row.
                if (value != null && value.GoodsStatus == FinancingProjectStatus.FinanceGoodsSellStatusSubscribing)
                {
                    MenuItemBuyIsEnable = true;
                }
                else
                {
                    MenuItemBuyIsEnable = false;
                }
            }
        }

        public Boolean IsBusy
        {
            get { return _isBusy; }
            set { Set(() => IsBusy, ref _isBusy, value); }
        }

        public DateTime StartDateTime
        {
            get { return _startDateTime; }
            set
            {
                // Drops the time of day (and any milliseconds): 14:30 on some day is stored as
                // 00:00:00 of that day, so the range starts at the beginning of the chosen day.
                Set(() => StartDateTime, ref _startDateTime, new DateTime(value.Year, value.Month, value.Day, 0, 0, 0));
            }
        }

        public DateTime EndDateTime
        {
            get { return _endDateTime; }
            set
            {
                // Pushes the end to 23:59:59 of the chosen day, so picking the same day for start
                // and end covers that whole day.
                Set(() => EndDateTime, ref _endDateTime, new DateTime(value.Year, value.Month, value.Day, 23, 59, 59));
            }
        }

        public DateTime InterestStartDateTime
        {
            get { return _interestStartDateTime; }
            set
            {
                Set(() => InterestStartDateTime, ref _interestStartDateTime,
                    new DateTime(value.Year, value.Month, value.Day, 0, 0, 0));
            }
        }

        public DateTime InterestEndDateTime
        {
            get { return _interestEndDateTime; }
            set
            {
                Set(() => InterestEndDateTime, ref _interestEndDateTime,
                    new DateTime(value.Year, value.Month, value.Day, 23, 59, 59));
            }
        }

        /// <summary>
        /// A new dictionary is built on each read, with seven statuses in a fixed order, All2
        /// first. Each status maps to the text EnumHelper.Discription returns for it. The keys are
        /// the values that can be bound to CurrentInvestmentProductStatus.
        /// </summary>
        public Dictionary<FinancingProjectStatus, String> InvestmentStates
        {
            get
            {
                return new Dictionary<FinancingProjectStatus, String>
                           {
                               { FinancingProjectStatus.All2, EnumHelper.Discription(FinancingProjectStatus.All2) },
                               { FinancingProjectStatus.FinanceGoodsSellStatusAuditOk, EnumHelper.Discription(FinancingProjectStatus.FinanceGoodsSellStatusAuditOk) },
                               { FinancingProjectStatus.FinanceGoodsSellStatusSubscribing, EnumHelper.Discription(FinancingProjectStatus.FinanceGoodsSellStatusSubscribing) },
                               { FinancingProjectStatus.FinanceGoodsSellStatusSubscribed, EnumHelper.Discription(FinancingProjectStatus.FinanceGoodsSellStatusSubscribed) },
                               { FinancingProjectStatus.FinanceGoodsSellStatusEndBroken, EnumHelper.Discription(FinancingProjectStatus.FinanceGoodsSellStatusEndBroken) },
                               { FinancingProjectStatus.FinanceGoodsSellStatusEnd, EnumHelper.Discription(FinancingProjectStatus.FinanceGoodsSellStatusEnd) },
                               { FinancingProjectStatus.EarningCalculated, EnumHelper.Discription(FinancingProjectStatus.EarningCalculated) }
                           };
            }
        }

        public FinancingProjectStatus CurrentInvestmentProductStatus
        {
            get { return _currentInvestmentProductStatus; }
            set { Set(() => CurrentInvestmentProductStatus, ref _currentInvestmentProductStatus, value); }
        }

        /// <summary>
        /// 查询按钮点击命令
        /// </summary>
        public RelayCommand SearchCommand
        {
            // Each read returns a new command. Validate runs first on the calling thread, where
            // its message boxes appear, and the query starts only if every check passes.
            get
            {
                return new RelayCommand(() =>
                                            {
                                                //线面方法会给InvestmentProductList赋值
                                                if (Validate())
                                                {
                                                    // The service call runs off the calling thread.
                                                    // InvestmentProductList is replaced as a whole
                                                    // reference through Set, not changed in place.
                                                    Task.Factory.TryStartNew(() =>
                                                                                 {
                                                                                     IsBusy = true;
                                                                                     selectMethod();
                                                                                     // Selecting the first row also runs the setter's
                                                                                     // buy-flag logic.
                                                                                     if (InvestmentProductList != null && InvestmentProductList.Count > 0)
                                                                                     {
                                                                                         CurrentDataGridItem = InvestmentProductList[0];
                                                                                     }
                                                                                     // Recomputes the flag from whatever row is current.
                                                                                     // When the result is empty, that is the row kept
                                                                                     // from the earlier search.
                                                                                     if (CurrentDataGridItem != null && CurrentDataGridItem.GoodsStatus == FinancingProjectStatus.FinanceGoodsSellStatusSubscribing)
                                                                                     {
                                                                                         MenuItemBuyIsEnable = true;
                                                                                     }
                                                                                     else
                                                                                     {
                                                                                         MenuItemBuyIsEnable = false;
                                                                                     }
                                                                                 }, () =>
                                                                                        {
                                                                                            IsBusy = false;
                                                                                        });
                                                }
                                            });
            }
        }

        /// <summary>
        /// 重置按钮点击命令
        /// </summary>
        public RelayCommand ResetCommand
        {
            // Puts every filter back to the constructor's defaults but does not search again, so
            // the grid keeps its old results until the next search.
            get
            {
                return new RelayCommand(() =>
                                            {
                                                // String.Empty is enough to clear the filter,
                                                // because the getter turns it into null.
                                                InvestmentProductName = String.Empty;
                                                RateStart = null;
                                                RateEnd = null;
                                                StartDateTime = DateTime.Now;
                                                EndDateTime = DateTime.Now;
                                                InterestStartDateTime = DateTime.Now;
                                                InterestEndDateTime = DateTime.Now;
                                                FinancingTimeLimit = null;
                                                FinancingTimeLimitMax = null;
                                                // Matches the constructor default, so the reset
                                                // filters repeat the initial query.
                                                CurrentInvestmentProductStatus = FinancingProjectStatus.FinanceGoodsSellStatusSubscribing;
                                                CheckBoxSellDateIsChecked = false;
                                                CheckBoxInterestDateIsChecked = false;
                                            });
            }
        }

        /// <summary>
        /// 理财买入命令
        /// </summary>
        public RelayCommand InvestmentBuyCommand
        {
            // The frozen check comes first, so a frozen account gets a notice and never reaches
            // the dialog, whatever row is selected.
            get
            {
                return new RelayCommand(() =>
                {
                    if (UserManager.CurrentTradeAccount.FinancingRoleStatusValue == FinancingRoleStatus.AccountRoleStatusFrozen)
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.QueryInvestmentViewModel_Cs_AccountBeenFrozen, Zalrilia_Resource.QueryInvestmentViewModel_Cs_TipsTitle);
                    }
                    else
                    {
                        // This checks the row's own BuyButtonIsEnable, not MenuItemBuyIsEnable.
                        // With no row selected, or the row's flag false, nothing happens.
                        if (CurrentDataGridItem != null && CurrentDataGridItem.BuyButtonIsEnable)
                        {
                            // Owned by the main window and shown modally, so the command returns
                            // only after the buy window closes.
                            var investmentBuyView = new InvestmentBuyView(CurrentDataGridItem)
                            {
                                Owner = Application.Current.MainWindow,
                                ShowInTaskbar = false,
                                WindowStartupLocation = WindowStartupLocation.CenterOwner
                            };
                            investmentBuyView.ShowDialog();
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Builds one QueryFinancingGoods call from the current filters and stores the result in
        /// InvestmentProductList. The four branches differ only in the date strings. A date range
        /// whose check box is unchecked is sent as two empty strings. The account, the null second
        /// argument, -1, the market id and the order-type flag are the same in every branch.
        /// </summary>
        private void selectMethod()
        {
            //是否支持分仓服务
            Boolean isHaveOrderType = _systemService.isHaveOrderType(UserManager.CurrentMarketId, ContentOrderType.TradePortfolio);

            // Both boxes checked: the sale range and the interest range are both sent.
            if (CheckBoxSellDateIsChecked && CheckBoxInterestDateIsChecked)
            {

                // Every range bound goes through the normalizing getters, so a blank field reaches
                // Convert as null and becomes 0 (Int32) or 0m (Decimal). A non-numeric entry is
                // rejected in Validate before a search reaches here. Dates are sent as
                // "yyyy-MM-dd HH:mm:ss", for example "2020-03-01 00:00:00" to "2020-03-05
                // 23:59:59".
                InvestmentProductList = investmentService.QueryFinancingGoods(UserManager.CurrentTradeAccount,
                                                                              null,
                                                                              InvestmentProductName,
                                                                              CurrentInvestmentProductStatus,
                                                                              Convert.ToInt32(FinancingTimeLimit),
                                                                              Convert.ToInt32(FinancingTimeLimitMax),
                                                                              Convert.ToDecimal(RateStart),
                                                                              Convert.ToDecimal(RateEnd),
                                                                              StartDateTime.ToString(
                                                                                  "yyyy-MM-dd HH:mm:ss"),
                                                                              EndDateTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                                                              InterestStartDateTime.ToString(
                                                                                  "yyyy-MM-dd HH:mm:ss"),
                                                                              InterestEndDateTime.ToString(
                                                                                  "yyyy-MM-dd HH:mm:ss"),
                                                                              -1,
                                                                              UserManager.CurrentMarketId, isHaveOrderType);

            }
            else if (!CheckBoxSellDateIsChecked && CheckBoxInterestDateIsChecked)
            {

                // Only the interest box checked: the sale dates are sent as empty strings and the
                // interest range is formatted.
                InvestmentProductList = investmentService.QueryFinancingGoods(UserManager.CurrentTradeAccount,
                                                                              null,
                                                                              InvestmentProductName,
                                                                              CurrentInvestmentProductStatus,
                                                                              Convert.ToInt32(FinancingTimeLimit),
                                                                              Convert.ToInt32(FinancingTimeLimitMax),
                                                                              Convert.ToDecimal(RateStart),
                                                                              Convert.ToDecimal(RateEnd),
                                                                              "",
                                                                              "",
                                                                              InterestStartDateTime.ToString(
                                                                                  "yyyy-MM-dd HH:mm:ss"),
                                                                              InterestEndDateTime.ToString(
                                                                                  "yyyy-MM-dd HH:mm:ss"),
                                                                              -1,
                                                                              UserManager.CurrentMarketId, isHaveOrderType);
            }
            else if (CheckBoxSellDateIsChecked && !CheckBoxInterestDateIsChecked)
            {

                // Only the sale box checked: the sale range is formatted and the interest dates
                // are sent as empty strings.
                InvestmentProductList = investmentService.QueryFinancingGoods(UserManager.CurrentTradeAccount,
                                                                              null,
                                                                              InvestmentProductName,
                                                                              CurrentInvestmentProductStatus,
                                                                              Convert.ToInt32(FinancingTimeLimit),
                                                                              Convert.ToInt32(FinancingTimeLimitMax),
                                                                              Convert.ToDecimal(RateStart),
                                                                              Convert.ToDecimal(RateEnd),
                                                                              StartDateTime.ToString(
                                                                                  "yyyy-MM-dd HH:mm:ss"),
                                                                              EndDateTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                                                              "",
                                                                              "",
                                                                              -1,
                                                                              UserManager.CurrentMarketId, isHaveOrderType);
            }
            else
            {
                // Neither box checked: all four date strings are empty, so only the name, status,
                // time-limit and rate filters apply.
                InvestmentProductList = investmentService.QueryFinancingGoods(UserManager.CurrentTradeAccount,
                                                                              null,
                                                                              InvestmentProductName,
                                                                              CurrentInvestmentProductStatus,
                                                                              Convert.ToInt32(FinancingTimeLimit),
                                                                              Convert.ToInt32(FinancingTimeLimitMax),
                                                                              Convert.ToDecimal(RateStart),
                                                                              Convert.ToDecimal(RateEnd),
                                                                              "",
                                                                              "",
                                                                              "",
                                                                              "",
                                                                              -1,
                                                                              UserManager.CurrentMarketId, isHaveOrderType);
            }


        }

        /// <summary>
        /// 校验
        /// </summary>
        /// <returns></returns>
        private Boolean Validate()
        {
            // Checks run in a fixed order, and the first failure shows its message and returns
            // false. Each date range is compared only when its check box is on, so a reversed
            // range that is unchecked passes.
            if (StartDateTime > EndDateTime && CheckBoxSellDateIsChecked)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.FinacingSellStartTimeNotMoreThanSellEndTime, Zalrilia_Resource.FinacingQueryPrompt);
                return false;
            }

            if (InterestStartDateTime > InterestEndDateTime && CheckBoxInterestDateIsChecked)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.FinacingInterestStartTimeNotMoreThanInterestEndTime, Zalrilia_Resource.FinacingQueryPrompt);
                return false;
            }

            // Reading RateStart and RateEnd runs their normalizing getters, so after validation
            // the fields hold the cleaned text that selectMethod will send.
            decimal rateStartValue, rateEndValue;
            try
            {
                // Null converts to 0m. Text that is not a decimal in the current culture, such as
                // "abc", throws FormatException, and the catch below turns it into the rate error
                // message.
                rateStartValue = Convert.ToDecimal(RateStart);
                rateEndValue = Convert.ToDecimal(RateEnd);
            }
            catch (Exception)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.FinacingRateError, Zalrilia_Resource.FinacingQueryPrompt);
                return false;
            }

            // Order is checked only when both bounds are filled: "5" to "3" fails, while "5" with
            // a blank end passes, even though the blank converts to 0.
            if (rateStartValue > rateEndValue && (!string.IsNullOrEmpty(RateStart)) && (!string.IsNullOrEmpty(RateEnd)))
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.FinacingRateError, Zalrilia_Resource.FinacingQueryPrompt);
                return false;
            }

            // A filled upper bound must be positive, so "0" or "-2" fails. The lower bound has no
            // sign check, so "-1" to "2" passes.
            if (rateEndValue <= 0 && (!string.IsNullOrEmpty(RateEnd)))
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.FinacingRateMustMoreThan0, Zalrilia_Resource.FinacingQueryPrompt);
                return false;
            }

            // Same scheme as the rates, applied to the whole-number time limits.
            int financingTimeLimitStartValue, financingTimeLimitEndValue;
            try
            {
                // Convert.ToInt32 throws FormatException for "1.5" or "abc" and OverflowException
                // for values beyond Int32 range. The catch handles both and shows the limit error.
                financingTimeLimitStartValue = Convert.ToInt32(FinancingTimeLimit);
                financingTimeLimitEndValue = Convert.ToInt32(FinancingTimeLimitMax);
            }
            catch (Exception)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.FinacingLimitError, Zalrilia_Resource.FinacingQueryPrompt);
                return false;
            }

            // For example, "12" to "6" fails. A blank bound on either side skips the order check.
            if (financingTimeLimitStartValue > financingTimeLimitEndValue && (!string.IsNullOrEmpty(FinancingTimeLimit)) && (!string.IsNullOrEmpty(FinancingTimeLimitMax)))
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.FinacingLimitError, Zalrilia_Resource.FinacingQueryPrompt);
                return false;
            }

            // A filled maximum must be at least 1. A blank maximum is allowed and reaches the
            // service as 0.
            if (financingTimeLimitEndValue <= 0 && (!string.IsNullOrEmpty(FinancingTimeLimitMax)))
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.FinacingLimitMustMoreThan0, Zalrilia_Resource.FinacingQueryPrompt);
                return false;
            }


            // Reached only when every filled filter parses and every enabled range is in order.
            return true;
        }

        /// <summary>
        /// The message value is ignored. Each message builds a new SearchCommand and runs it, so a
        /// search started this way is validated the same way as a button click.
        /// </summary>
        private void RegisterMethod(Boolean value)
        {
            SearchCommand.Execute(null);
        }
    }
}
