using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 需要激活的WCF 服务模块，必须在主web.config 里与之配置
    /// </summary>
    public enum ServiceProxyType
    {
        /// <summary>
        /// 报价
        /// </summary>
        QuoteService = 2,
        /// <summary>
        /// 行情
        /// </summary>
        QuoteRealTime = 4,
        /// <summary>
        /// None is int.MinValue, so it cannot collide with Authentication (-1) or any positive ID.
        /// </summary>
        None = int.MinValue,
        /// <summary>
        /// 认证
        /// </summary>
        Authentication = -1,
        /// <summary>
        /// 新闻
        /// </summary>
        NewsService = 9,
        /// <summary>
        /// 更新
        /// </summary>
        UpdateService = 10,
        /// <summary>
        /// 业务
        /// </summary>
        BizService = 21,
        /// <summary>
        /// 行情的历史数据
        /// </summary>
        [KindDisc("QuoteHisRealTime", 8)]
        QuoteHisRealTime = 24,

        /// <summary>
        /// 非泌电环境下的服务，如地址转换等
        /// </summary>
        AnalyseService=26,
        /// <summary>
        /// 新闻 WEB SERVICE
        /// </summary>
        NewsWebSite=27,
        /// <summary>
        /// The KindDisc attribute goes with TasTradeQuote despite the blank line between them; the
        /// 8 matches QuoteHisRealTime.
        /// </summary>
        [KindDisc("TasTradeQuote", 8)]

        TasTradeQuote = 28,
        /// <summary>
        /// 新开的品种类型，需要在web.config 里不一定配置可需要在建立一项在原程里面 ， 写上切换， 其他的直接SstartSeervice
        /// </summary>
        OtherService=5,
        BaseInfoProxy = 29,
        FinanceClient,
        QuoteAndTradeProxy,
        QuoteClient,
        TradeServices,
        UserServiceProxy
    }
}
