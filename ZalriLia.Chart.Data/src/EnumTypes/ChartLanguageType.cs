/*
 * Chart display languages, with explicit values 0, 1 and 2.
 */
namespace ZalriLia.Chart.Data.EnumTypes
{
    public enum ChartLanguageType
    {
        /// <summary>简体中文</summary>
        SimplifiedChinese = 0,
        /// <summary>繁体中文</summary>
        TraditionalChinese = 1,
        /// <summary>英文</summary>
        English = 2,
    }
}
