namespace ZalriLia.Chart.Data.EnumTypes
{
    /// <summary>
    /// Says how an indicator may be added; NotAddable excludes it from the user front end.
    /// </summary>
    public enum IndicatorAddType
    {
        /// <summary>
        /// 常规的指标
        /// </summary>
        Regular,

        /// <summary>
        /// 独立的子指标
        /// </summary>
        Child,

        /// <summary>
        /// 指标依赖于价格/成交量图
        /// </summary>
        ChildOfPrice,

        /// <summary>
        /// 不允许在用户前端可以添加的指标
        /// </summary>
        NotAddable
    }
}
