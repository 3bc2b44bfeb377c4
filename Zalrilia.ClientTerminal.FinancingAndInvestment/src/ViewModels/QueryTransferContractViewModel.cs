/*
 * Drives a search screen for transfer contracts: the user enters a product name, a status, term
 * and annual-rate ranges, and optional transfer and interest date ranges. A search is allowed only
 * when Validate passes. The query then runs on a background task, and its result replaces
 * TranferContractList. Picking the first row also drives whether the buy menu item is enabled. The
 * same search can be started from the search command, from a Messenger message, or once by the
 * constructor without validation. The term and rate filters are kept as raw text, and their
 * getters normalize it each time they are read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using Zalrilia.ClientTerminal.FinancingAndInvestment.Views;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.WPF.Controls.Windows;
using Zalrilia.PC.Common.Extensions;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels
{
    /// <summary>
    /// 转让合约查询ViewModel
    /// </summary>
    public class QueryTransferContractViewModel : ViewModelBase
    {
        #region Fields

        //理财相关接口
        private IFinancingAndInvestmentService investmentService;

        //订单相关接口
        private IOrderService _orderService;

        //系统相关接口
        private ISystemService _systemService;

        //输入的产品名称
        private string _investmentProductName;

        //转让合约菜单是否启用
        private bool _transferBuyMenuItemIsEnable;

        //判断是否按到息日期查询的复选框是否选中
        private bool _checkBoxInterestDateIsChecked;

        //判断是否按转让开始日期查询的复选框是否选中
        private bool _checkTransferDate;
        /// <summary>
        /// Raw text of the term and annual-rate bounds. Their getters turn blank input into null,
        /// which Convert.ToInt32 and Convert.ToDecimal in TransferSelectMethod and Validate turn
        /// into 0.
        /// </summary>
        private string _financingTimeLimit;
        private string _financingTimeLimitMax;
        private string _rateStart;
        private string _rateEnd;

        //转让合约集合
        private ObservableCollection<TranferContract> _tranferContractList;

        //转让合约集合的当前DataGrid选择项
        private TranferContract _tranferContractCurrentDataGridItem;

        //是否正在加载数据
        private bool _transferContractIsBusy;
        #endregion

        #region Constructors
        /// <summary>
        /// 构造函数
        /// </summary>
        public QueryTransferContractViewModel()
        {
            // IFinancingAndInvestmentService comes from ServiceLocator, while the system and order
            // services come straight from SimpleIoc.Default.
            investmentService = ServiceLocator.Current.GetInstance<IFinancingAndInvestmentService>();
            _systemService = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<ISystemService>();
            _orderService = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<IOrderService>();
            // Loads the list in the background as soon as the view model is built, without calling
            // Validate. The first delegate raises the busy flag, queries with whatever filters are
            // set when it runs, and selects the first row. The second delegate given to
            // TryStartNew clears the flag.
            Task.Factory.TryStartNew(() =>
            {
                TransferContractIsBusy = true;
                TransferSelectMethod();
                if (TranferContractList != null && TranferContractList.Count > 0)
                {
                    // Going through the property setter, not the field, also copies the row's
                    // BuyButtonIsEnable into TransferBuyMenuItemIsEnable.
                    TranferContractCurrentDataGridItem = TranferContractList[0];
                }
            },() =>
                {
                    TransferContractIsBusy = false;
                });
            // All four dates default to today. The setters widen each range to the whole day, and
            // the ranges are only sent once their checkboxes are ticked.
            StartDateTime = DateTime.Now;
            EndDateTime = DateTime.Now;
            InterestStartDateTime = DateTime.Now;
            InterestEndDateTime = DateTime.Now;
            CurrentInvestmentProductStatus = FinancingProjectStatus.All2;
            // Any bool sent on the QueryTransferContract token re-runs the search through
            // RegisterMethod, whatever its value.
            Messenger.Default.Register<bool>(this, MessengerTokens.QueryTransferContract, RegisterMethod);
        }
        #endregion

        #region Properties
        /// <summary>
        /// 输入的产品名称
        /// </summary>
        public string InvestmentProductName
        {
            get
            {
                // Normalizes on each read and writes the result back to the field without raising
                // a change notification. For example, "  Gold " is read as "gold", and an empty
                // string is read as null.
                if (string.IsNullOrEmpty(_investmentProductName))
                {
                    _investmentProductName = null;
                }
                else
                {
                    _investmentProductName = _investmentProductName.Trim().ToLower();
                }
                return _investmentProductName;
            }
            set { Set(() => InvestmentProductName, ref _investmentProductName, value); }
        }

        /// <summary>
        /// 转让合约菜单是否启用
        /// </summary>
        public bool TransferBuyMenuItemIsEnable
        {
            get { return _transferBuyMenuItemIsEnable; }
            set { Set(() => TransferBuyMenuItemIsEnable, ref _transferBuyMenuItemIsEnable, value); }
        }

        /// <summary>
        /// 判断是否按到息日期查询的复选框是否选中
        /// </summary>
        public bool CheckBoxInterestDateIsChecked
        {
            get { return _checkBoxInterestDateIsChecked; }
            set { Set(() => CheckBoxInterestDateIsChecked, ref _checkBoxInterestDateIsChecked, value); }
        }

        /// <summary>
        /// 判断是否按转让开始日期查询的复选框是否选中
        /// </summary>
        public bool CheckTransferDate
        {
            get { return _checkTransferDate; }
            set { Set(() => CheckTransferDate, ref _checkTransferDate, value); }
        }

        /// <summary>
        /// 融资期限
        /// </summary>
        public string FinancingTimeLimit
        {
            get
            {
                // Blank reads as null. Otherwise every space is removed, not just the outer ones,
                // and the result is stored back. For example, " 1 2 " becomes "12", so Validate
                // and the query both see 12.
                if (string.IsNullOrEmpty(_financingTimeLimit))
                {
                    _financingTimeLimit = null;
                }
                else
                {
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

        /// <summary>
        /// 最大期限
        /// </summary>
        public string FinancingTimeLimitMax
        {
            get
            {
                // Same normalization as FinancingTimeLimit, for the upper bound of the term range.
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

        /// <summary>
        /// 年化利率区间起始值
        /// </summary>
        public string RateStart
        {
            get
            {
                // Same normalization for the lower rate bound. For example, " 4. 5" is read as
                // "4.5", which decimal.TryParse in Validate accepts.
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
        /// 年化利率区间结束值
        /// </summary>
        public string RateEnd
        {
            get
            {
                // Same normalization for the upper rate bound; a blank value reads as null, so
                // Validate skips the checks for that bound.
                if (string.IsNullOrEmpty(_rateEnd))
                {
                    _rateEnd = null;
                }
                else
                {
                    _rateEnd = _rateEnd.Trim();
                    if (_rateEnd.IndexOf(" ", StringComparison.Ordinal) > -1)
                    {
                        _rateEnd = _rateEnd.Replace(" ", "");
                    }
                }
                return _rateEnd;
            }
            set { Set(() => RateEnd, ref _rateEnd, value); }
        }

        /// <summary>
        /// 转让合约集合
        /// </summary>
        public ObservableCollection<TranferContract> TranferContractList
        {
            get { return _tranferContractList; }
            set { Set(() => TranferContractList, ref _tranferContractList, value); }
        }

        /// <summary>
        /// 转让合约集合的当前DataGrid选择项
        /// </summary>
        public TranferContract TranferContractCurrentDataGridItem
        {
            get { return _tranferContractCurrentDataGridItem; }
            set
            {
                Set(() => TranferContractCurrentDataGridItem, ref _tranferContractCurrentDataGridItem, value);
                // The selection is stored first, and then the row's own buy flag decides whether
                // the buy menu item is enabled. Setting null leaves TransferBuyMenuItemIsEnable at
                // its last value.
                if (_tranferContractCurrentDataGridItem != null)
                {
                    TransferBuyMenuItemIsEnable = _tranferContractCurrentDataGridItem.BuyButtonIsEnable;
                }
            }
        }

        /// <summary>
        /// 是否正在加载数据
        /// </summary>
        public bool TransferContractIsBusy
        {
            get { return _transferContractIsBusy; }
            set { Set(() => TransferContractIsBusy, ref _transferContractIsBusy, value); }
        }

        /// <summary>
        /// 转让时间起止查询
        /// 起始日期
        /// </summary>
        private DateTime _startDateTime;
        public DateTime StartDateTime
        {
            get { return _startDateTime; }
            set
            {
                // Keeps only the date part, so 14:30 on a day becomes 00:00:00 of that day.
                Set(() => StartDateTime, ref _startDateTime, new DateTime(value.Year, value.Month, value.Day, 00, 00, 00));
            }
        }

        /// <summary>
        /// 转让时间起止查询
        /// 结束日期
        /// </summary>
        private DateTime _endDateTime;
        public DateTime EndDateTime
        {
            get { return _endDateTime; }
            set
            {
                // Pushed to 23:59:59, so picking the same date for start and end covers that whole
                // day, from 00:00:00 to 23:59:59.
                Set(() => EndDateTime, ref _endDateTime, new DateTime(value.Year, value.Month, value.Day, 23, 59, 59));

            }
        }

        /// <summary>
        /// 到息日起止查询
        /// 起始日期
        /// </summary>
        private DateTime _interestStartDateTime;
        public DateTime InterestStartDateTime
        {
            get { return _interestStartDateTime; }
            set
            {
                // Same midnight truncation as StartDateTime, for the start of the interest-date
                // range.
                Set(() => InterestStartDateTime, ref _interestStartDateTime, new DateTime(value.Year, value.Month, value.Day, 00, 00, 00));

            }
        }

        /// <summary>
        /// 到息日起止查询
        /// 结束日期
        /// </summary>
        private DateTime _interestEndDateTime;
        public DateTime InterestEndDateTime
        {
            get { return _interestEndDateTime; }
            set
            {
                // Same end-of-day rule as EndDateTime, for the end of the interest-date range.
                Set(() => InterestEndDateTime, ref _interestEndDateTime, new DateTime(value.Year, value.Month, value.Day, 23, 59, 59));

            }
        }

        /// <summary>
        /// 理财产品状态
        /// </summary>
        public Dictionary<FinancingProjectStatus, string> InvestmentStates
        {
            get
            {
                // Builds a new dictionary on every read, with seven statuses in display order and
                // labels from EnumHelper.Discription. All2 is listed first and is also the value
                // the constructor and ResetCommand select.
                return new Dictionary<FinancingProjectStatus, string>
                    {
                        {FinancingProjectStatus.All2, EnumHelper.Discription(FinancingProjectStatus.All2)},
                        {FinancingProjectStatus.Issued, EnumHelper.Discription(FinancingProjectStatus.Issued)},
                        {FinancingProjectStatus.Sell, EnumHelper.Discription(FinancingProjectStatus.Sell)},
                        {FinancingProjectStatus.Profit, EnumHelper.Discription(FinancingProjectStatus.Profit)},
                        {FinancingProjectStatus.Cancle, EnumHelper.Discription(FinancingProjectStatus.Cancle)},
                        {FinancingProjectStatus.Sell2, EnumHelper.Discription(FinancingProjectStatus.Sell2)},
                        {FinancingProjectStatus.Finished, EnumHelper.Discription(FinancingProjectStatus.Finished)}
                    };
            }
        }

        /// <summary>
        /// 转让合约状态
        /// </summary>
        private FinancingProjectStatus _currentInvestmentProductStatus;
        public FinancingProjectStatus CurrentInvestmentProductStatus
        {
            get { return _currentInvestmentProductStatus; }
            set { Set(() => CurrentInvestmentProductStatus, ref _currentInvestmentProductStatus, value); }
        }
        #endregion

        #region Commands
        /// <summary>
        /// 获取转让合约的命令
        /// </summary>
        public RelayCommand SearchCommand
        {
            get
            {
                // A new command is returned on each read. Validate runs on the calling thread
                // before any task starts, so a failed check shows its message and no query is
                // issued.
                return new RelayCommand(() =>
                {
                    if (Validate())
                    {
                        Task.Factory.TryStartNew(() =>
                        {
                            TransferContractIsBusy = true;
                            TransferSelectMethod();
                            if (TranferContractList != null && TranferContractList.Count > 0)
                            {
                                TranferContractCurrentDataGridItem = TranferContractList[0];
                            }
                        },() =>
                            {
                                TransferContractIsBusy = false;
                            });
                    }
                });
            }
        }

        /// <summary>
        /// 重置的命令
        /// </summary>
        public RelayCommand ResetCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    //基本重置（产品名称、年化收益区间、转让时间起止、到息日起止）
                    InvestmentProductName = string.Empty;
                    // Only the filter inputs are cleared; the list stays as it is until the next
                    // search. InvestmentProductName is set to an empty string, which its getter
                    // reads back as null.
                    RateStart = null;
                    RateEnd = null;

                    // Dates go back to today, and the setters again widen the ranges to full days.
                    StartDateTime = DateTime.Now;
                    EndDateTime = DateTime.Now;
                    InterestStartDateTime = DateTime.Now;
                    InterestEndDateTime = DateTime.Now;
                    FinancingTimeLimit = null;
                    //最大期限
                    FinancingTimeLimitMax = null; //最大期限
                    CurrentInvestmentProductStatus = FinancingProjectStatus.All2;
                    // With both boxes cleared, the next search takes the last branch of
                    // TransferSelectMethod and sends no dates at all.
                    CheckBoxInterestDateIsChecked = false;
                    CheckTransferDate = false;
                });
            }
        }

        /// <summary>
        /// 购买命令
        /// </summary>
        public RelayCommand TransferContractBuyButtonCommand
        {
            get
            {
                return new RelayCommand(() =>
                    {
                        // Opens a modal buy window for the currently selected row, owned by the
                        // main window and centered on screen. ShowDialog blocks this command until
                        // the window closes.
                        var transferBuyWindow = new TransferContractBuyView(TranferContractCurrentDataGridItem) { Owner = Application.Current.MainWindow, WindowStartupLocation = WindowStartupLocation.CenterScreen };
                        transferBuyWindow.ShowDialog();
                    });
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// 当前查询数据方法
        /// </summary>
        private void TransferSelectMethod()
        {
            // Asks the system service whether the current market has the order type for querying
            // all transfer contracts. The answer is passed through as the last query argument.
            var CanSearchAll = _systemService.isHaveOrderType(UserManager.CurrentMarketId, ContentOrderType.Financing_QueryAllTransferContracts);
            // The two checkboxes pick one of four calls that differ only in which date pairs are
            // sent. A range whose box is unchecked is sent as two empty strings. Blank term and
            // rate bounds become 0 through Convert, because the getters return null for them.
            if (CheckTransferDate && CheckBoxInterestDateIsChecked)
            {
                // Both boxes are ticked, so the transfer range and the interest range are both
                // sent, formatted with DateTime.ToString().
                TranferContractList = investmentService.QueryFinancingTransferShowingContracts(UserManager.CurrentTradeAccount, null, InvestmentProductName, CurrentInvestmentProductStatus, Convert.ToInt32(FinancingTimeLimit), Convert.ToInt32(FinancingTimeLimitMax), Convert.ToDecimal(RateStart), Convert.ToDecimal(RateEnd), StartDateTime.ToString(), EndDateTime.ToString(), InterestStartDateTime.ToString(), InterestEndDateTime.ToString(), -1, UserManager.CurrentMarketId,TransferContractStatus.All,0, CanSearchAll);
            }
            else if (!CheckTransferDate && CheckBoxInterestDateIsChecked)
            {
                // Only the interest-date box is ticked, so the transfer start and end are sent
                // empty.
                TranferContractList = investmentService.QueryFinancingTransferShowingContracts(UserManager.CurrentTradeAccount, null, InvestmentProductName, CurrentInvestmentProductStatus, Convert.ToInt32(FinancingTimeLimit), Convert.ToInt32(FinancingTimeLimitMax), Convert.ToDecimal(RateStart), Convert.ToDecimal(RateEnd), "", "", InterestStartDateTime.ToString(), InterestEndDateTime.ToString(), -1, UserManager.CurrentMarketId, TransferContractStatus.All, 0, CanSearchAll);
            }
            else if (CheckTransferDate && !CheckBoxInterestDateIsChecked)
            {
                // Only the transfer-date box is ticked, so the interest start and end are sent
                // empty.
                TranferContractList = investmentService.QueryFinancingTransferShowingContracts(UserManager.CurrentTradeAccount, null, InvestmentProductName, CurrentInvestmentProductStatus, Convert.ToInt32(FinancingTimeLimit), Convert.ToInt32(FinancingTimeLimitMax), Convert.ToDecimal(RateStart), Convert.ToDecimal(RateEnd), StartDateTime.ToString(), EndDateTime.ToString(), "", "", -1, UserManager.CurrentMarketId, TransferContractStatus.All, 0, CanSearchAll);
            }
            else
            {
                // Neither box is ticked, so the query is filtered only by name, status, term and
                // rate.
                TranferContractList = investmentService.QueryFinancingTransferShowingContracts(UserManager.CurrentTradeAccount, null, InvestmentProductName, CurrentInvestmentProductStatus, Convert.ToInt32(FinancingTimeLimit), Convert.ToInt32(FinancingTimeLimitMax), Convert.ToDecimal(RateStart), Convert.ToDecimal(RateEnd), "", "", "", "", -1, UserManager.CurrentMarketId, TransferContractStatus.All, 0, CanSearchAll);
            }
        }

        /// <summary>
        /// 查询条件的验证方法 
        /// </summary>
        /// <returns></returns>
        private bool Validate()
        {
            // A date range is checked only when its checkbox is ticked, so a reversed but unticked
            // range never blocks the search. Each failing check shows one message and returns at
            // once, so only the first problem found is reported.
            if (StartDateTime > EndDateTime && CheckTransferDate)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Finace_TransferStartTimeNotBigEndTime, Zalrilia_Resource.FinacingQueryPrompt, false);
                return false;
            }
            if (InterestStartDateTime > InterestEndDateTime && CheckBoxInterestDateIsChecked)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Finace_InterestStartTimeNotBigEndTime, Zalrilia_Resource.FinacingQueryPrompt, false);
                return false;
            }
            decimal parsedRate;
            int parsedTerm;
            // Non-numeric rate text is refused before any Convert.ToDecimal call below. For
            // example, RateStart "abc" fails here. The getters have already removed inner spaces,
            // so "4 .5" is parsed as "4.5".
            if ((!string.IsNullOrEmpty(RateStart) && !decimal.TryParse(RateStart, out parsedRate)) ||
                (!string.IsNullOrEmpty(RateEnd) && !decimal.TryParse(RateEnd, out parsedRate)))
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.FinacingRateError, Zalrilia_Resource.FinacingQueryPrompt, false);
                return false;
            }
            // Non-numeric term text is refused the same way. For example, "12m" fails
            // int.TryParse, so the Convert.ToInt32 checks further down only ever see digits or
            // null.
            if ((!string.IsNullOrEmpty(FinancingTimeLimit) && !int.TryParse(FinancingTimeLimit, out parsedTerm)) ||
                (!string.IsNullOrEmpty(FinancingTimeLimitMax) && !int.TryParse(FinancingTimeLimitMax, out parsedTerm)))
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Finace_FinaceingLimitInputError, Zalrilia_Resource.FinacingQueryPrompt, false);
                return false;
            }
            // Convert.ToDecimal and Convert.ToInt32 run before the empty checks. Blank fields
            // therefore convert safely to 0, while non-numeric text has already been refused above.
            if (Convert.ToDecimal(RateStart) > Convert.ToDecimal(RateEnd)&& !string.IsNullOrEmpty(RateStart)&& !string.IsNullOrEmpty(RateEnd))
            {
                // Reached when both rate bounds are filled and the start is larger. For example,
                // "8" and "5" give 8 > 5. If only one bound is filled, this check is skipped.
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.FinacingRateError, Zalrilia_Resource.FinacingQueryPrompt, false);
                return false;
            }
            // A filled end rate must be above zero. For example, "0" or "-1" is refused, and a
            // blank end rate converts to 0 but is excused by the empty check.
            if (Convert.ToDecimal(RateEnd) <= 0 && !string.IsNullOrEmpty(RateEnd))
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Finace_YearEndTimeSureBig0, Zalrilia_Resource.FinacingQueryPrompt, false);
                return false;
            }
            // The term range is checked like the rate range. For example, minimum "12" with
            // maximum "6" is refused, while a single filled bound passes.
            if (Convert.ToInt32(FinancingTimeLimit) > Convert.ToInt32(FinancingTimeLimitMax)&&
                !string.IsNullOrEmpty(FinancingTimeLimit) && !string.IsNullOrEmpty(FinancingTimeLimitMax))
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Finace_FinaceingLimitInputError, Zalrilia_Resource.FinacingQueryPrompt, false);
                return false;
            }
            // A filled maximum term must be positive; "0" is refused here.
            if (Convert.ToInt32(FinancingTimeLimitMax) <= 0 && !string.IsNullOrEmpty(FinancingTimeLimitMax))
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Finace_FinacingLimitEndValueSureBig0, Zalrilia_Resource.FinacingQueryPrompt, false);
                return false;
            }
            // Returns true only when every check above has passed.
            return true;
        }

        /// <summary>
        /// 转让合约刷新方法
        /// </summary>
        /// <param name="value"></param>
        private void RegisterMethod(bool value)
        {
            // The bool payload is ignored. Going through SearchCommand means Validate runs and the
            // query starts on a background task, just as when the user clicks search.
            SearchCommand.Execute(null);
        }
        #endregion
    }
}
