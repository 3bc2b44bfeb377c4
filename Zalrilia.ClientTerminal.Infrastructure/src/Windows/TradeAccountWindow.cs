/*
 * A WindowBase subclass that closes itself when a TradeAccount message arrives under the
 * UpdateDefaultTradeAccount token, and drops that registration once closed.
 */
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.WPF.Controls.Windows;
using GalaSoft.MvvmLight.Messaging;
using System;

namespace Zalrilia.ClientTerminal.Infrastructure.Windows
{
    public class TradeAccountWindow : WindowBase
    {
        public TradeAccountWindow()
        {
            // Any such message triggers Close; the account value itself is ignored.
            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.UpdateDefaultTradeAccount, (account) =>
            {
                this.Close();
            });
        }

        protected override void OnClosed(EventArgs e)
        {
            Messenger.Default.Unregister<TradeAccount>(this, MessengerTokens.UpdateDefaultTradeAccount);
            base.OnClosed(e);
        }
    }
}
