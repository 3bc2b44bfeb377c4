/*
 * Order kinds: Open 0, Close 1, then Buy 2 through Sell 5 implicitly.
 */
namespace Zalrilia.ClientTerminal.Data.Model {
    public enum OrderCompleteType :int{
        Open=0,Close=1,
        Buy,
        Holds,
        Order,
        Sell
    }
}
