using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 行情大类头项ID
    /// </summary>
    public enum QuoteListHeaderType
    {
        /// <summary>
        /// The numbers are out of order on purpose: Stock is 1 and Forex is 10.
        /// </summary>
        PreciousMetal = 9,//贵金属
        Futures = 11, //期货
        Forex =10,//外汇
        Stock=1, //股票


        /// <summary>
        /// 999 and 1000 are client-side headers, set well above the server IDs.
        /// </summary>
        MySelected = 999,
        BidMarket = 1000,
        Index
    }
}
