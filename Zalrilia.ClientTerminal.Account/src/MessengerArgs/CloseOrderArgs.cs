/*
 * Message payload that pairs the selected open position with the order type used to close it.
 */
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Account;

namespace Zalrilia.ClientTerminal.Account.MessengerArgs
{
    /// <summary>
    /// 持仓明细平仓消息：所选持仓与平仓下单类型
    /// </summary>
    public class CloseOrderArgs
    {
        public OpenOrder OpenOrder { get; set; }

        public OrderType OrderType { get; set; }
    }
}
