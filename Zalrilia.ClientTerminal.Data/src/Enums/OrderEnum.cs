/*
 * Five order kinds coded 0 to 4; only Open and Close carry ItemDisc display keys.
 */
using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    public enum OrderEnum
    {
        [ItemDisc("Domain_Open")]
        Open,
        [ItemDisc("Domain_Close")]
        Close,
        Alternation,
        Cash,
        Futures
    }
}
