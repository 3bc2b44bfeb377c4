/*
 * Backs the trading toolbar at the top of the window: it exposes the trade account list and the
 * selected account, flags that show or hide the investor, member and mark buttons, flags that
 * enable the cancel and close buttons, and commands that only send Messenger messages for other
 * views to act on. The constructor takes the selected account from UserManager and registers
 * handlers that keep these properties in step with incoming messages. VisibilityMethod records the
 * active menu type, and RefreshCommand later reads it to decide what to refresh. Shared state
 * lives in the static UserManager and in the AccountManagerViewModel resolved from SimpleIoc.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using System.Windows;

namespace Zalrilia.ClientTerminal.Account.ViewModels
{
    /// <summary>
    /// 顶端交易控制条viewmodel
    /// </summary>
    public class TradeHeaderViewModel : ViewModelBase
    {
        private IOrderService _orderService;

        /// <summary>
        /// 当前交易账户
        /// </summary>
        private TradeAccount _currentTradeAccount;

        /// <summary>
        /// Backing field for CurrentMenuType; VisibilityMethod writes it through the property so
        /// bindings are notified.
        /// </summary>
        public MenuCommandType _currentMenuType;

        /// <summary>
        /// 当前菜单类型
        /// </summary>
        public MenuCommandType CurrentMenuType
        {
            get { return _currentMenuType; }
            set
            {
                // MvvmLight's Set raises PropertyChanged only when the new value differs from the
                // stored one.
                Set(() => CurrentMenuType, ref _currentMenuType, value);
            }
        }

        private Visibility _markMenuTypeVisibility;

        /// <summary>
        /// 是否显示标记按钮
        /// </summary>
        public Visibility MarkMenuTypeVisibility
        {
            get { return _markMenuTypeVisibility; }
            set
            {
                Set(() => MarkMenuTypeVisibility, ref _markMenuTypeVisibility, value);
            }
        }

        private Visibility _moneyMessageButtonVisibility;

        /// <summary>
        /// 是否显示资金信息
        /// </summary>
        public Visibility MoneyMessageButtonVisibility
        {
            get { return _moneyMessageButtonVisibility; }
            set
            {
                Set(() => MoneyMessageButtonVisibility, ref _moneyMessageButtonVisibility, value);
            }
        }

        /// <summary>
        /// Starts collapsed, so both account-type buttons stay hidden until an investor or member
        /// account is seen.
        /// </summary>
        private Visibility _memberVisibility = Visibility.Collapsed;

        public Visibility MemberVisibility
        {
            get { return _memberVisibility; }
            set { Set(() => MemberVisibility, ref _memberVisibility, value); }
        }
        private Visibility _investorVisibility = Visibility.Collapsed;

        public Visibility InvestorVisibility
        {
            get { return _investorVisibility; }
            set { Set(() => InvestorVisibility, ref _investorVisibility, value); }
        }

        /// <summary>
        /// 交易账户数据源
        /// </summary>
        public List<TradeAccount> AccountsList
        {
            get
            {
                // A new list is built on every read, so raising change notification for
                // AccountsList makes bindings pick up a fresh copy; it is empty when
                // UserManager.TradeAccounts is null.
                List<TradeAccount> lists = new List<TradeAccount>();
                if (UserManager.TradeAccounts != null)
                {
                    foreach (TradeAccount t in UserManager.TradeAccounts)
                    {
                        lists.Add(t);
                    }
                }
                return lists;
            }
        }

        /// <summary>
        /// 开仓菜单点击命令
        /// </summary>
        public RelayCommand OpenCommand
        {
            get
            {
                // A new command is created on each read and has no CanExecute predicate, so the
                // command itself always reports that it can run.
                return new RelayCommand(() =>
                {
                    // The header does not open the order view itself; it sends OrderType.Normal
                    // under the ShowOpenOrderView token.
                    Messenger.Default.Send(OrderType.Normal, MessengerTokens.ShowOpenOrderView);
                });
            }
        }

        /// <summary>
        /// 平仓菜单点击命令
        /// </summary>
        public RelayCommand CloseCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The close view is requested only when AccountManager resolves and
                    // SendCloseParamer returns an order; otherwise the click does nothing.
                    if (AccountManager != null)
                    {
                        OrderBase order = AccountManager.SendCloseParamer();
                        if (order != null)
                        {
                            Messenger.Default.Send(order, MessengerTokens.ShowCloseOrderView);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 错误单菜单点击命令
        /// </summary>
        public RelayCommand CancelCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Sends the ErrOrder tree menu value so a receiver can add or remove the
                    // matching tab.
                    Messenger.Default.Send(TradeTreeMenu.ErrOrder, MessengerTokens.NotifyAddDeleteTabItem);
                });
            }
        }

        /// <summary>
        /// 刷新菜单单击命令
        /// </summary>
        public RelayCommand RefreshCommand
        {
            get
            {
                return new RelayCommand(() =>
                    {
                        // Branches on the menu type last recorded by VisibilityMethod; any other
                        // type, HeldPosition included, makes the click do nothing.
                        if (CurrentMenuType == MenuCommandType.ShowAccount)
                        {
                            AccountManager.RefrashCurrentContent();
                        }
                        else if (CurrentMenuType == MenuCommandType.ChargeManage)
                        {
                            Messenger.Default.Send(true, MessengerTokens.NotifyFundListRefrash);
                        }
                        else if (CurrentMenuType == MenuCommandType.Report)
                        {
                            Messenger.Default.Send(true, MessengerTokens.NotifyReportListRefrash);
                        }

                    }
                );
            }
        }

        /// <summary>
        /// 账户信息列表数据对象
        /// </summary>
        public AccountManagerViewModel AccountManager
        {
            get
            {
                // Resolved from the container on every access instead of being cached in a field.
                return SimpleIoc.Default.GetInstance<AccountManagerViewModel>();
            }
        }

        /// <summary>
        /// 当前交易账户
        /// </summary>
        public TradeAccount CurrentTradeAccount
        {
            get
            {
                return _currentTradeAccount;
            }
            set
            {
                // Computed before the field is overwritten because it needs the old account. It is
                // true when either side is null or both are equal, and then UserManager is left
                // alone. Example: switching from account A to account B, both non-null and not
                // equal, gives false, so UserManager.CurrentTradeAccount becomes B. Going from
                // null to A gives true.
                bool flag = _currentTradeAccount == null || value == null || _currentTradeAccount.Equals(value);
                _currentTradeAccount = value;

                // The notification, the visibility changes and the write-back are queued on the UI
                // dispatcher, so they run after the setter returns. The field already holds the
                // new account by then.
                DispatcherHelper.RunAsync(() =>
                {
                    RaisePropertyChanged(() => CurrentTradeAccount);

                    // This reads value, not UserManager's account, so the visibilities follow the
                    // newly selected account even though UserManager is updated below.
                    if (value != null)
                    {
                        // Account types other than these two leave both visibilities as they were.
                        switch (value.AccountType)
                        {
                            case ClientAccountType.InvestorTradeAccount:
                                {
                                    InvestorVisibility = Visibility.Visible;
                                    MemberVisibility = Visibility.Collapsed;
                                    break;
                                }
                            case ClientAccountType.MemberTradeAccount:
                                {
                                    InvestorVisibility = Visibility.Collapsed;
                                    MemberVisibility = Visibility.Visible;

                                    break;
                                }
                        }
                    }

                    if (flag)
                    {
                        return;
                    }
                    // Reached only when a non-null account was replaced by a different non-null
                    // one.
                    UserManager.CurrentTradeAccount = value;
                });



            }
        }


        /// <summary>
        /// 当前行情列表
        /// </summary>
        private List<QuoteGoods> _quoteGoodses;

        /// <summary>
        /// 当前行情列表
        /// </summary>
        public List<QuoteGoods> QuoteGoodses
        {
            get
            {
                return _quoteGoodses;
            }
            set
            {
                Set(() => QuoteGoodses, ref _quoteGoodses, value);
            }
        }

        /// <summary>
        /// Set by the CanExecuteCancleOrder message.
        /// </summary>
        private bool _isCancelEnable;
        /// <summary>
        /// 撤单按钮是否启用
        /// </summary>
        public bool IsCancelEnable
        {
            get { return _isCancelEnable; }
            set { Set(() => IsCancelEnable, ref _isCancelEnable, value); }
        }
        /// <summary>
        /// Set by the IsSelectOrder message.
        /// </summary>
        private bool _isCloseEnable;

        public bool IsCloseEnable
        {
            get { return _isCloseEnable; }
            set { Set(() => IsCloseEnable, ref _isCloseEnable, value); }
        }


       

        /// <summary>
        /// Resolves the order service and seeds the toolbar state before registering the message
        /// handlers.
        /// </summary>
        public TradeHeaderViewModel()
        {
            _orderService = SimpleIoc.Default.GetInstance<IOrderService>();
            // Assigned to the field, not the property, so no dispatcher work runs and nothing is
            // written back to UserManager.
            _currentTradeAccount = UserManager.CurrentTradeAccount;

            if (UserManager.CurrentTradeAccount != null)
            {
                // Same mapping as the CurrentTradeAccount setter, so the toolbar opens with the
                // right account-type button visible.
                switch (UserManager.CurrentTradeAccount.AccountType)
                {
                    case ClientAccountType.InvestorTradeAccount:
                        {
                            InvestorVisibility = Visibility.Visible;
                            MemberVisibility = Visibility.Collapsed;
                            break;
                        }
                    case ClientAccountType.MemberTradeAccount:
                        {
                            InvestorVisibility = Visibility.Collapsed;
                            MemberVisibility = Visibility.Visible;

                            break;
                        }
                }
            }

            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.ChangeTradeAccount, (args) =>
            {
                // Raised before the assignment so the list is rebuilt before the selection
                // changes; the assignment goes through the setter, which may update UserManager.
                RaisePropertyChanged(() => AccountsList);

                CurrentTradeAccount = args;

            });

            //注册撤单按钮是否启用

            Messenger.Default.Register<bool>(this, MessengerTokens.CanExecuteCancleOrder, (isEnable) =>
            {
                IsCancelEnable = isEnable;
            });

            //注册菜单显示命令
            Messenger.Default.Register<MenuCommandType>(this, MessengerTokens.NotifyVisibilityTreeMenuExceptFocus, (MenuType) => { VisibilityMethod(MenuType); });

            //注册是否启用平仓

            Messenger.Default.Register<bool>(this, MessengerTokens.IsSelectOrder, (obj) =>
            {
                IsCloseEnable = obj;
            });

        }

        /// <summary>
        /// For ShowAccount and HeldPosition it shows the mark button and picks the investor or
        /// member button from UserManager's account, not from CurrentTradeAccount. For ChargeManage
        /// and Report it hides all three buttons. Any other menu type leaves every visibility
        /// unchanged.
        /// </summary>
        private void VisibilityMethod(MenuCommandType MenuType)
        {
            if (MenuType == MenuCommandType.ShowAccount || MenuType == MenuCommandType.HeldPosition)
            {
                if (UserManager.CurrentTradeAccount != null)
                {
                    switch (UserManager.CurrentTradeAccount.AccountType)
                    {
                        case ClientAccountType.InvestorTradeAccount:
                            {
                                InvestorVisibility = Visibility.Visible;
                                MemberVisibility = Visibility.Collapsed;
                                break;
                            }
                        case ClientAccountType.MemberTradeAccount:
                            {
                                InvestorVisibility = Visibility.Collapsed;
                                MemberVisibility = Visibility.Visible;

                                break;
                            }
                    }
                }
                MarkMenuTypeVisibility = Visibility.Visible;
            }
            else if (MenuType == MenuCommandType.ChargeManage || MenuType == MenuCommandType.Report)
            {
                MarkMenuTypeVisibility = Visibility.Collapsed;
                InvestorVisibility = Visibility.Collapsed;
                MemberVisibility = Visibility.Collapsed;
            }

            // Recorded on every path, including menu types that matched neither branch, so
            // RefreshCommand always sees the latest menu.
            CurrentMenuType = MenuType;
        }
    }
}
