using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;

namespace Zalrilia.ClientTerminal.UI2014.ViewModels
{
    /// <summary>
    /// 当前交易账户的资金账户列表；资金变动（UpdateMoneyLabel）或切换账户时刷新
    /// </summary>
    public class AccountInfoListViewModel : ViewModelBase
    {
        private TradeAccount _tradeAccount = UserManager.CurrentTradeAccount;

        public AccountInfoListViewModel()
        {
            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.UpdateMoneyLabel, Refresh);
            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.ChangeTradeAccount, Refresh);
        }

        public TradeAccount TradeAccount
        {
            get { return _tradeAccount; }
        }

        public ObservableCollection<FundsAccount> FundsAccounts
        {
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
