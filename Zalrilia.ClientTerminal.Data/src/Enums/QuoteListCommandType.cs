/*
 * Integer IDs for quote list groups, written in a mix of hexadecimal and decimal literals. The
 * inline comment separates test-environment values from production values.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 2012-08-25 行情组配置项枚举值
    /// </summary>
    public enum QuoteListCommandType
    {
        /// <summary>
        /// 0x59db is 23003 and 0x59da is 23002, so in decimal these two are adjacent.
        /// </summary>
        ShangHaiGold = 0x59db,
        InternationalPreciousMetal = 0x59da,
        /// <summary>
        /// 0x59de is 23006 and 0x59e0 is 23008.
        /// </summary>
        ShangHaiFurturesGold = 0x59de,
        NYMEXGold = 0x59e0,

        MainForex = 24001,
        InternationalForex = 24002,
        /// <summary>
        /// 0x61aa is 25002.
        /// </summary>
        StockIndexFutures = 0x61aa,

        /// <summary>
        /// 0x1a to 0x1c are 26 to 28. EnergyFutures takes 30 while AgriculturalProductsFutures
        /// below is 0x1d, or 29, so declaration order differs from numeric order.
        /// </summary>
        ForexFutures = 0x1a,
        GoldFutures = 0x1b,
        MetalFutures = 0x1c,
        EnergyFutures = 30,
        AgriculturalProductsFutures = 0x1d,
        GovernmentDebtFutures = 99001,

        //以上均为测试环境的值
        //以下均为正式环境的值
        ShangHaiA = 22002,
        ShenZhenA = 22003,
        ShangHaiB = 22013,
        ShenZhenB = 22014,
        HuShen300 = 22006,
        ShangHaiIndex = 22018,
        ShenZhenIndex = 22019,
        ShenZhenGEM = 22005,
        ShenZhenSMB = 22004,
        HongKongExchange = 99002,
        SingaporeExchange = 99003,

        /// <summary>
        /// Like its neighbors, 99004 has five digits.
        /// </summary>
        LongdonFutures = 99004,
        ChicagoFutures = 99005,
        ChicagoBizExchange = 99006,
        TokyoBizExchange = 99007,
        ChinaGoodsIndex = 99008,
        InternationalGoodsIndex = 99009,
        /// <summary>
        /// 0x4e21 is 20001.
        /// </summary>
        InternatinalIndex = 0x4e21,

        MySelected = 99010,
        BrowsingHistory = 99011,

        PreciousMetal = 23, //测试环境的兄弟表的ID与12 13 14 电信环境的常量值一样
        Forex = 24, //所以如果是用json 传回来4个只数不不受影响


        //测试环境 额外加的期货交易所
        CFFEX = 99017, DCE = 99012, CZCE = 99013, SHFE = 99014, SZCE = 99015, SHCE = 99016
    }
}
