/*
 * Supplies the captions for right-click menus on quote lists, charts, indicators and order rows as
 * public static strings read from the generated resource class. Each caption is copied once, when
 * the class is first initialized, so a later change in what a resource property returns does not
 * reach these fields. Callers read the fields directly and need no instance.
 */
namespace Zalrilia.ClientTerminal.BLL.Utilities
{
    public class ContextMenuNames
    {
        public static string AddToMySelected = Resources.Zalrilia_Resource.ContextMenuNamesAddToMySelected;
        public static string RemoveFromMySelected = Resources.Zalrilia_Resource.ContextMenuNamesRemoveFromMySelected;
        public static string QuickOrder = Resources.Zalrilia_Resource.ContextMenuNamesQuickOrder;
        public static string OpenAnaysisChart = Resources.Zalrilia_Resource.ContextMenuNamesOpenAnaysisChart;
        /// <summary>
        /// This caption is separate from CommonStrings.RealTimeNews, which reads another key, so
        /// the two texts can differ.
        /// </summary>
        public static string RealTimeNews = Resources.Zalrilia_Resource.ContextMenuNamesRealTimeNews;
        public static string AddToAlert = Resources.Zalrilia_Resource.ContextMenuNamesAddToAlert;
        public static string EditDataGridHeader = Resources.Zalrilia_Resource.ContextMenuNamesEditDataGridHeader;
        public static string SetCategoryMenu = Resources.Zalrilia_Resource.ContextMenuNamesSetCategoryMenu;
        /// <summary>
        /// Unlike its neighbours, this caption is read from a key with the MenuNames prefix, so
        /// that entry, not a ContextMenuNames one, is the one to edit to change it.
        /// </summary>
        public static string LoadMoreData = Resources.Zalrilia_Resource.MenuNamesLoadMoreData;
        public static string SwitchCycle = Resources.Zalrilia_Resource.ContextMenuNamesSwitchCycle;
        public static string ChangeGoods = Resources.Zalrilia_Resource.ContextMenuNamesChangeGoods;
        public static string ComparisonGoods = Resources.Zalrilia_Resource.ContextMenuNamesComparisonGoods;
        public static string CancelComparison = Resources.Zalrilia_Resource.ContextMenuNamesCancelComparison;
        public static string DrawingTool = Resources.Zalrilia_Resource.ContextMenuNamesDrawingTool;
        /// <summary>
        /// Top, Bottom, Left, Right and Hidden each read their own ContextMenuNames key, separate
        /// from the Horizontal and Vertical layout captions in MenuNames.
        /// </summary>
        public static string Top = Resources.Zalrilia_Resource.ContextMenuNamesTop;
        public static string Bottom = Resources.Zalrilia_Resource.ContextMenuNamesBottom;
        public static string Left = Resources.Zalrilia_Resource.ContextMenuNamesLeft;
        public static string Right = Resources.Zalrilia_Resource.ContextMenuNamesRight;
        public static string Hidden = Resources.Zalrilia_Resource.ContextMenuNamesHidden;
        public static string SelectIndicator = Resources.Zalrilia_Resource.ContextMenuNamesSelectIndicator;
        public static string EditIndicator = Resources.Zalrilia_Resource.ContextMenuNamesEditIndicator;
        public static string ClearMainIndicator = Resources.Zalrilia_Resource.ContextMenuNamesClearMainIndicator;
        public static string GoodsNews = Resources.Zalrilia_Resource.ContextMenuNamesGoodsNews;
        /// <summary>
        /// Like LoadMoreData, this is read from a MenuNames-prefixed key, even though MenuNames
        /// declares no field for it.
        /// </summary>
        public static string DeleteIndicator = Resources.Zalrilia_Resource.MenuNamesDeleteIndicator;
        public static string DataExport = Resources.Zalrilia_Resource.ContextMenuNamesDataExport;
        public static string ShowHandicap = Resources.Zalrilia_Resource.ContextMenuNamesShowHandicap;

        /// <summary>
        /// The order actions below form their own group, and each still resolves to its own
        /// ContextMenuNames key.
        /// </summary>
        public static string MarketOpen = Resources.Zalrilia_Resource.ContextMenuNamesMarketOpen;
        public static string LimitOpen = Resources.Zalrilia_Resource.ContextMenuNamesLimitOpen;
        public static string MarketClose = Resources.Zalrilia_Resource.ContextMenuNamesMarketClose;
        public static string LimitClose = Resources.Zalrilia_Resource.ContextMenuNamesLimitClose;
        public static string CancelOrder = Resources.Zalrilia_Resource.ContextMenuNamesCancelOrder;
        
    }
}
