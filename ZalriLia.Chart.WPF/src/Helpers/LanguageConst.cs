/*
 * A table of string keys for localized UI text, grouped by feature: drawing tools, indicator
 * labels, quote board fields, the colour picker, currency units, time spans, a tooltip, the
 * calculation menu and export. Callers pass these keys to LanguageManager.FindResource, as
 * GarriToolorPicker does. ResourceStart gives the pack-URI folder of the Languages resources
 * inside this assembly. Apart from ResourceStart, every value spells out its constant's own name,
 * so a key in a language resource must match that name exactly.
 */
namespace ZalriLia.Chart.WPF.Helpers
{
    public class LanguageConst
    {
        /// <summary>
        /// The WPF pack-URI form /AssemblyName;component/path refers to resources compiled into
        /// that assembly. The trailing slash lets a file name be appended directly.
        /// </summary>
        public const string ResourceStart = "/ZalriLia.Chart.WPF;component/Languages/";
        #region WPF
        //画图工具
        public const string DrawingTool_MenuItem_Edit = "DrawingTool_MenuItem_Edit";
        /// <summary>
        /// Being const, these values are copied into each using assembly at compile time, so
        /// changing one requires rebuilding those callers as well as this library.
        /// </summary>
        public const string DrawingTool_MenuItem_CreateParallelLine = "DrawingTool_MenuItem_CreateParallelLine";
        public const string DrawingTool_MenuItem_Remove = "DrawingTool_MenuItem_Remove";

        /// <summary>
        /// Cross, Plain, Pan and Erase each have a title key here and a matching ToolTip key after
        /// them.
        /// </summary>
        public const string DrawingTool_Title_Cross = "DrawingTool_Title_Cross";
        public const string DrawingTool_Title_Plain = "DrawingTool_Title_Plain";
        public const string DrawingTool_Title_Pan = "DrawingTool_Title_Pan";
        public const string DrawingTool_Title_Erase = "DrawingTool_Title_Erase";
        public const string DrawingTool_Title_CrossToolTip = "DrawingTool_Title_CrossToolTip";
        public const string DrawingTool_Title_PlainToolTip = "DrawingTool_Title_PlainToolTip";
        public const string DrawingTool_Title_PanToolTip = "DrawingTool_Title_PanToolTip";
        public const string DrawingTool_Title_EraseToolTip = "DrawingTool_Title_EraseToolTip";
        /// <summary>
        /// Abbreviation keys: six in this block and nine more in the next, all sharing the
        /// DrawingTool_Abbreviation_ prefix.
        /// </summary>
        public const string DrawingTool_Abbreviation_FibTimeZones = "DrawingTool_Abbreviation_FibTimeZones";
        public const string DrawingTool_Abbreviation_HorizontalLine = "DrawingTool_Abbreviation_HorizontalLine";
        public const string DrawingTool_Abbreviation_Rectangle = "DrawingTool_Abbreviation_Rectangle";
        public const string DrawingTool_Abbreviation_TrendLine = "DrawingTool_Abbreviation_TrendLine";
        public const string DrawingTool_Abbreviation_TrendLineExtend = "DrawingTool_Abbreviation_TrendLineExtend";
        public const string DrawingTool_Abbreviation_VerticalLine = "DrawingTool_Abbreviation_VerticalLine";

        public const string DrawingTool_Abbreviation_FibonacciFan = "DrawingTool_Abbreviation_FibonacciFan";
        public const string DrawingTool_Abbreviation_FibonacciRetracement = "DrawingTool_Abbreviation_FibonacciRetracement";
        public const string DrawingTool_Abbreviation_ErrorChannel = "DrawingTool_Abbreviation_ErrorChannel";
        public const string DrawingTool_Abbreviation_GannFan = "DrawingTool_Abbreviation_GannFan";
        public const string DrawingTool_Abbreviation_GannBox = "DrawingTool_Abbreviation_GannBox";
        public const string DrawingTool_Abbreviation_QuadrantLines = "DrawingTool_Abbreviation_QuadrantLines";
        public const string DrawingTool_Abbreviation_SpeedLine = "DrawingTool_Abbreviation_SpeedLine";
        public const string DrawingTool_Abbreviation_TironeLevels = "DrawingTool_Abbreviation_TironeLevels";
        public const string DrawingTool_Abbreviation_Ellipse = "DrawingTool_Abbreviation_Ellipse";
        /// <summary>
        /// Keys for the edit form; the names cover colour, percent, font size, value, extension
        /// colour, both extend directions, angle, fill, default text and the confirm button.
        /// </summary>
        public const string DrawingTool_Edit_Color = "DrawingTool_Edit_Color";
        public const string DrawingTool_Edit_SaveByPercent = "DrawingTool_Edit_SaveByPercent";
        public const string DrawingTool_Edit_FontSize = "DrawingTool_Edit_FontSize";
        public const string DrawingTool_Edit_Value = "DrawingTool_Edit_Value";
        public const string DrawingTool_Edit_ExtensionColor = "DrawingTool_Edit_ExtensionColor";
        public const string DrawingTool_Edit_ExtendLeft = "DrawingTool_Edit_ExtendLeft";
        public const string DrawingTool_Edit_ExtendRight = "DrawingTool_Edit_ExtendRight";
        public const string DrawingTool_Edit_Angle = "DrawingTool_Edit_Angle";
        public const string DrawingTool_Edit_Fill = "DrawingTool_Edit_Fill";
        public const string DrawingTool_Edit_DefaultText = "DrawingTool_Edit_DefaultText";
        public const string DrawingTool_Edit_OK = "DrawingTool_Edit_OK";


        /// <summary>
        /// Description keys exist only for Arrow, FibTimeZones, HorizontalLine, Rectangle, Text,
        /// TrendLine and VerticalLine; any other tool has no description key here.
        /// </summary>
        public const string DrawingTool_Edit_Description_Arrow = "DrawingTool_Edit_Description_Arrow";
        public const string DrawingTool_Edit_Description_FibTimeZones = "DrawingTool_Edit_Description_FibTimeZones";
        public const string DrawingTool_Edit_Description_HorizontalLine = "DrawingTool_Edit_Description_HorizontalLine";
        public const string DrawingTool_Edit_Description_Rectangle = "DrawingTool_Edit_Description_Rectangle";
        public const string DrawingTool_Edit_Description_Text = "DrawingTool_Edit_Description_Text";
        public const string DrawingTool_Edit_Description_TrendLine = "DrawingTool_Edit_Description_TrendLine";
        public const string DrawingTool_Edit_Description_VerticalLine = "DrawingTool_Edit_Description_VerticalLine";

        //指标名称
        public const string Indicator_Label_PriceHistory = "Indicator_Label_PriceHistory";
        /// <summary>
        /// Only two indicator label keys exist: price history and volume.
        /// </summary>
        public const string Indicator_Label_Volume = "Indicator_Label_Volume";

        //行情版
        public const string Indicator_QuoteBoard_Open = "Indicator_QuoteBoard_Open";
        /// <summary>
        /// The quote board keys start with Open, High, Low and Close, followed by Increase, Volume,
        /// AmountChanges, Turnover and HoldVolume.
        /// </summary>
        public const string Indicator_QuoteBoard_High = "Indicator_QuoteBoard_High";
        public const string Indicator_QuoteBoard_Low = "Indicator_QuoteBoard_Low";
        public const string Indicator_QuoteBoard_Close = "Indicator_QuoteBoard_Close";
        public const string Indicator_QuoteBoard_Increase = "Indicator_QuoteBoard_Increase";
        public const string Indicator_QuoteBoard_Volume = "Indicator_QuoteBoard_Volume";
        public const string Indicator_QuoteBoard_AmountChanges = "Indicator_QuoteBoard_AmountChanges";
        public const string Indicator_QuoteBoard_Turnover = "Indicator_QuoteBoard_Turnover";
        public const string Indicator_QuoteBoard_HoldVolume = "Indicator_QuoteBoard_HoldVolume";

        /// <summary>
        /// This key sits outside the DrawingTool blocks even though it shares their prefix.
        /// </summary>
        public const string DrawingTool_Expander_Title = "DrawingTool_Expander_Title";

        /// <summary>
        /// Keys used by GarriToolorPicker for its section headers and the mode-switch button.
        /// </summary>
        public const string ColorPicker_AvailableColorsHeader = "ColorPicker_AvailableColorsHeader";
        public const string ColorPicker_RecentColorsHeader = "ColorPicker_RecentColorsHeader";
        public const string ColorPicker_StandardColorsHeader = "ColorPicker_StandardColorsHeader";
        /// <summary>
        /// GarriToolorPicker shows AdvancedText while the picker is in ColorPalette mode and
        /// StandardedText otherwise.
        /// </summary>
        public const string ColorPicker_AdvancedText = "ColorPicker_AdvancedText";
        public const string ColorPicker_StandardedText = "ColorPicker_StandardedText";

        /// <summary>
        /// Three unit keys for currency amounts, named for ten thousand, ten million and thousand
        /// million.
        /// </summary>
        public const string Currency_Unit_TenThousand = "Currency_Unit_TenThousand";
        public const string Currency_Unit_TenMillion = "Currency_Unit_TenMillion";
        public const string Currency_Unit_ThousandMillion = "Currency_Unit_ThousandMillion";

        /// <summary>
        /// Time-span keys: the first two name line kinds, and the rest name periods from one minute
        /// to one year.
        /// </summary>
        public const string TimeSpanControl_InstantLine = "TimeSpanControl_InstantLine";
        public const string TimeSpanControl_TimeSharingLine = "TimeSpanControl_TimeSharingLine";
        public const string TimeSpanControl_OneMinute = "TimeSpanControl_OneMinute";
        public const string TimeSpanControl_ThreeMinute = "TimeSpanControl_ThreeMinute";
        public const string TimeSpanControl_FiveMinute = "TimeSpanControl_FiveMinute";
        public const string TimeSpanControl_TenMinute = "TimeSpanControl_TenMinute";
        public const string TimeSpanControl_FifteenMinute = "TimeSpanControl_FifteenMinute";
        public const string TimeSpanControl_ThirtyMinute = "TimeSpanControl_ThirtyMinute";
        public const string TimeSpanControl_SixtyMinute = "TimeSpanControl_SixtyMinute";
        public const string TimeSpanControl_NinetyMinute = "TimeSpanControl_NinetyMinute";
        /// <summary>
        /// From here, minute spans use the Minute&lt;number&gt; pattern instead of spelled-out
        /// words. SixtyMinute and OneHour are separate keys even though they name the same length.
        /// </summary>
        public const string TimeSpanControl_Minute120 = "TimeSpanControl_Minute120";
        public const string TimeSpanControl_Minute180 = "TimeSpanControl_Minute180";
        public const string TimeSpanControl_Minute240 = "TimeSpanControl_Minute240";
        public const string TimeSpanControl_OneHour = "TimeSpanControl_OneHour";
        public const string TimeSpanControl_OneDay = "TimeSpanControl_OneDay";
        public const string TimeSpanControl_OneWeek = "TimeSpanControl_OneWeek";
        public const string TimeSpanControl_OneMonth = "TimeSpanControl_OneMonth";
        public const string TimeSpanControl_OneQuarter = "TimeSpanControl_OneQuarter";
        public const string TimeSpanControl_OneYear = "TimeSpanControl_OneYear";

        public const string ToolTip_DownloadMore = "ToolTip_DownloadMore";

        public const string CalculationMenu_Edit = "CalculationMenu_Edit";
        public const string CalculationMenu_Add = "CalculationMenu_Add";

        //导出
        public const string WorkSheetName = "WorkSheetName";
        /// <summary>
        /// Export keys, with WorkSheetName above, have no common prefix, unlike the other groups.
        /// They cover the sheet name, the caption, the three outcomes, the date and a waiting
        /// message.
        /// </summary>
        public const string ExportCaption = "ExportCaption";
        public const string ExportSuccess = "ExportSuccess";
        public const string ExportFailed = "ExportFailed";
        public const string ExportCancelled = "ExportCancelled";
        public const string ExportDate = "ExportDate";
        public const string ExportWaiting = "ExportWaiting";
        #endregion

    }
}
