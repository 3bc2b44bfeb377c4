/*
 * Holds user-visible text for quote views, market group labels, prompts and the no-account title
 * as public static strings, each copied from a property of the generated resource class.
 */
namespace Zalrilia.ClientTerminal.BLL.Utilities
{
    /// <summary>
    /// Every field is assigned once, in declaration order, when the class is first used. The fields
    /// are not readonly, so code that assigns one changes the text for every later reader of that
    /// field.
    /// </summary>
    public class CommonStrings
    {
        public static string QuoteAnalysis = Resources.Zalrilia_Resource.CommonStringsQuoteAnalysis;
        public static string QuoteList = Resources.Zalrilia_Resource.CommonStringsQuoteList;
        public static string PreciousMetal = Resources.Zalrilia_Resource.CommonStringsPreciousMetal;
        public static string Forex = Resources.Zalrilia_Resource.CommonStringsForex;
        public static string CFFEX = Resources.Zalrilia_Resource.CommonStringsCFFEX;
        public static string DCE = Resources.Zalrilia_Resource.CommonStringsDCE;
        public static string CZCE = Resources.Zalrilia_Resource.CommonStringsCZCE;
        public static string SHFE = Resources.Zalrilia_Resource.CommonStringsSHFE;
        public static string SZCE = Resources.Zalrilia_Resource.CommonStringsSZCE;
        public static string SHCE = Resources.Zalrilia_Resource.CommonStringsSHCE;
        public static string RealTimeNews = Resources.Zalrilia_Resource.CommonStringsRealTimeNews;
        public static string SelectGoodsPrompt = Resources.Zalrilia_Resource.CommonStringsSelectGoodsPrompt;
        public static string InformationPrompt = Resources.Zalrilia_Resource.CommonStringsInformationPrompt;
        public static string NoAccountTitle = Resources.Zalrilia_Resource.CommonStringsNoAccountTitle;
    }
}
