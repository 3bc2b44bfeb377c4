/*
 * Exposes the current trade account and its funds accounts for binding, starting from
 * UserManager.CurrentTradeAccount at construction. An order-complete message updates that
 * account's amounts through the login service on a background task and then republishes both
 * properties. An account-change message republishes them directly.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.PC.Common.Extensions;

namespace Zalrilia.ClientTerminal.UI2014.ViewModels
{
    /// <summary>
    /// 当前交易账户的资金账户列表（账户面板的资金栏）；委托结果（TOKEN_COMPLETE_ORDER）后经 ILoginService.UpdateAccountAmount 重新查询，切换账户时刷新
    /// </summary>
    public class AccountInfoListViewModel : ViewModelBase
    {
        /// <summary>
        /// A snapshot taken when the view model is built; later changes reach it only through the
        /// two registered messages.
        /// </summary>
        private TradeAccount _tradeAccount = UserManager.CurrentTradeAccount;

        public AccountInfoListViewModel()
        {
            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.TOKEN_COMPLETE_ORDER, e => Task.Factory.TryStartNew(() =>
            {
                SimpleIoc.Default.GetInstance<ILoginService>().UpdateAccountAmount(e);
                // Runs after UpdateAccountAmount, so the raised notifications read the updated
                // amounts.
                Refresh(e);
            }));
            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.ChangeTradeAccount, Refresh);
        }

        public TradeAccount TradeAccount
        {
            get { return _tradeAccount; }
        }

        public ObservableCollection<FundsAccount> FundsAccounts
        {
            // Null while no account is set.
            get { return _tradeAccount == null ? null : _tradeAccount.FundsAccounts; }
        }

        private void Refresh(TradeAccount account)
        {
            _tradeAccount = account;
            RaisePropertyChanged(() => TradeAccount);
            RaisePropertyChanged(() => FundsAccounts);
        }
    }
}
