using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.BLL.Utilities
{
    /// <summary>
    /// Localized toolbar and menu captions, read from the resource file once when the type is first
    /// used. The fields are public and not readonly, so any caller can overwrite a caption for the
    /// whole process, and later readers will see the new text.
    /// </summary>
    public class ToolbarNames
    {
        /// <summary>
        /// No instance state; the constructor only allows the type to be created, for example from
        /// XAML. All captions are static.
        /// </summary>
        public ToolbarNames() { }

        /// <summary>
        /// 创建菜单名称
        /// </summary>
        public static string Create = Zalrilia_Resource.ToolbarNamesCreate;

        /// <summary>
        /// 自定义菜单名称
        /// </summary>
        public static string CustomToolbar = Zalrilia_Resource.ToolbarNamesCustomToolbar;

        /// <summary>
        /// 周期
        /// </summary>
        public static string Cycle = Zalrilia_Resource.ToolbarNamesCycle;
        /// <summary>
        /// 周期->自定义
        /// </summary>
        public static string CycleCustom = Zalrilia_Resource.ToolbarNamesCycleCustom;
        /// <summary>
        /// 周期->日K
        /// </summary>
        public static string CycleDay = Zalrilia_Resource.ToolbarNamesCycleDay;
        /// <summary>
        /// 周期->1分钟
        /// </summary>
        public static string CycleMinute1 = Zalrilia_Resource.ToolbarNamesCycleMinute1;
        /// <summary>
        /// 周期->10分钟
        /// </summary>
        public static string CycleMinute10 = Zalrilia_Resource.ToolbarNamesCycleMinute10;
        /// <summary>
        /// 周期->120分钟
        /// </summary>
        public static string CycleMinute120 = Zalrilia_Resource.ToolbarNamesCycleMinute120;
        /// <summary>
        /// 周期->15分钟
        /// </summary>
        public static string CycleMinute15 = Zalrilia_Resource.ToolbarNamesCycleMinute15;
        /// <summary>
        /// 周期->180分钟
        /// </summary>
        public static string CycleMinute180 = Zalrilia_Resource.ToolbarNamesCycleMinute180;
        /// <summary>
        /// 周期->240分钟
        /// </summary>
        public static string CycleMinute240 = Zalrilia_Resource.ToolbarNamesCycleMinute240;
        /// <summary>
        /// 周期->3分钟
        /// </summary>
        public static string CycleMinute3 = Zalrilia_Resource.ToolbarNamesCycleMinute3;
        /// <summary>
        /// 周期->30分钟
        /// </summary>
        public static string CycleMinute30 = Zalrilia_Resource.ToolbarNamesCycleMinute30;
        /// <summary>
        /// 周期->5分钟
        /// </summary>
        public static string CycleMinute5 = Zalrilia_Resource.ToolbarNamesCycleMinute5;
        /// <summary>
        /// 周期->60分钟
        /// </summary>
        public static string CycleMinute60 = Zalrilia_Resource.ToolbarNamesCycleMinute60;
        /// <summary>
        /// 周期->90分钟
        /// </summary>
        public static string CycleMinute90 = Zalrilia_Resource.ToolbarNamesCycleMinute90;
        /// <summary>
        /// 周期->小时
        /// </summary>
        public static string CycleHour = Zalrilia_Resource.ToolbarNamesCycleHour;
        /// <summary>
        /// 周期->小时4
        /// </summary>
        public static string CycleHour4 = Zalrilia_Resource.ToolbarNamesCycleHour4;
        /// <summary>
        /// 周期->月
        /// </summary>
        public static string CycleMonth = Zalrilia_Resource.ToolbarNamesCycleMonth;
        /// <summary>
        /// 周期->季度
        /// </summary>
        public static string CycleQuarter = Zalrilia_Resource.ToolbarNamesCycleQuarter;
        /// <summary>
        /// 周期->周
        /// </summary>
        public static string CycleWeek = Zalrilia_Resource.ToolbarNamesCycleWeek;
        /// <summary>
        /// 周期->年
        /// </summary>
        public static string CycleYear = Zalrilia_Resource.ToolbarNamesCycleYear;

        /// <summary>
        /// 入金
        /// </summary>
        public static string Deposit = Zalrilia_Resource.ToolbarNamesDeposit;
        /// <summary>
        /// F10
        /// </summary>
        public static string F10 = Zalrilia_Resource.ToolbarNamesF10;
        /// <summary>
        /// 委托单
        /// </summary>
        public static string Order = Zalrilia_Resource.ToolbarNamesOrder;
        /// <summary>
        /// 保存
        /// </summary>
        public static string Save = Zalrilia_Resource.ToolbarNamesSave;
        /// <summary>
        /// 出金
        /// </summary>
        public static string Widthdraw = Zalrilia_Resource.ToolbarNamesWidthdraw;
        /// <summary>
        /// 放大
        /// </summary>
        public static string ZoomIn = Zalrilia_Resource.ToolbarNamesZoomIn;
        /// <summary>
        /// 缩小
        /// </summary>
        public static string ZoomOut = Zalrilia_Resource.ToolbarNamesZoomOut;

    }
}
