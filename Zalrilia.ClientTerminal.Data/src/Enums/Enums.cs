using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// Values are powers of two so categories can be OR-combined, but System is 0, so it cannot be
    /// tested with a bitwise AND: (x &amp; System) == System holds for every value. Test for System
    /// by equality instead.
    /// </summary>
    [System.Flags]
    public enum KindEnum
    {
        /// <summary>
        /// The ItemDisc text is the display name for the category; the numeric value, not this
        /// text, is what the KindDisc attributes on MenuCommandType refer to.
        /// </summary>
        [ItemDisc("系统")]
        System = 0,

        [ItemDisc("分析")]
        Analysis = 1,

        [ItemDisc("交易")]
        Trade = 2,

        [ItemDisc("交割")]
        Delivery = 4,

        [ItemDisc("银行")]
        Bank = 8,

        [ItemDisc("新闻")]
        News = 16,

        /// <summary>
        /// The enum name and the display text differ; look up this category by value or member
        /// name, not by its caption.
        /// </summary>
        [ItemDisc("货物宝")]
        FinancingAndInvestment = 32,

        /// <summary>
        /// Adding a new category needs the next power of two, 128, so existing combinations stay
        /// distinct.
        /// </summary>
        [ItemDisc("发售")]
        Sale = 64
    }
    /// <summary>
    /// None is 0, so a default-initialized field of this type means no layout has been chosen.
    /// </summary>
    public enum LayoutStyle
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        Detail,
        Market,
        Simple
    }

    /// <summary>
    /// Values are explicit, so new log types should be appended with the next number (12) rather
    /// than inserted, keeping already stored log entries readable.
    /// </summary>
    public enum LogType
    {
        Login = 0,
        Logout = 1,
        OpenOrder = 2,
        CloseOrder = 3,
        CancelOrder = 4,
        DeliveryApply = 5,
        OrderComplete = 6,
        Withdraw = 7,
        Deposit = 8,
        BankContractApply = 9,
        /// <summary>
        /// The member name is spelled as it stands; renaming it changes its string form in any
        /// name-based serialization.
        /// </summary>
        BankCaneclSignApply = 10,
        PassWordModify = 11
    }
    /// <summary>
    /// 交易登录方式
    /// </summary>
    public enum LoginType
    {
        /// <summary>
        /// 交易账户
        /// </summary>
        [ItemDisc("交易账号")]
        LogingCode = 0,
        /// <summary>
        /// 手机号
        /// </summary>
        [ItemDisc("手机号码")]
        PhoneNumber = 1
    }
    /// <summary>
    /// 登录类型
    /// </summary>
    public enum LoginTypeEnum
    { 
        /// <summary>
        /// Member names here are System and Analysis, but the captions describe login by trading
        /// account and by phone number; the values 0 and 1 match LoginType.LogingCode and
        /// LoginType.PhoneNumber, so conversions between the two enums by value line up.
        /// </summary>
        [ItemDisc("交易账号")]
        System = 0,

        [ItemDisc("手机号码")]
        Analysis = 1,
    }

    /// <summary>
    /// Values are explicit and not contiguous: 10 through 19 are unused and the market-wide states
    /// start at 20, so code converting from a raw number must not assume the range 0 to 9 covers
    /// every value.
    /// </summary>
    public enum MarketGoodsStatus
    {
        /// <summary>
        /// 未上市
        /// </summary>
        Unlist = 0,
        /// <summary>
        /// 摘牌
        /// </summary>
        Delist = 1,
        /// <summary>
        /// List sits between Delist (1) and the auction states (3 to 7); ordering comparisons on
        /// these values do not follow a trading lifecycle.
        /// </summary>
        List = 2,
        /// <summary>
        /// 集合竞价-D,C
        /// </summary>
        CallAuction_DC = 3,
        /// <summary>
        /// The suffixes are kept as they stand; the D, C and M variants are distinct states and
        /// must not be merged when mapping to MarketStatusType.
        /// </summary>
        CallAuction_D = 4,
        CallAuction_DCM = 5,
        ContinuousAction_DC = 6,
        ContinuousAction_DCM = 7,
        Close = 8,
        Settle = 9,
        /// <summary>
        /// Uppercase and mixed-case names coexist; if states are parsed from text by name, the
        /// exact case matters unless parsing ignores case.
        /// </summary>
        MARKET_OPEN = 20,
        PAUSE = 21,
        Temp_Close = 22
    }

    /// <summary>
    /// This coarser status set does not share numbering with MarketGoodsStatus: for example Close
    /// is 8 there and 3 here, so convert between them by name or explicit mapping, never by casting
    /// the number.
    /// </summary>
    public enum MarketStatusType
    {
        /// <summary>
        /// 未上市
        /// </summary>
        Unlisted = 0,

        /// <summary>
        /// 集合竞价
        /// </summary>
        CallAuction = 1,

        /// <summary>
        /// 连续竞价
        /// </summary>
        ContinuouAuction = 2,

        /// <summary>
        /// 闭市
        /// </summary>
        Close = 3,

        /// <summary>
        /// 虚休
        /// </summary>
        Settle = 4,

        /// <summary>
        /// 摘牌
        /// </summary>
        Delisting = 5
    }

    /// <summary>
    /// 行情类型
    /// </summary>
    public enum MarketType
    {
        /// <summary>
        /// 做市商
        /// </summary>
        MakeMarket = 0,
        /// <summary>
        /// 每日竞价市场
        /// </summary>
        Bidding = 1,
        /// <summary>
        /// 挂牌市场
        /// </summary>
        Listing = 2,

        /// <summary>
        /// 拍卖市场
        /// </summary>
        Auction = 3,

        /// <summary>
        /// 融资市场
        /// </summary>
        MarketType_Financing = 4,

        /// <summary>
        /// 发售/招标/竞买市场
        /// </summary>
        MarketType_Sale = 5,
        Epaper,
        Forward,
        Quote,
        Spot,
        StockIndexType
    }
    /// <summary>
    /// 功能菜单
    /// </summary>
    public enum MenuCommandType
    {

        /// <summary>
        /// 空功能
        /// </summary>
        None,
        /// <summary>
        /// 系统
        /// </summary>
        [KindDisc("系统", (int)KindEnum.System)]
        System,
        /// <summary>
        /// 重新连接
        /// </summary>
        [KindDisc("重新连接", (int)KindEnum.System)]
        Reconnect,
        /// <summary>
        /// 自动升级
        /// </summary>
        [KindDisc("自动升级", (int)KindEnum.System)]
        UpdateSystem,
        /// <summary>
        /// 系统公告
        /// </summary>
        [KindDisc("系统公告", (int)KindEnum.System)]
        SystemNotice,
        /// <summary>
        /// 修改密码
        /// </summary>
        [KindDisc("修改密码", (int)KindEnum.System)]
        ChangePassword,
        /// <summary>
        /// 布局
        /// </summary>
        [KindDisc("布局", (int)KindEnum.System)]
        Layout,
        /// <summary>
        /// 竖屏
        /// </summary>
        [KindDisc("竖屏", (int)KindEnum.System)]
        Vertical,
        /// <summary>
        /// 横屏
        /// </summary>
        [KindDisc("横屏", (int)KindEnum.System)]
        Horizontal,
        /// <summary>
        /// 打印
        /// </summary>
        [KindDisc("打印", (int)KindEnum.System)]
        Print,
        /// <summary>
        /// 退出系统
        /// </summary>
        [KindDisc("退出系统", (int)KindEnum.System)]
        Logout,
        /// <summary>
        /// 样式
        /// </summary>
        [KindDisc("主题样式", (int)KindEnum.System)]
        Themes,
        /// <summary>
        /// CoolBlack
        /// </summary>
        [KindDisc("黑", (int)KindEnum.System)]
        CoolBlack,
        /// <summary>
        /// White
        /// </summary>
        [KindDisc("白", (int)KindEnum.System)]
        White,
        /// <summary>
        /// SkyBlue
        /// </summary>
        [KindDisc("天蓝", (int)KindEnum.System)]
        SkyBlue,
        /// <summary>
        /// DarkRed
        /// </summary>
        [KindDisc("暗红", (int)KindEnum.System)]
        DarkRed,
        /// <summary>
        /// 行情
        /// </summary>
        [KindDisc("行情", (int)KindEnum.System)]
        QuoteMenu,
        /// <summary>
        /// 自选
        /// </summary>
        [KindDisc("自选", (int)KindEnum.System)]
        SelectedGoodses,
        /// <summary>
        /// 自定义的菜单
        /// </summary>
        [KindDisc("自定义的菜单", (int)KindEnum.System)]
        CustomQuote,
        /// <summary>
        /// 竞价行情
        /// </summary>
        [KindDisc("竞价行情", (int)KindEnum.System)]
        BidQuote,


        /// <summary>
        /// 分析菜单
        /// </summary>
        [KindDisc("分析", (int)KindEnum.Analysis)]
        Analysis,
        /// <summary>
        /// 图表分析
        /// </summary>
        [KindDisc("图表分析", (int)KindEnum.Analysis)]
        AnalysisChart,
        /// <summary>
        /// k线图
        /// </summary>
        [KindDisc("K线图", (int)KindEnum.Analysis)]
        CandleChart,
        /// <summary>
        /// 分时图
        /// </summary>
        [KindDisc("分时图", (int)KindEnum.Analysis)]
        TimeSharingChart,
        /// <summary>
        /// 实时图
        /// </summary>
        [KindDisc("实时图", (int)KindEnum.Analysis)]
        TikChart,
        /// <summary>
        /// 成交明细
        /// </summary>
        [KindDisc("成交明细", (int)KindEnum.Analysis)]
        TradeDetails,
        /// <summary>
        /// 价量分析
        /// </summary>
        [KindDisc("价量分析", (int)KindEnum.Analysis)]
        TikDetails,
        /// <summary>
        /// 档案
        /// </summary>
        [KindDisc("F10", (int)KindEnum.News)]
        F10,
        /// <summary>
        /// 技术指标
        /// </summary>
        [KindDisc("技术指标", (int)KindEnum.Analysis)]
        Indecator,
        /// <summary>
        /// MA4
        /// </summary>
        [KindDisc("MA4", (int)KindEnum.Analysis)]
        MA4,
        /// <summary>
        /// MA
        /// </summary>
        [KindDisc("MA", (int)KindEnum.Analysis)]
        MA,
        /// <summary>
        /// BOLL
        /// </summary>
        [KindDisc("BOLL", (int)KindEnum.Analysis)]
        BOLL,
        /// <summary>
        /// MACD
        /// </summary>
        [KindDisc("MACD", (int)KindEnum.Analysis)]
        MACD,
        /// <summary>
        /// DMI
        /// </summary>
        [KindDisc("DMI", (int)KindEnum.Analysis)]
        DMI,
        /// <summary>
        /// OBV
        /// </summary>
        [KindDisc("OBV", (int)KindEnum.Analysis)]
        OBV,
        /// <summary>
        /// VOL
        /// </summary>
        [KindDisc("VOL", (int)KindEnum.Analysis)]
        VOL,
        /// <summary>
        /// RSI
        /// </summary>
        [KindDisc("RSI", (int)KindEnum.Analysis)]
        RSI,
        /// <summary>
        /// KDJ
        /// </summary>
        [KindDisc("KDJ", (int)KindEnum.Analysis)]
        KDJ,
        /// <summary>
        /// CCI
        /// </summary>
        [KindDisc("CCI", (int)KindEnum.Analysis)]
        CCI,
        /// <summary>
        /// BIAS
        /// </summary>
        [KindDisc("BIAS", (int)KindEnum.Analysis)]
        BIAS,
        /// <summary>
        /// PSY
        /// </summary>
        [KindDisc("PSY", (int)KindEnum.Analysis)]
        PSY,
        /// <summary>
        /// MTM
        /// </summary>
        [KindDisc("MTM", (int)KindEnum.Analysis)]
        MTM,
        /// <summary>
        /// WR
        /// </summary>
        [KindDisc("WR", (int)KindEnum.Analysis)]
        WR,
        /// <summary>
        /// Cycles
        /// </summary>
        [KindDisc("Cycles", (int)KindEnum.Analysis)]
        Cycles,
        /// <summary>
        /// 切换商品
        /// </summary>
        [KindDisc("切换商品", (int)KindEnum.Analysis)]
        ChangeGoods,
        /// <summary>
        /// 更多数据
        /// </summary>
        [KindDisc("更多数据", (int)KindEnum.Analysis)]
        LoadMoreData,
        /// <summary>
        /// 删除指标
        /// </summary>
        [KindDisc("删除指标", (int)KindEnum.Analysis)]
        RemoveIndecator,
        /// <summary>
        /// Minute1
        /// </summary>
        [KindDisc("Minute1", (int)KindEnum.Analysis)]
        Minute1,
        /// <summary>
        /// Minute3
        /// </summary>
        [KindDisc("Minute3", (int)KindEnum.Analysis)]
        Minute3,
        /// <summary>
        /// Minute5
        /// </summary>
        [KindDisc("Minute5", (int)KindEnum.Analysis)]
        Minute5,
        /// <summary>
        /// Minute10
        /// </summary>
        [KindDisc("Minute10", (int)KindEnum.Analysis)]
        Minute10,
        /// <summary>
        /// Minute15
        /// </summary>
        [KindDisc("Minute15", (int)KindEnum.Analysis)]
        Minute15,
        /// <summary>
        /// Minute30
        /// </summary>
        [KindDisc("Minute30", (int)KindEnum.Analysis)]
        Minute30,
        /// <summary>
        /// Minute60
        /// </summary>
        [KindDisc("Minute60", (int)KindEnum.Analysis)]
        Minute60,
        /// <summary>
        /// Minute90
        /// </summary>
        [KindDisc("Minute90", (int)KindEnum.Analysis)]
        Minute90,
        /// <summary>
        /// Minute120
        /// </summary>
        [KindDisc("Minute120", (int)KindEnum.Analysis)]
        Minute120,
        /// <summary>
        /// Minute180
        /// </summary>
        [KindDisc("Minute180", (int)KindEnum.Analysis)]
        Minute180,
        /// <summary>
        /// Minute240
        /// </summary>
        [KindDisc("Minute240", (int)KindEnum.Analysis)]
        Minute240,
        /// <summary>
        /// Hour1
        /// </summary>
        [KindDisc("Hour1", (int)KindEnum.Analysis)]
        Hour1,
        /// <summary>
        /// Hour4
        /// </summary>
        [KindDisc("Hour4", (int)KindEnum.Analysis)]
        Hour4,
        /// <summary>
        /// Day
        /// </summary>
        [KindDisc("Day", (int)KindEnum.Analysis)]
        Day,
        /// <summary>
        /// Week
        /// </summary>
        [KindDisc("Week", (int)KindEnum.Analysis)]
        Week,
        /// <summary>
        /// Month
        /// </summary>
        [KindDisc("Month", (int)KindEnum.Analysis)]
        Month,
        /// <summary>
        /// Quart
        /// </summary>
        [KindDisc("Quart", (int)KindEnum.Analysis)]
        Quart,

        /// <summary>
        /// Year
        /// </summary>
        [KindDisc("Year", (int)KindEnum.Analysis)]
        Year,
        /// <summary>
        /// Custom
        /// </summary>
        [KindDisc("Custom", (int)KindEnum.Analysis)]
        Custom,
        /// <summary>
        /// 多周期显质
        /// </summary>
        [KindDisc("MultiCycles", (int)KindEnum.Analysis)]
        MultiCycles,
        /// <summary>
        /// 多商品显示
        /// </summary>
        [KindDisc("MultiGoodses", (int)KindEnum.Analysis)]
        MultiGoodses,
        /// <summary>
        /// 走势图对比
        /// </summary>
        [KindDisc("ComparisonGoodes", (int)KindEnum.Analysis)]
        ComparisonGoodes,

        /// <summary>
        /// 交易
        /// </summary>
        [KindDisc("交易", (int)KindEnum.Trade)]
        Tradeing,
        /// <summary>
        /// 登录交易帐户
        /// </summary>
        [KindDisc("登录交易帐户", (int)KindEnum.Trade)]
        TradeLogin,
        /// <summary>
        /// 退出交易帐户
        /// </summary>
        [KindDisc("退出交易帐户", (int)KindEnum.Trade)]
        TradeLogout,
        /// <summary>
        /// 会员交易帐户
        /// </summary>
        [KindDisc("会员交易帐户", (int)KindEnum.Trade)]
        MemberTradeLogin,
        /// <summary>
        /// 修改交易密码
        /// </summary>
        [KindDisc("修改交易密码", (int)KindEnum.Trade)]
        ChangeTradePassword,
        /// <summary>
        /// 交易日志
        /// </summary>
        [KindDisc("交易日志", (int)KindEnum.Trade)]
        TradeLog,
        /// <summary>
        /// WriteTradeLog
        /// </summary>
        [KindDisc("写交易日志", (int)KindEnum.Trade)]
        WriteTradeLog,
        /// <summary>
        /// QueryTradeLog
        /// </summary>
        [KindDisc("查看交易日志", (int)KindEnum.Trade)]
        QueryTradeLog,
        /// <summary>
        /// TradeSettings
        /// </summary>
        [KindDisc("交易参数设置", (int)KindEnum.Trade)]
        TradeSettings,
        /// <summary>
        /// 挂牌
        /// </summary>
        [KindDisc("挂牌", (int)KindEnum.Trade)]
        Listing,
        /// <summary>
        /// 开仓
        /// </summary>
        [KindDisc("建仓", (int)KindEnum.Trade)]
        OrderOpen,
        /// <summary>
        /// 平仓
        /// </summary>
        [KindDisc("平仓", (int)KindEnum.Trade)]
        OrderClose,
        /// <summary>
        /// 撤单
        /// </summary>
        [KindDisc("撤单", (int)KindEnum.Trade)]
        OrderCancel,
        /// <summary>
        /// 交割申报
        /// </summary>
        [KindDisc("交割申报", (int)KindEnum.Trade)]
        DeliveryApply,
        /// <summary>
        /// 报表查询
        /// </summary>
        [KindDisc("报表查询", (int)KindEnum.Trade)]
        ReportQuery,

        /// <summary>
        /// 工具菜单
        /// </summary>
        [KindDisc("工具", (int)KindEnum.System)]
        ToolMenu,
        /// <summary>
        /// 工具栏
        /// </summary>
        [KindDisc("工具栏", (int)KindEnum.System)]
        Toolbar,
        /// <summary>
        /// 画线工具
        /// </summary>
        [KindDisc("画线工具", (int)KindEnum.System)]
        DrawingTool,
        /// <summary>
        /// 公式管理
        /// </summary>
        [KindDisc("公式管理", (int)KindEnum.Analysis)]
        FormulaManager,
        /// <summary>
        /// 状态栏指数
        /// </summary>
        [KindDisc("状态栏指数", (int)KindEnum.Analysis)]
        Statusbar,
        /// <summary>
        /// 周期设置
        /// </summary>
        [KindDisc("周期设置", (int)KindEnum.Analysis)]
        CycleSetting,
        /// <summary>
        /// 条件预警
        /// </summary>
        [KindDisc("条件预警", (int)KindEnum.Trade)]
        Warning,
        /// <summary>
        /// 自选管理
        /// </summary>
        [KindDisc("自选管理", (int)KindEnum.System)]
        SelectedManager,

        /// <summary>
        /// 新闻
        /// </summary>
        [KindDisc("资讯", (int)KindEnum.News)]
        News,
        /// <summary>
        /// 资讯概要
        /// </summary>
        [KindDisc("资讯概要", (int)KindEnum.News)]
        NewsSummary,
        /// <summary>
        /// 财经速递
        /// </summary>
        [KindDisc("财经速递", (int)KindEnum.News)]
        NewsFinance,
        /// <summary>
        /// 贵金属资讯
        /// </summary>
        [KindDisc("贵金属资讯", (int)KindEnum.News)]
        NewsMetal,
        /// <summary>
        /// 期货资讯
        /// </summary>
        [KindDisc("期货资讯", (int)KindEnum.News)]
        NewsFutures,
        /// <summary>
        /// 外汇资讯
        /// </summary>
        [KindDisc("外汇资讯", (int)KindEnum.News)]
        NewsForex,
        /// <summary>
        /// 证券资讯
        /// </summary>
        [KindDisc("证券资讯", (int)KindEnum.News)]
        NewsStock,
        /// <summary>
        /// 时事要闻
        /// </summary>
        [KindDisc("时事要闻", (int)KindEnum.News)]
        NewsBreak,
        /// <summary>
        /// 定制资讯
        /// </summary>
        [KindDisc("定制资讯", (int)KindEnum.News)]
        NewsCustom,
        /// <summary>
        /// 数据
        /// </summary>
        [KindDisc("数据", (int)KindEnum.News)]
        Data,
        /// <summary>
        /// 重要指标总览
        /// </summary>
        [KindDisc("重要指标总览", (int)KindEnum.News)]
        DataSummary,
        /// <summary>
        /// 单个国家经济指标
        /// </summary>
        [KindDisc("单个国家经济指标", (int)KindEnum.News)]
        DataSingle,
        /// <summary>
        /// 财经日历
        /// </summary>
        [KindDisc("财经日历", (int)KindEnum.News)]
        DataFinance,

        /// <summary>
        /// 帮助
        /// </summary>
        [KindDisc("帮助", (int)KindEnum.System)]
        Help,
        /// <summary>
        /// 使用手册
        /// </summary>
        [KindDisc("用户手册", (int)KindEnum.System)]
        UserGuide,
        /// <summary>
        /// 免责条款
        /// </summary>
        [KindDisc("免责条款", (int)KindEnum.System)]
        EscapeClause,
        /// <summary>
        /// 官方网站
        /// </summary>
        [KindDisc("官方网站", (int)KindEnum.System)]
        OfficalWeb,
        /// <summary>
        /// 在线客服
        /// </summary>
        [KindDisc("在线客服", (int)KindEnum.System)]
        OnlineCS,
        /// <summary>
        /// 关于我们
        /// </summary>
        [KindDisc("关于软件", (int)KindEnum.System)]
        AboutUs,

        /// <summary>
        /// 发售市场
        /// </summary>
        [KindDisc("FinacingGoodsQuery", (int)KindEnum.FinancingAndInvestment)]
        QueryInvestment,
        /// <summary>
        /// 我的挂牌
        /// </summary>
        [KindDisc("FinacingMyFinacingProduct", (int)KindEnum.FinancingAndInvestment)]
        MyFinancingProject,
        /// <summary>
        /// 我的合约
        /// </summary>
        [KindDisc("FinacingMyFinacingContract", (int)KindEnum.FinancingAndInvestment)]
        MyInvestmentContract,
        /// <summary>
        /// 质押物转让
        /// </summary>
        [KindDisc("FinacingTransferGoodsContract", (int)KindEnum.FinancingAndInvestment)]
        QueryTransferContract,
        /// <summary>
        /// 财资管理
        /// </summary>
        [KindDisc("FinacingProductsReport", (int)KindEnum.FinancingAndInvestment)]
        FinancingAndInvestmentReport,

        /// <summary>
        /// 发售市场
        /// </summary>
        [KindDisc("发售市场", (int)KindEnum.Sale)]
        SaleMarket,
        /// <summary>
        /// 返回
        /// </summary>
        [KindDisc("后退", (int)KindEnum.System)]
        Back,
        /// <summary>
        /// 首页
        /// </summary>
        [KindDisc("首页", (int)KindEnum.System)]
        Home,

        /// <summary>
        /// 报价牌
        /// </summary>
        [KindDisc("报价牌", (int)KindEnum.System)]
        Quote,
        /// <summary>
        /// 刷新
        /// </summary>
        [KindDisc("刷新", (int)KindEnum.System)]
        Refresh,
        /// <summary>
        /// 放大
        /// </summary>
        [KindDisc("放大", (int)KindEnum.System)]
        ZoomIn,
        /// <summary>
        /// 缩小
        /// </summary>
        [KindDisc("缩小", (int)KindEnum.System)]
        ZoomOut,
        /// <summary>
        /// This member is appended after ZoomOut so it takes the next implicit value; every member
        /// of this enum is numbered by position, so inserting or reordering members anywhere above
        /// shifts the values of all later ones and breaks any stored or serialized command values.
        /// </summary>
        [KindDisc("交易下单", (int)KindEnum.Trade)]
        PlaceOrder,
        AddBinaryMarket,
        AdvancedFunction,
        ChangeCloseOrderTable,
        ChangeOpenOrderTable,
        ChargeManage,
        Close,
        ClosePosition,
        CloseWindow,
        DailyStatement,
        FirmOffer,
        FundManagement,
        GoodsTreasureMarket,
        HeldPosition,
        HisInventory,
        HistoryClose,
        HistoryDeal,
        HistoryFirmOffer,
        HistorymentClick,
        LayoutDepartment,
        LayoutSimple,
        ListingAndMall,
        Market,
        MarketLayout,
        MarketQuotation,
        MenuCommandCustomDay,
        MenuCommandCustomMinute,
        MenuCommandCustomSecond,
        MenuCommandDBCD,
        MenuCommandDayAuto,
        MenuCommandDayAuto2,
        MyFavoriteObject,
        OpenChart,
        OpenMinuteChart,
        OpenSubPenDetail,
        OpenSubPriceDetail,
        OpenTikChart,
        OrderCloseView,
        QuotationView,
        QuoteChart,
        QuoteFavorite,
        QuoteFinacing,
        QuoteHotGoods,
        QuoteMarket,
        QuoteOption,
        QuoteRecommend,
        Report,
        ShowAccount,
        Statistics,
        StockQuotation,
        SubPenDetail,
        SubPriceDetail,
        SummaryQuery,
        SystemExit,
        TradeMarket,
        TraderDemarcate,
        TransferMarket,
        TransferSystem
    }

    /// <summary>
    /// 消息指令
    /// </summary>
    public enum MessengerTokens
    {
        /// <summary>
        /// 获取服务器传来的<see cref="RealTimeQuote"/>消息
        /// </summary>
        ReceiveRealTimeQuote,

        /// <summary>
        /// 更新自选数据消息
        /// </summary>
        UpdateMySelected,

        /// <summary>
        /// Messenger tokens are compared as enum values within a single running process, so their
        /// numbering is not persisted; renaming or reordering is safe only as long as every sender
        /// and receiver uses the same member.
        /// </summary>
        ChangeTradeAccount,

        /// <summary>
        /// 更新交易账户信息
        /// </summary>
        UpdateTradeAccount,

        /// <summary>
        /// Paired with ShowCloseOrderView; receivers registered for one token do not see messages
        /// sent with the other.
        /// </summary>
        ShowOpenOrderView,

        ShowCloseOrderView,

        /// <summary>
        /// Spelled as it stands in the next member too (UpateChartCycleType); senders and receivers
        /// must use the identical member.
        /// </summary>
        ChangeAccountFunds,

        /// <summary>
        /// A separate token, CycleChange, also concerns chart cycles; a message sent with one is
        /// not delivered to handlers registered for the other.
        /// </summary>
        UpateChartCycleType,

        /// <summary>
        /// 交易帐户已经登录
        /// </summary>
        TradeAccountLogin,

        /// <summary>
        /// 锁定交易登录
        /// </summary>
        LockAccount,

        /// <summary>
        /// 交易账户已经退出
        /// </summary>
        TradeAccountSignOut,

        /// <summary>
        /// 行情订阅命令
        /// </summary>
        QuoteSubscribe,

        /// <summary>
        /// 打开图表
        /// </summary>
        OpenQuoteChartWindow,

        /// <summary>
        /// 打开窗口
        /// </summary>
        OpenWindow,

        /// <summary>
        /// 转发路由通知
        /// </summary>
        AddContentPage,

        /// <summary>
        /// Carries no comment of its own; its meaning is defined by the components that send and
        /// register for it.
        /// </summary>
        BuildBottomToolButtons,

        /// <summary>
        /// Distinct from RefreshPriceCard, which targets the quote card rather than the quote list.
        /// </summary>
        RefreshQuoteList,

        /// <summary>
        /// 银行签约命令
        /// </summary>
        BankSign,

        /// <summary>
        /// Counterpart to BankSign; the matching log entry is LogType.BankCaneclSignApply.
        /// </summary>
        BankCancelSign,

        /// <summary>
        /// 刷新银行信息
        /// </summary>
        BankUpdate,

        /// <summary>
        /// 刷新交易报表
        /// </summary>
        AccountReport,

        /// <summary>
        /// Separate from the DeliveryApply menu command and log type; a menu selection does not
        /// raise this token by itself.
        /// </summary>
        DeliveryDeclare,

        /// <summary>
        /// Carries no comment of its own; its effect is defined by the receiving components.
        /// </summary>
        HideExpAccount,

        #region OpenOrder
        /// <summary>
        /// 买卖下单
        /// </summary>
        OrderNotify,

        /// <summary>
        /// 建仓命令
        /// </summary>
        OpenOrderCmdMessage,
        #endregion

        /// <summary>
        /// 平仓命令
        /// </summary>
        CloseOrderCmdMessage,

        /// <summary>
        /// 加载品种信息 做市商
        /// </summary>
        LoadOptionInfo,

        /// <summary>
        /// 平仓
        /// </summary>
        CloseLimitCmdMessage,

        /// <summary>
        /// 平仓
        /// </summary>
        IsCloseEnable,

        /// <summary>
        /// 更新报价按钮状态
        /// </summary>
        UpdateQuoteButtonStatus,

        /// <summary>
        /// 更新报价按钮状态或菜单
        /// </summary>
        UpdateQuoteButtonMenu,

        /// <summary>
        /// 更新行情类型消息
        /// </summary>
        UpdateCurrentMarketType,//资讯

        /// <summary>
        /// 订单点击通知
        /// </summary>
        OrderNoticeToken,//资讯

        /// <summary>
        /// 金额点击通知
        /// </summary>
        MoneyNoticeToken,//资讯

        /// <summary>
        /// 离线通知
        /// </summary>
        UserOfflineNoticeToken,//资讯

        /// <summary>
        /// 市场状态信息
        /// </summary>
        Market_OpenToken,//资讯

        /// <summary>
        /// 追加保证金申请
        /// </summary>
        FundsApply,

        /// <summary>
        /// 公告
        /// </summary>
        AnnouncementMessage,

        /// <summary>
        /// 风险
        /// </summary>
        RiskMessage,

        /// <summary>
        /// 加入收藏
        /// </summary>
        AddToBackList, // 2016-1-22 v5.2增加

        /// <summary>
        /// 预警
        /// </summary>
        OpenWarningDialog, // 2016-1-22 v5.2增加

        /// <summary>
        /// 对保单位切换
        /// </summary>
        MemberAccountUpdate, // 2016-1-22 v5.2增加

        /// <summary>
        /// 写平仓完成日志
        /// </summary>
        WriteOrderCompleteLog, // 2016-1-22 v5.2增加

        /// <summary>
        /// 账户功能
        /// </summary>
        AccountFunction, // 2016-1-22 v5.2增加

        /// <summary>
        /// 重启动程序
        /// </summary>
        RerunApplication, // 2016-2-14 v5.3增加 

        /// <summary>
        /// 布局改变
        /// </summary>
        ChangeLayout,

        /// <summary>
        /// 资源文件改变
        /// </summary>
        RegisterResourceChange,

        /// <summary>
        /// 切换账户
        /// </summary>
        UpdateAccountCommand,

        /// <summary>
        /// 刷新商品交租赁接单
        /// </summary>
        RefrashContractsCommand,

        /// <summary>
        /// 刷新商品交租赁接单
        /// </summary>
        RefrashTransferOutContractsCommand,

        /// <summary>
        /// TreeView 选择了节点
        /// </summary>
        TreeviewIsSelected,

        /// <summary>
        /// 刷新质押融资合同
        /// </summary>
        RefrashFinancingCommand,

        /// <summary>
        /// 刷新发售合同
        /// </summary>
        RefrashSaleGoodsCommand,

        /// <summary>
        /// 撤单命令是否可以执行
        /// </summary>
        CancelOrderEnable,

        /// <summary>
        /// 图上显示信息 eg:多和很耐劳
        /// </summary>
        ShowChartMsg,

        /// <summary>
        /// 风控预警
        /// </summary>
        RiskControl,

        /// <summary>
        /// 会员下线
        /// </summary>
        MemberOffLine,

        /// <summary>
        /// 交易所信息
        /// </summary>
        ExchMessage,

        /// <summary>
        /// 会员开户状态改变通知
        /// </summary>
        AccountStautsChange,

        /// <summary>
        /// 会员开户信息改变通知
        /// </summary>
        AccountInfoChange,

        /// <summary>
        /// 下载全部基础信息
        /// </summary>
        LoadBaseInfo,

        /// <summary>
        /// 交易的添加会员交易页事件
        /// </summary>
        TradeAddContent,

        /// <summary>
        /// 链接初始化完成
        /// </summary>
        LinkFinished,

        /// <summary>
        /// 服务器连接消息
        /// </summary>
        ServerConnectMsg,

        /// <summary>
        /// 图表周期改变==观察订阅被调用
        /// </summary>
        CycleChange,

        /// <summary>
        /// 交易参数设置
        /// </summary>
        TraderingParamSet,

        /// <summary>
        /// 检查更新命令
        /// </summary>
        CheckedUpdateMsg,

        /// <summary>
        /// 头部按钮
        /// </summary>
        TreeHeaderButtonIsVisibility,

        /// <summary>
        /// 错误信息提示对话框命令
        /// </summary>
        ErrorMessage,

        /// <summary>
        /// 选择了商品后属性更改通知
        /// </summary>
        SelectGoodsChange,

        /// <summary>
        /// 市场通知
        /// </summary>
        MarketChange,

        /// <summary>
        /// Appended near the end with no comment; receivers define the payload it carries.
        /// </summary>
        RefreshDeliveryPrice,

        /// <summary>
        /// A generic token; any component registered for it receives every UpdateText message, so
        /// the payload or a recipient filter must distinguish targets.
        /// </summary>
        UpdateText,

        /// <summary>
        /// 主面板解锁
        /// </summary>
        MainPanelIsUnlock,

        /// <summary>
        /// 重新连接
        /// </summary>
        NeedReConnect,

        /// <summary>
        /// 通知主页选中组件
        /// false:收藏，默认
        /// true：添加
        /// </summary>
        ActiveHomeTab,

        /// <summary>
        /// 报价牌刷新价格
        /// </summary>
        RefreshPriceCard,

        /// <summary>
        /// Last member; new tokens may be appended after it without affecting existing ones.
        /// </summary>
        UpdateSubPenSource,
        AccountOffliker,
        ActiveWindowFlag,
        AnnouncementInit,
        AppendGoodsRealTime,
        BankSignpManger,
        BusinessCallback_NotifyIvStatusChanged,
        CanExecuteCancleOrder,
        CancelCloseHoldingSummary,
        ChangeToken,
        ClickHoldingClose,
        ClickTradeMenuItem,
        CloseFunctionViewOrderTableMessengerToken,
        CloseHoldingSummary,
        CloseOrderTableMenuMessengerToken,
        ColorStyleUpdate,
        CommodityChanged,
        CommodityOnOrderComplete,
        CurrentTradeAccountLogoutChanged,
        CusInfoFresh,
        DeliveryNotification,
        FocusControl,
        GetTradeFunction,
        HomeAdvancedFunctionViewMessengerToken,
        HomeChangeCloseViewMessengerToken,
        HomeChangeOpenCloseViewMessengerToken,
        HomeLoadedToken,
        InitMyInvestmentContractsViewModel,
        InitMyTransferView,
        InitTransferContractViewModel,
        InsertFavTreeItem,
        IsHomeChecked,
        IsReturnLogin,
        IsSelectOrder,
        IsUpdateContext,
        LayoutChangeCommandToken,
        LoadDate,
        LoginOut,
        LoginSuccessMessage,
        Login_AccountService,
        Login_MemberCommodityService,
        LogoutToken,
        MainPanelIsEnableMethodMessengerToken,
        MarketHoliayChange,
        MarketIsNotOpen,
        MemberAccountInfoSucceed,
        MemberBusinessCallback_NotifyBulletin,
        MessageTradeAccountConfirm,
        NotifyAddDeleteTabItem,
        NotifyEnableOrClosePosition,
        NotifyFundListRefrash,
        NotifyReportListRefrash,
        NotifyVisibilityTreeMenuExceptFocus,
        NotityEnableOrCanChannelOrder,
        OpenFundApplayWindow,
        OpenProgress,
        OptionModuleInit,
        OrderComplete,
        OrderNoticeEvent,
        ParameterSettingDocumentFeeResult,
        PublishSystemMessage,
        QueryInvestmentMarket,
        QueryTransferContract,
        QuoteGoodsUpdated,
        QuoteListCurrentGoodsChangeMessengerToken,
        QuoteListViewOperation,
        QuoteSelectedChanged,
        RadioButtonVisibilityMethodForFinacingMessengerToken,
        RaiseChange,
        RefreshJLCP,
        RefreshOrders,
        RefreshQuotes,
        RefreshSaleListTokens,
        ResetNumberSuccess,
        ResetPriceCardPosition,
        ResourceChange,
        ServiceConnectCompleted,
        SetProfitStopLossModel,
        SetQuoteListAllSelectedState,
        ShowBankInfoChangeView,
        ShowCancleBankSign,
        ShowEnterCashWelcomeView,
        ShowPrameterSetView,
        ShowQueryReport,
        ShowRelativeMenu,
        ShowTradeTreeMenu,
        ShowView,
        SwitchOrderType,
        SysLockMessage,
        TOKEN_COMPLETE_ORDER,
        TransferContractRegisterToken,
        TransferOutContractRegisterToken,
        UpdateDefaultTradeAccount,
        UpdateMySelectedInfoList,
        UpdateQuoteCategoryMenuButtonStatus,
        UpdateQuoteSubscribe,
        UpdateWindowTitle,
        UpdatechartCycle,
        WindowLayoutMenuTraadeTreeMenuSetMessengerToken,
        WindowLayoutSetMessengerToken,
        WindowLayoutTraadeTreeMenuSetMessengerToken,
        WindowSetMessengerToken,
        XamlChangeCommandToken,
        Finace_TransferCompleted
    }
}
