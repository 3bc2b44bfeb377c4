using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    using System;

    /// <summary>
    /// 报价行情的枚举值
    /// </summary>
    public enum QuoteCategoryType
    {        
        //guid:46  连续 测试系统  行情项
        PreciousMetal = 0, //贵金属
        /// <summary>
        /// Values run 0 to 5 with no gaps.
        /// </summary>
        Forex = 1,//外汇行情
        Futures = 2,//期货行情
        Stock = 3,//股票行情

        /// <summary>
        /// Insert new categories after Index to keep the existing numbers.
        /// </summary>
        OutSize =4,   //2012-08-31 境外项

        Index = 5,  //指数项
        AskBid,
        CurrentPrice,
        Generalmarket,
        HSCurrentPrice,
        HSMakeMatch,
        MakeMatch,
        Undefined,
        WPMakeMatch,
        价格询盘,
        匹配报价,
        团体报价
    }
}
