/*
 * Builds the funds-flow page. QueryCommand runs on a background task and replaces AmountLogs with
 * the service result for the current trade account. It passes the RadioNow flag and the date
 * range. RegisterMessage, called when the page becomes current, runs the query at once and
 * subscribes to trade account changes so a new account reloads the list. RefreshContent only
 * reruns the same query.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.PC.Common.Extensions;

namespace Zalrilia.ClientTerminal.Account.ViewModels
{
    /// <summary>
    /// 资金流水（出入金记录）：当前不带时间段查询，历史按起止日期查询
    /// </summary>
    public class OperateLogViewModel : RegisterMessageBase
    {
        /// <summary>
        /// The service is resolved when the object is constructed, so it must already be registered
        /// in SimpleIoc.
        /// </summary>
        private readonly IOrderService _orderService = SimpleIoc.Default.GetInstance<IOrderService>();

        private bool _isBusy;
        public bool IsBusy { get { return _isBusy; } set { Set(() => IsBusy, ref _isBusy, value); } }

        /// <summary>
        /// Sent as the first query argument. The date range is sent as well, whatever this flag's
        /// value.
        /// </summary>
        private bool _radioNow = true;
        /// <summary>
        /// 当前流水
        /// </summary>
        public bool RadioNow { get { return _radioNow; } set { Set(() => RadioNow, ref _radioNow, value); } }

        /// <summary>
        /// The default starts seven days before today, at midnight.
        /// </summary>
        private DateTime _startDateTime = DateTime.Today.AddDays(-7);
        public DateTime StartDateTime { get { return _startDateTime; } set { Set(() => StartDateTime, ref _startDateTime, value.Date); } }

        /// <summary>
        /// The initial value is today at midnight. Values set through the property become the last
        /// second of the chosen day, because the setter adds one day and subtracts one second.
        /// </summary>
        private DateTime _endDateTime = DateTime.Today;
        public DateTime EndDateTime { get { return _endDateTime; } set { Set(() => EndDateTime, ref _endDateTime, value.Date.AddDays(1).AddSeconds(-1)); } }

        private ObservableCollection<AccountAmountLog> _amountLogs;
        public ObservableCollection<AccountAmountLog> AmountLogs { get { return _amountLogs; } set { Set(() => AmountLogs, ref _amountLogs, value); } }

        public RelayCommand QueryCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // IsBusy is set before the task starts, and the second delegate clears it.
                    IsBusy = true;
                    Task.Factory.TryStartNew(() =>
                    {
                        // The whole collection is replaced, not merged.
                        AmountLogs = _orderService.QueryTaAmountLog(RadioNow, UserManager.CurrentTradeAccount, StartDateTime, EndDateTime);
                    }, () => { IsBusy = false; });
                });
            }
        }

        public override void RefreshContent()
        {
            QueryCommand.Execute(null);
        }

        public override void RegisterMessage()
        {
            // The query runs before subscribing, so the page shows data at once.
            // AccountManagerViewModel calls UnRegisterMessage before switching away from this
            // page.
            QueryCommand.Execute(null);
            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.ChangeTradeAccount, e => QueryCommand.Execute(null));
        }
    }
}
