namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// Value 6 is not assigned.
    /// </summary>
    public enum QueryType
    {
        /// <summary>
        /// 用户信息
        /// </summary>
        UserInfo = 1,
        /// <summary>
        /// 商品点差
        /// </summary>
        GoodsPips = 2,
        /// <summary>
        /// 费率
        /// </summary>
        RateType = 3,
        /// <summary>
        /// 换算汇价
        /// </summary>
        Exchange = 4,
        /// <summary>
        /// 市场信息
        /// </summary>
        Markets = 5,
        /// <summary>
        /// 超链接 - 弃用
        /// </summary>
        CreateLinks = 7,
        /// <summary>
        /// 可用
        /// </summary>
        Amount = 8,
        /// <summary>
        /// 客户端选项初始化,一次查询的枚举值， 因为zalrilia 网站下载得系统恒为参数值 0 混用， 枚举值得定义无用
        /// </summary>
        OptionInit = 9,
        Account,
        Chat
    }
}
