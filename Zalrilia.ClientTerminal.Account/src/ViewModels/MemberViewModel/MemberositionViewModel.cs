/*
 * Keeps a bindable list of member positions for the current trade account, filling it at
 * registration when a member account is already logged in and refilling it on each login-success
 * message via the UI dispatcher.
 */
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;

namespace Zalrilia.ClientTerminal.Account.ViewModels.MemberViewModel
{
    /// <summary>
    /// 会员持仓的ViewModel
    /// </summary>
    public class MemberositionViewModel : RegisterMessageBase
    {
        private ObservableCollection<MemberPosition> _memberPositions;
        /// <summary>
        /// Replaced with a new collection on each refresh rather than edited in place.
        /// </summary>
        public ObservableCollection<MemberPosition> MemberPositions
        {
            get { return _memberPositions; }
            set
            {
                
                Set(() => MemberPositions, ref _memberPositions, value);
            }
        }

        public override void RegisterMessage()
        {
            // If any check fails, MemberPositions keeps its current value, which may be null.
            if (UserManager.CurrentTradeAccount != null && 
                UserManager.CurrentTradeAccount.AccountType == ClientAccountType.MemberAccount&&
                UserManager.CurrentTradeAccount.MemberPositions!=null)
            {
                // Copies the account's positions into a fresh collection for binding.
                MemberPositions = new ObservableCollection<MemberPosition>(UserManager.CurrentTradeAccount.MemberPositions);
            }

            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.LoginSuccessMessage, e =>
                {
                    // The account type comes from the message, but the positions are read from
                    // UserManager's current account.
                    if (e.AccountType != ClientAccountType.MemberAccount || UserManager.CurrentTradeAccount.MemberPositions == null) return;
                    // Marshals the replacement onto the UI thread, since views bind to this
                    // property.
                    DispatcherHelper.RunAsync(() =>
                        {
                            MemberPositions = new ObservableCollection<MemberPosition>(UserManager.CurrentTradeAccount.MemberPositions);
                        });
                });
        }
    }
}
