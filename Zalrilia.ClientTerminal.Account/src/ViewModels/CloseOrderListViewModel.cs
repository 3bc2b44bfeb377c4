/*
 * Loads the closed-order records of a trade account into a bindable collection and keeps that list
 * current. RegisterMessage does a first load for the current account and subscribes to
 * account-change and order-completion messages, and each of these messages triggers a reload.
 * RefreshContent and RefreshCommand reload the list on request. Every load runs in a delegate
 * handed to Task.Factory.TryStartNew, replaces CloseOrders as a whole, and sends any exception's
 * message to the UI dispatcher. The visibility properties are derived from the current account and
 * from application parameters.
 */
#region
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.PC.Common.Extensions;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
#endregion

namespace Zalrilia.ClientTerminal.Account.ViewModels
{
    /// <summary>
    /// 平仓记录信息
    /// </summary>
    public class CloseOrderListViewModel : RegisterMessageBase
    {
        private IOrderService _orderService;
        public CloseOrderListViewModel(IOrderService orderService)
        {
            _orderService = orderService;
        }

        private ObservableCollection<CloseOrder> _closeOrders = new ObservableCollection<CloseOrder>();

        public ObservableCollection<CloseOrder> CloseOrders
        {
            get { return _closeOrders; }
            // Each load swaps in a whole new collection rather than editing items, so this setter
            // raises the change notification itself to rebind the list.
            private set
            {
                _closeOrders = value;
                RaisePropertyChanged(() => CloseOrders);
            }
        }

        /// <summary>
        /// Starts collapsed and becomes visible only when the account is a simulated account, as
        /// set in RegisterMessage and in the account-change handler.
        /// </summary>
        private Visibility _memberVisibility = Visibility.Collapsed;

        public Visibility MemberVisibility
        {
            get { return _memberVisibility; }
            set { Set(() => MemberVisibility, ref _memberVisibility, value); }
        }

        private Visibility _totalProfitVisible;

        /// <summary>
        /// 总盈亏控件显示隐藏属性
        /// </summary>
        public Visibility TotalProfitVisible
        {
            get
            {
                // The result is taken from ApplicationParameter.ShowTotalProfit each time the
                // property is read.
                if (ApplicationParameter.ShowTotalProfit)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
            set
            {
                Set(() => TotalProfitVisible, ref _totalProfitVisible, value);
            }
        }

        public Visibility TotalInterestVisibility
        {
            get
            {
                // Evaluated against whatever account is current when the binding reads it: IsSale
                // true gives Visible, anything else collapses it.
                if (!UserManager.CurrentTradeAccount.IsSale)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        public Visibility TotalWhExpenseVisibility
        {
            get
            {
                // Both must hold for Visible: the current account has IsSale and ShowWhExpense is
                // on; if either is false, the total is collapsed.
                if (!UserManager.CurrentTradeAccount.IsSale || !ApplicationParameter.ShowWhExpense)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }


        public RelayCommand RefreshCommand
        {
            get
            {
                // A new command object is built on every read, so RefreshContent executing it
                // simply runs one reload.
                return new RelayCommand(() =>
                {
                    Task.Factory.TryStartNew(() =>
                    {
                        try
                        {
                            // Passing true here and in the TOKEN_COMPLETE_ORDER message handler, but
                            // false on registration and account change, is the only difference
                            // between a user refresh and the automatic loads.
                            CloseOrders = UserManager.GetCloseOrders(UserManager.CurrentTradeAccount, true);
                        }
                        catch (Exception ex)
                        {
                            // Only the message is carried into a new exception thrown on the UI
                            // thread through the dispatcher, so the original exception type and
                            // stack trace stay behind.
                            Application.Current.Dispatcher.BeginInvoke((Action)delegate { throw new Exception(ex.Message); });
                        }
                    });
                });
            }
        }

        public override void RefreshContent()
        {
            RefreshCommand.Execute(null);
        }

        #region 消息注册处理方法

        /// <summary>
        /// 消息注册
        /// </summary>
        public override void RegisterMessage()
        {
            // With no current account, MemberVisibility keeps its previous value, which is
            // Collapsed at first.
            if (UserManager.CurrentTradeAccount != null)
            {
                ClientAccountType type = UserManager.CurrentTradeAccount.AccountType;
                if (type == ClientAccountType.SimulateAccount)
                {
                    MemberVisibility = Visibility.Visible;
                }
                else
                {
                    MemberVisibility = Visibility.Collapsed;
                }
            }
            // The first load passes false, the same flag used on an account change.
            Task.Factory.TryStartNew(() =>
            {
                try
                {
                    CloseOrders = UserManager.GetCloseOrders(UserManager.CurrentTradeAccount, false);
                }
                catch (Exception ex)
                {
                    Application.Current.Dispatcher.BeginInvoke((Action)delegate { throw new Exception(ex.Message); });
                }
            });

            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.ChangeTradeAccount, (e) =>
            {
                // A null account is ignored, and the list and MemberVisibility stay as they were.
                if (e == null)
                    return;
                Task.Factory.TryStartNew(() =>
                {
                    if (e.AccountType == ClientAccountType.SimulateAccount)
                    {
                        MemberVisibility = Visibility.Visible;
                    }
                    else
                    {
                        MemberVisibility = Visibility.Collapsed;
                    }

                    try
                    {
                        // Loads for the account carried by the message, not
                        // UserManager.CurrentTradeAccount.
                        CloseOrders = UserManager.GetCloseOrders(e, false);
                    }
                    catch (Exception ex)
                    {
                        Application.Current.Dispatcher.BeginInvoke((Action)delegate { throw new Exception(ex.Message); });
                    }

                });
            });
            
            // This handler has no null check, and the account in the message goes straight to
            // GetCloseOrders with the true flag.
            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.TOKEN_COMPLETE_ORDER, (e) =>
            {
                Task.Factory.TryStartNew(() =>
                {
                    try
                    {
                        CloseOrders = UserManager.GetCloseOrders(e, true);
                    }
                    catch (Exception ex)
                    {
                        Application.Current.Dispatcher.BeginInvoke((Action)delegate { throw new Exception(ex.Message); });
                    }
                });
            });

        }
        #endregion
    }
}
