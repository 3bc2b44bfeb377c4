/*
 * Collects the menu and toolbar captions for the main window: system, layout and themes, quotes,
 * chart analysis with indicators and periods, trading and orders, tools, data, news, help, and
 * toolbar buttons. Almost all of them are public static strings, copied once from the generated
 * resource class when the type is first initialized. The financing captions at the top are
 * instance fields instead. They are filled from the same resource class each time a MenuNames
 * object is constructed, so they are reachable only through an instance, while the rest need none.
 */
namespace Zalrilia.ClientTerminal.BLL.Utilities
{
    /// <summary>
    /// No field is readonly. Assigning a static caption changes it for every later reader, and
    /// assigning a financing caption changes it only for that instance.
    /// </summary>
    public class MenuNames
    {

        #region 金服需求 

        /// <summary>
        /// This is an instance field, unlike the static captions below. Its initializer runs on
        /// every construction, before the constructor body.
        /// </summary>
        public string FinancingAndInvestment = Resources.Zalrilia_Resource.FinacingProducts;
        
        /// <summary>
        /// 投资品查询
        /// </summary>
        public string QueryInvestment = Resources.Zalrilia_Resource.FinacingGoodsQuery;
        
        /// <summary>
        /// 我的投资品
        /// </summary>
        public string MyFinancingProject = Resources.Zalrilia_Resource.FinacingMyFinacingProduct;
        
        /// <summary>
        /// 我的投资合约查询
        /// </summary>
        public string MyInvestmentContract = Resources.Zalrilia_Resource.FinacingMyFinacingContract;
        
        /// <summary>
        /// 转让投资品合约查询
        /// </summary>
        public string QueryTransInvestmentContract = Resources.Zalrilia_Resource.FinacingTransferGoodsContract;
        
        /// <summary>
        /// The report caption for the financing group, also read per instance, here from the
        /// FinacingProductsReport key.
        /// </summary>
        public  string  FinancingAndInvestmentReport = Resources.Zalrilia_Resource.FinacingProductsReport; 

        #endregion



        /// <summary>
        /// The constructor body does nothing itself. The financing fields above are set by their
        /// initializers as part of each construction.
        /// </summary>
        public MenuNames() { }
        /// <summary>
        /// The static captions start here. They are assigned once, top to bottom, before the first
        /// use of MenuNames, no matter how many instances exist.
        /// </summary>
        public static string System = Resources.Zalrilia_Resource.MenuNamesSystem;
        /// <summary>
        /// System menu entries follow System. The grouping comes from naming only, and nothing in
        /// this class links a child caption to its parent.
        /// </summary>
        public static string SystemReconnect = Resources.Zalrilia_Resource.MenuNamesSystemReconnect;      
        public static string SystemUpdate = Resources.Zalrilia_Resource.MenuNamesSystemUpdate;
        public static string SystemNotice = Resources.Zalrilia_Resource.MenuNamesSystemNotice;
        public static string SystemChangePassword = Resources.Zalrilia_Resource.MenuNamesSystemChangePassword;
        public static string SystemPrint = Resources.Zalrilia_Resource.MenuNamesSystemPrint;
        /// <summary>
        /// Layout, with its Horizontal and Vertical options, sits inside the System entries.
        /// </summary>
        public static string Layout = Resources.Zalrilia_Resource.MenuNamesLayout;
        public static string Horizontal = Resources.Zalrilia_Resource.MenuNamesHorizontal;
        public static string Vertical = Resources.Zalrilia_Resource.MenuNamesVertical;
        
        
        /// <summary>
        /// SystemLogout and the theme entries continue the System group after the layout captions.
        /// </summary>
        public static string SystemLogout = Resources.Zalrilia_Resource.MenuNamesSystemLogout;
        /// <summary>
        /// SystemThemes heads the four theme captions that follow, and each of them reads its own
        /// key.
        /// </summary>
        public static string SystemThemes = Resources.Zalrilia_Resource.MenuNamesSystemThemes;
        public static string SystemCoolBlack = Resources.Zalrilia_Resource.MenuNamesSystemCoolBlack;
        public static string SystemDarkRed = Resources.Zalrilia_Resource.MenuNamesSystemDarkRed;
        public static string SystemWhite = Resources.Zalrilia_Resource.MenuNamesSystemWhite;
        public static string SystemSkyBlue = Resources.Zalrilia_Resource.MenuNamesSystemSkyBlue;
        
        /// <summary>
        /// Quotation menu captions. QuotationFavorite is the only child declared here.
        /// </summary>
        public static string Quotation = Resources.Zalrilia_Resource.MenuNamesQuotation;
        public static string QuotationFavorite = Resources.Zalrilia_Resource.MenuNamesQuotationFavorite;

        /// <summary>
        /// The Analysis menu runs through chart kinds, then indicators, then periods, then
        /// multi-view modes.
        /// </summary>
        public static string Analysis = Resources.Zalrilia_Resource.MenuNamesAnalysis;
        public static string AnalysisChart = Resources.Zalrilia_Resource.MenuNamesAnalysisChart;
        public static string AnalysisCandlestick = Resources.Zalrilia_Resource.MenuNamesAnalysisCandlestick;
        public static string AnalysisTimeSharing = Resources.Zalrilia_Resource.MenuNamesAnalysisTimeSharing;
        /// <summary>
        /// AnalysisTik and AnalysisTikDetails read separate keys from AnalysisTradeDetail, so each
        /// caption is edited on its own.
        /// </summary>
        public static string AnalysisTik = Resources.Zalrilia_Resource.MenuNamesAnalysisTik;
        public static string AnalysisTradeDetail = Resources.Zalrilia_Resource.MenuNamesAnalysisTradeDetail;
        public static string AnalysisTikDetails = Resources.Zalrilia_Resource.MenuNamesAnalysisTikDetails;
        public static string AnalysisF10 = Resources.Zalrilia_Resource.MenuNamesAnalysisF10;
        /// <summary>
        /// AnalysisIndicator heads the indicator captions. Each suffix after the underscore matches
        /// the suffix of its resource key; for example, AnalysisIndicator_MACD reads
        /// MenuNamesAnalysisIndicator_MACD.
        /// </summary>
        public static string AnalysisIndicator = Resources.Zalrilia_Resource.MenuNamesAnalysisIndicator;
        public static string AnalysisIndicator_MA = Resources.Zalrilia_Resource.MenuNamesAnalysisIndicator_MA;
        public static string AnalysisIndicator_MA4 = Resources.Zalrilia_Resource.MenuNamesAnalysisIndicator_MA4;
        public static string AnalysisIndicator_BOLL = Resources.Zalrilia_Resource.MenuNamesAnalysisIndicator_BOLL;
        public static string AnalysisIndicator_MACD = Resources.Zalrilia_Resource.MenuNamesAnalysisIndicator_MACD;
        public static string AnalysisIndicator_DMI = Resources.Zalrilia_Resource.MenuNamesAnalysisIndicator_DMI;
        public static string AnalysisIndicator_OBV = Resources.Zalrilia_Resource.MenuNamesAnalysisIndicator_OBV;
        public static string AnalysisIndicator_VOL = Resources.Zalrilia_Resource.MenuNamesAnalysisIndicator_VOL;
        public static string AnalysisIndicator_RSI = Resources.Zalrilia_Resource.MenuNamesAnalysisIndicator_RSI;
        public static string AnalysisIndicator_KDJ = Resources.Zalrilia_Resource.MenuNamesAnalysisIndicator_KDJ;
        public static string AnalysisIndicator_CCI = Resources.Zalrilia_Resource.MenuNamesAnalysisIndicator_CCI;
        public static string AnalysisIndicator_BIAS = Resources.Zalrilia_Resource.MenuNamesAnalysisIndicator_BIAS;
        public static string AnalysisIndicator_PSY = Resources.Zalrilia_Resource.MenuNamesAnalysisIndicator_PSY;
        public static string AnalysisIndicator_MTM = Resources.Zalrilia_Resource.MenuNamesAnalysisIndicator_MTM;
        public static string AnalysisIndicator_WR = Resources.Zalrilia_Resource.MenuNamesAnalysisIndicator_WR;
        /// <summary>
        /// AnalysisCycle heads the period captions. Minute, hour, day and longer periods each have
        /// their own key, so AnalysisCycle_60M and AnalysisCycle_1H are separate strings that can
        /// differ.
        /// </summary>
        public static string AnalysisCycle = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle;
        /// <summary>
        /// Time-sharing appears both as a chart kind, AnalysisTimeSharing, and as a period here,
        /// each read from its own key.
        /// </summary>
        public static string AnalysisCycle_TimeSharing = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_TimeSharing;
        public static string AnalysisCycle_1M = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_1M;
        public static string AnalysisCycle_3M = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_3M;
        public static string AnalysisCycle_5M = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_5M;
        public static string AnalysisCycle_10M = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_10M;
        public static string AnalysisCycle_15M = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_15M;
        public static string AnalysisCycle_30M = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_30M;
        public static string AnalysisCycle_60M = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_60M;
        public static string AnalysisCycle_90M = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_90M;
        public static string AnalysisCycle_120M = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_120M;
        public static string AnalysisCycle_180M = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_180M;
        public static string AnalysisCycle_240M = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_240M;
        public static string AnalysisCycle_1H = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_1H;
        public static string AnalysisCycle_4H = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_4H;
        public static string AnalysisCycle_Day = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_Day;
        public static string AnalysisCycle_Week = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_Week;
        public static string AnalysisCycle_Month = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_Month;
        public static string AnalysisCycle_Quart = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_Quart;
        public static string AnalysisCycle_Year = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_Year;
        public static string AnalysisCycle_Custom = Resources.Zalrilia_Resource.MenuNamesAnalysisCycle_Custom;

        /// <summary>
        /// Multi-period, multi-goods and comparison views. ContextMenuNames has its own
        /// ComparisonGoods and CancelComparison captions under other keys.
        /// </summary>
        public static string Analysis_MultiCycles = Resources.Zalrilia_Resource.MenuNamesAnalysis_MultiCycles;
        public static string Analysis_MultiGoodses = Resources.Zalrilia_Resource.MenuNamesAnalysis_MultiGoodses;
        public static string Analysis_ComparisonGoodes = Resources.Zalrilia_Resource.MenuNamesAnalysis_ComparisonGoodes;

        /// <summary>
        /// The Trading menu covers login and logout, password, logs, settings, report, transfers
        /// and bank signing.
        /// </summary>
        public static string Trading = Resources.Zalrilia_Resource.MenuNamesTrading;
        
        public static string TradingLogin = Resources.Zalrilia_Resource.MenuNamesTradingLogin;
        public static string TradingLogout = Resources.Zalrilia_Resource.MenuNamesTradingLogout;
        /// <summary>
        /// The member login caption sits beside TradingLogin with a key of its own.
        /// </summary>
        public static string MemberTradingLogin = Resources.Zalrilia_Resource.MenuNamesMemberTradingLogin;
        public static string TradingChangePassword = Resources.Zalrilia_Resource.MenuNamesTradingChangePassword;
        public static string TradingLog = Resources.Zalrilia_Resource.MenuNamesTradingLog;
        /// <summary>
        /// TradingLog, TradingWriteLog and QueryTradeLog each read their own key.
        /// </summary>
        public static string TradingWriteLog = Resources.Zalrilia_Resource.MenuNamesTradingWriteLog;
        public static string QueryTradeLog = Resources.Zalrilia_Resource.MenuNamesQueryTradeLog;
        public static string TradingSettings = Resources.Zalrilia_Resource.MenuNamesTradingSettings;
        public static string TradingReport = Resources.Zalrilia_Resource.MenuNamesTradingReport;
        public static string TradingOutInApply = Resources.Zalrilia_Resource.MenuNamesTradingOutInApply;
        public static string TradingOutInQuery = Resources.Zalrilia_Resource.MenuNamesTradingOutInQuery;
        public static string TradingBankSign = Resources.Zalrilia_Resource.MenuNamesTradingBankSign;

        /// <summary>
        /// Order commands. They are distinct from the MarketOpen, LimitOpen and CancelOrder
        /// captions in ContextMenuNames, which read other keys.
        /// </summary>
        public static string OrderOpen = Resources.Zalrilia_Resource.MenuNamesOrderOpen;
        public static string OrderClose = Resources.Zalrilia_Resource.MenuNamesOrderClose;
        public static string OrderCancel = Resources.Zalrilia_Resource.MenuNamesOrderCancel;
        public static string Listing = Resources.Zalrilia_Resource.MenuNamesListing;
        public static string DeliveryApply = Resources.Zalrilia_Resource.MenuNamesDeliveryApply;
        
        public static string ReportQuery = Resources.Zalrilia_Resource.MenuNamesReportQuery;

        /// <summary>
        /// Tools menu captions. ToolsDrawingTool reads a different key from
        /// ContextMenuNames.DrawingTool.
        /// </summary>
        public static string Tools = Resources.Zalrilia_Resource.MenuNamesTools;
        public static string ToolsToolbar = Resources.Zalrilia_Resource.MenuNamesToolsToolbar;
        public static string ToolsDrawingTool = Resources.Zalrilia_Resource.MenuNamesToolsDrawingTool;
        public static string ToolsFormulaManager = Resources.Zalrilia_Resource.MenuNamesToolsFormulaManager;
        public static string ToolsStatusbar = Resources.Zalrilia_Resource.MenuNamesToolsStatusbar;
        public static string ToolsCycleSetting = Resources.Zalrilia_Resource.MenuNamesToolsCycleSetting;
        public static string ToolsWarning = Resources.Zalrilia_Resource.MenuNamesToolsWarning;
        public static string ToolsSelectedManager = Resources.Zalrilia_Resource.MenuNamesToolsSelectedManager;
        
        /// <summary>
        /// News has two captions, News here and NewsInformation further down, each read from its
        /// own key.
        /// </summary>
        public static string News = Resources.Zalrilia_Resource.MenuNamesNews;

        /// <summary>
        /// Data menu captions, followed by the card and image captions for quote, candlestick,
        /// time-sharing and real-time views.
        /// </summary>
        public static string Data = Resources.Zalrilia_Resource.MenuNamesData;
        public static string DataSummary = Resources.Zalrilia_Resource.MenuNamesDataSummary;
        public static string DataSingle = Resources.Zalrilia_Resource.MenuNamesDataSingle;
        public static string DataFinance = Resources.Zalrilia_Resource.MenuNamesDataFinance;
        public static string QuoteCard = Resources.Zalrilia_Resource.MenuNamesQuoteCard;
        /// <summary>
        /// Candelstick reads MenuNamesCandelstick, a different key from AnalysisCandlestick above,
        /// so the two captions are maintained separately.
        /// </summary>
        public static string Candelstick = Resources.Zalrilia_Resource.MenuNamesCandelstick;
        public static string TimeSharingImage = Resources.Zalrilia_Resource.MenuNamesTimeSharingImage;
        public static string RealTimeImage = Resources.Zalrilia_Resource.MenuNamesRealTimeImage;

        public static string NewsInformation = Resources.Zalrilia_Resource.MenuNamesNewsInformation;

        /// <summary>
        /// Help menu captions, each read from a MenuNamesHelp-prefixed key.
        /// </summary>
        public static string Help = Resources.Zalrilia_Resource.MenuNamesHelp;
        public static string HelpUserGuide = Resources.Zalrilia_Resource.MenuNamesHelpUserGuide;
        public static string HelpEscapeClause = Resources.Zalrilia_Resource.MenuNamesHelpEscapeClause;
        public static string HelpOfficalWeb = Resources.Zalrilia_Resource.MenuNamesHelpOfficalWeb;
        public static string HelpOnlineCS = Resources.Zalrilia_Resource.MenuNamesHelpOnlineCS;
        public static string HelpAboutUs = Resources.Zalrilia_Resource.MenuNamesHelpAboutUs;

        /// <summary>
        /// Navigation and toolbar commands. Quote here and Quotation above read different keys.
        /// </summary>
        public static string Back = Resources.Zalrilia_Resource.MenuNamesBack;
        public static string Home = Resources.Zalrilia_Resource.MenuNamesHome;
        public static string Quote = Resources.Zalrilia_Resource.MenuNamesQuote;
        public static string Refresh = Resources.Zalrilia_Resource.MenuNamesRefresh;
        public static string ZoomIn = Resources.Zalrilia_Resource.MenuNamesZoomIn;
        public static string ZoomOut = Resources.Zalrilia_Resource.MenuNamesZoomOut;
        /// <summary>
        /// PlaceOrder is the last static caption, so it is assigned last during type
        /// initialization.
        /// </summary>
        public static string PlaceOrder = Resources.Zalrilia_Resource.MenuNamesPlaceOrder;
    }
}
