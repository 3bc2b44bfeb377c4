/*
 * Builds the trading-account report view model. StartDate and EndDate are kept as a whole-day
 * range, and ReportType holds one of five code strings. QueryCommand asks IReportService on a
 * background task for that range, code and current trade account. On success it stores the
 * response in Report. On a non-zero return code it shows an error on the UI thread and leaves the
 * previous Report unchanged.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Data.Model.Report.AccountInfo;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.PC.Common.Extensions;

namespace Zalrilia.ClientTerminal.Report.ViewModels
{
    /// <summary>
    /// 交易账户报表：按起止日期与报表类型查询账户概要、持仓、平仓与资金流水
    /// </summary>
    public class AccountInfoReportViewModel : ViewModelBase
    {
        private readonly IReportService _reportService;

        public AccountInfoReportViewModel(IReportService reportService)
        {
            _reportService = reportService;
        }

        /// <summary>
        /// The default is the first day of the current month at midnight. On day 17, for example,
        /// AddDays(1 - 17) moves back 16 days to day 1.
        /// </summary>
        private DateTime _startDate = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        /// <summary>
        /// Any time part is dropped, so the range always begins at midnight.
        /// </summary>
        public DateTime StartDate { get { return _startDate; } set { Set(() => StartDate, ref _startDate, value.Date); } }

        /// <summary>
        /// The default is the last second of today, 23:59:59.
        /// </summary>
        private DateTime _endDate = DateTime.Today.AddDays(1).AddSeconds(-1);
        /// <summary>
        /// Whatever time is chosen, the stored value becomes the last second of that day, so
        /// records from the whole end day fall inside the range.
        /// </summary>
        public DateTime EndDate { get { return _endDate; } set { Set(() => EndDate, ref _endDate, value.Date.AddDays(1).AddSeconds(-1)); } }

        /// <summary>
        /// 1持仓 2招募信息 3兑付信息 4交易信息 5资金流水
        /// </summary>
        public Dictionary<string, string> ReportTypes
        {
            get
            {
                // A new dictionary is built on every read. The keys are the codes stored in
                // ReportType and sent to the service, and the values are display labels.
                return new Dictionary<string, string> { { "1", "持仓" }, { "2", "招募信息" }, { "3", "兑付信息" }, { "4", "交易信息" }, { "5", "资金流水" } };
            }
        }

        private string _reportType = "1";
        public string ReportType { get { return _reportType; } set { Set(() => ReportType, ref _reportType, value); } }

        private AccountInfoResponse _report;
        public AccountInfoResponse Report { get { return _report; } set { Set(() => Report, ref _report, value); } }

        private bool _isBusy;
        public bool IsBusy { get { return _isBusy; } set { Set(() => IsBusy, ref _isBusy, value); } }

        public RelayCommand QueryCommand
        {
            get
            {
                // Each read of the property creates a new command instance.
                return new RelayCommand(() =>
                {
                    // IsBusy is raised on the calling thread before the task starts. The second
                    // delegate passed to TryStartNew clears it.
                    IsBusy = true;
                    Task.Factory.TryStartNew(() =>
                    {
                        int returnCode;
                        AccountInfoResponse report = _reportService.QueryAccountInfo(StartDate, EndDate, ReportType, UserManager.CurrentTradeAccount, out returnCode);
                        if (returnCode != 0)
                        {
                            // The error dialog is queued on the UI dispatcher because this code
                            // runs inside the task. The return skips the assignment below.
                            Application.Current.Dispatcher.BeginInvoke(new Action(() => ErrorManager.ShowReturnError(returnCode, Zalrilia_Resource.APP_Tips)));
                            return;
                        }
                        Report = report;
                    }, () => { IsBusy = false; });
                });
            }
        }
    }
}
