/*
 * Lists the kinds of strategy order: None is -1, and the rest count up from 1, so ReverseOpen is 2
 * and CurrentPriceSL is 6.
 */
namespace Zalrilia.ClientTerminal.Data.Enums {
    //策略单委托类型
    public enum StrategyType {
        [Helper.ItemDisc("Trade_No")]
        None = -1,
        [Helper.ItemDisc("Trade_MobileStop")]
        MovingStopLoss = 1,
        ReverseOpen,
        [Helper.ItemDisc("Trade_CurrentPrice_Stop_Profit")]
        EntrustStopPL,
        [Helper.ItemDisc("Trade_MarkettPrice_Stop_Profit")]
        MarketStopPL,
        ArbitrageOrder,
        CurrentPriceSL
    }
}
