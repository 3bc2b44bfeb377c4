namespace Zalrilia.ClientTerminal.Infrastructure.Enums
{
    /// <summary>
    /// 窗体类型
    /// </summary>
    public enum WindowType
    {
        /// <summary>
        /// 行情列表窗体
        /// </summary>
        QuoteListView = 0,

        /// <summary>
        /// 融资窗口
        /// </summary>
        QueryFinacing = 1,

        /// <summary>
        /// 行情蜡烛图
        /// </summary>
        QuoteChartView = 2,

        /// <summary>
        /// 新闻
        /// </summary>
        NewsView = 3,

        /// <summary>
        /// 账户管理
        /// </summary>
        AccountManagerView = 4,

        /// <summary>
        /// 分时明细
        /// </summary>
        TradeDetails = 5,

        /// <summary>
        /// 分笔明细
        /// </summary>
        TikDetails = 6,

        /// <summary>
        /// 行情报表
        /// </summary>
        QuerySale=7,

        /// <summary>
        /// 市场
        /// </summary>
        Market = 8,

        /// <summary>
        /// 右侧收放栏中的消息
        /// </summary>
        Message = 9,

        /// <summary>
        /// 图片与消息
        /// </summary>
        ImageAndMessage = 10,

        /// <summary>
        /// 分价明细
        /// </summary>
        SubPriceDetial = 11
    }
}
