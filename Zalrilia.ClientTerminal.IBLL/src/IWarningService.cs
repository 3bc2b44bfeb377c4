/*
 * Declares one query that returns a trade account's warnings as an ObservableCollection a view can
 * bind to.
 */
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;

namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 预警
    /// </summary>
    public interface IWarningService
    {
        ObservableCollection<Warning> GetWarnings(TradeAccount tradeAccount);
    }
}
