/*
 * Close modes from -1 to 4; Close follows MAX implicitly, so it is 4.
 */
namespace Zalrilia.ClientTerminal.Data.Enums {
    //平仓模式
    public enum TradeCloseMode {
        IsVailed = -1,
        [Helper.ItemDisc("Trade_CloseToday")]
        CloseToday = 0,
        [Helper.ItemDisc("Trade_CloseHistory")]
        CloseHistory = 1,
        CloseAll = 2,
        MAX = 3,
        Close
    }
}
