/*
 * Shows margin details for a member trade account: a MemberAccountInfos list plus FinacingFree and
 * DynamicHoldIncome_Free, both read from the first funds account of
 * UserManager.CurrentTradeAccount. RegisterMessage fills these values when the current account is
 * a member account, sets the two panel visibilities, and subscribes to MemberAccountInfoSucceed so
 * later member-account updates refill them on the UI thread. RefrashCommand asks ILoginService to
 * update the current account, with ApplicationParameter.AmountQueryFlag choosing the call, then
 * copies the two figures again without checking the account type.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Enums;
using System.Linq;
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.WPF.Controls.Windows;
using GalaSoft.MvvmLight.Threading;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using System.Windows;

namespace Zalrilia.ClientTerminal.Account.ViewModels.MemberViewModel
{
    /// <summary>
    /// 会员交易账户 
    /// 保证金
    /// </summary>
    public class MemberAccountViewModel : RegisterMessageBase
    {
        /// <summary>
        /// Kept as one instance and refilled with Clear then Add, so bindings stay attached; it
        /// holds at most one item.
        /// </summary>
        private ObservableCollection<MemberAccountInfo> _memberAccountInfos = new ObservableCollection<MemberAccountInfo>();
        public ObservableCollection<MemberAccountInfo> MemberAccountInfos
        {
            get { return _memberAccountInfos; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        ///<param name="orderService">委托，即订单Service</param>
        public MemberAccountViewModel(IOrderService orderService)
        {
            _orderService = orderService;
        }

        private IOrderService _orderService;

        private decimal _finacingFree;
        /// <summary>
        /// 贷款权益
        /// </summary>
        public decimal FinacingFree
        {
            get { return _finacingFree; }
            set { Set(() => FinacingFree, ref _finacingFree, value); }
        }

        /// <summary>
        /// 刷新命令
        /// </summary>
        public RelayCommand RefrashCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Resolved from SimpleIoc on each execution instead of being injected.
                    var logingervice = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<ILoginService>();
                    // AmountQueryFlag selects UpdateTaAccount; otherwise UpdateAccountAmount is
                    // called on the same account.
                    if (Zalrilia.ClientTerminal.Infrastructure.Utilities.ApplicationParameter.AmountQueryFlag)
                    {
                        logingervice.UpdateTaAccount(Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount);
                    }
                    else
                    {
                        logingervice.UpdateAccountAmount(Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount);
                    }

                    // Both figures come only from the first funds account; with none, the previous
                    // values stay shown.
                    if ((Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount.FundsAccounts != null) && (Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount.FundsAccounts.Any()))
                    {
                        FinacingFree = (Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount.FundsAccounts[0].FinacingFree);
                        DynamicHoldIncome_Free = (Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount.FundsAccounts[0].DynamicHoldIncome_Free);
                    }



                });
            }
        }


        public override void RegisterMessage()
        {
            // The initial fill runs only for a logged-in member account; for any other account,
            // the collection, figures and visibilities keep their previous values.
            if ((Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount != null) && (Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount.AccountType == ClientAccountType.MemberAccount))
            {
                MemberAccountInfos.Clear();
                if (Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount.MemberAccountInfo != null)
                {
                    MemberAccountInfos.Add(Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount.MemberAccountInfo);

                }
                // Each panel is visible only when its account flag and the global AmountQueryFlag
                // are both true.
                if (Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount.IsHaveFinacing && Zalrilia.ClientTerminal.Infrastructure.Utilities.ApplicationParameter.AmountQueryFlag)
                {
                    FinacingVisibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    FinacingVisibility = System.Windows.Visibility.Collapsed;
                }
                if (Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount.IsSale && Zalrilia.ClientTerminal.Infrastructure.Utilities.ApplicationParameter.AmountQueryFlag)
                {
                    SaleVisibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    SaleVisibility = System.Windows.Visibility.Collapsed;
                }
                if (Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount.FundsAccounts != null && Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount.FundsAccounts.Any())
                {
                    FinacingFree = (Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount.FundsAccounts[0].FinacingFree);
                    DynamicHoldIncome_Free = (Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount.FundsAccounts[0].DynamicHoldIncome_Free);
                }
            }

            // Later updates arrive here; member info comes from the message's account, while the
            // two figures are read from UserManager.CurrentTradeAccount.
            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.MemberAccountInfoSucceed, (e =>
            {
                if ((e != null) && (e.AccountType == ClientAccountType.MemberAccount))
                {
                    // Runs on the UI thread because the bound collection is changed.
                    DispatcherHelper.RunAsync(() => 
                    {
                        MemberAccountInfos.Clear();
                        if (e.MemberAccountInfo != null)
                        {
                            MemberAccountInfos.Add(e.MemberAccountInfo);
                        }
                        if (Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount.FundsAccounts != null && Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount.FundsAccounts.Any())
                        {
                            FinacingFree = (Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount.FundsAccounts[0].FinacingFree);
                            DynamicHoldIncome_Free = (Zalrilia.ClientTerminal.Infrastructure.Utilities.UserManager.CurrentTradeAccount.FundsAccounts[0].DynamicHoldIncome_Free);
                        }
                        
                    });
                }
            }));
        }

        /// <summary>
        /// Until RegisterMessage sets it for a member account, this holds default(Visibility),
        /// which is Visible.
        /// </summary>
        private System.Windows.Visibility _finacingVisibility;
        /// <summary>
        /// 融资融券权益的可见性
        /// </summary>
        public System.Windows.Visibility FinacingVisibility
        {
            get { return _finacingVisibility; }
            set { Set(() => FinacingVisibility, ref _finacingVisibility, value); }
        }

        private decimal _dynamicHoldIncome_Free;
        /// <summary>
        /// 动态权益
        /// </summary>
        public decimal DynamicHoldIncome_Free
        {
            get { return _dynamicHoldIncome_Free; }
            set { Set(() => DynamicHoldIncome_Free, ref _dynamicHoldIncome_Free, value); }
        }

        /// <summary>
        /// Starts as Visible, like FinacingVisibility, until RegisterMessage sets it.
        /// </summary>
        private System.Windows.Visibility _saleVisibility;
        /// <summary>
        /// 佣金相关资料的可见性
        /// </summary>
        public System.Windows.Visibility SaleVisibility
        {
            get { return _saleVisibility; }
            set { Set(() => SaleVisibility, ref _saleVisibility, value); }
        }

    }
}
