namespace ZalriLia.Chart.Data.EnumTypes
{
    /// <summary>
    /// Says whether an indicator is computed from price history or volume.
    /// </summary>
    public enum IndicatorType
    {
        /// <summary>
        /// 基于走势图
        /// </summary>
        PriceHistory,
        
        /// <summary>
        /// 基于成交量
        /// </summary>
        Volume
    }
}
