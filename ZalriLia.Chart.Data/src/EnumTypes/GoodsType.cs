/*
 * Product categories, numbered from 0 in declaration order.
 */
namespace ZalriLia.Chart.Data.EnumTypes
{
    /// <summary>
    /// 产品类型
    /// </summary>
    public enum GoodsType
    {
        /// <summary>贵金属</summary>
        PreciousMetal,
        /// <summary>外汇</summary>
        Forex,
        /// <summary>期货</summary>
        Futures,
        /// <summary>股票</summary>
        Stock,
        /// <summary>
        /// These four follow Stock and take the values 4 through 7.
        /// </summary>
        Price,
        MakeMatch,
        AskBid,
        Time
    }

}
