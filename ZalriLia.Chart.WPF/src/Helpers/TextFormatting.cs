/*
 * Formats float values as display text. They are shown either with a fixed number of decimals or,
 * for large magnitudes, scaled down and given a localized unit suffix. Export cells and labels use
 * this through FormatNumber.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace ZalriLia.Chart.WPF.Helpers
{
    public class TextFormatting
    {
        public static string FormatNumber(float aVal, int significantDigits, bool allowAbbreviate)
        {
            string result;
            try
            {
                // NaN or infinity yields an empty string instead of a number.
                if (double.IsNaN(aVal) || double.IsInfinity(aVal))
                {
                    result = "";
                    return result;
                }
                // significantDigits is the number of decimals: 3 gives "F3", so 1.5 becomes
                // "1.500".
                string longFormat = "F" + significantDigits;

                if (allowAbbreviate)
                {
                    result = GetAbbreviatedValueWithUnit(aVal, longFormat);
                    return result;
                }
                result = Strings.Format(aVal, longFormat);
                return result;
            }
            catch
            {
                // If formatting throws, the value falls back to two decimals.
                result = Strings.Format(aVal, "F2");
            }
            return result;
        }
        public static string GetAbbreviatedValueWithUnit(double aVal, string longFormat)
        {
            string text = Strings.Format(aVal, "0.00");

            // A non-empty longFormat replaces the "0.00" text; if that format fails, the error is
            // cleared and the "0.00" text stays.
            if (Operators.CompareString(longFormat, "", false) != 0)
            {
                try
                {
                    text = Strings.Format(aVal, longFormat);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
            // Thresholds apply to the absolute value. Above 99,999,999 it is divided by 1e8, above
            // 9,999,999 by 1e7, and above 99,999 by 1e4. Example: 123,456 becomes "12.3" plus the
            // ten-thousand suffix, while values up to 99,999 keep the long format.
            double num = Math.Abs(aVal);
            if (num > 99999999d)
            {
                text = Strings.Format(aVal / 100000000.0, "0.0") + LanguageManager.FindResource("Currency_Unit_ThousandMillion");
            }
            else if (num > 9999999d)
            {
                text = Strings.Format(aVal / 10000000.0, "0.0") + LanguageManager.FindResource("Currency_Unit_TenMillion");
            }
            else
            {
                if (num > 99999d)
                {
                    text = Strings.Format(aVal / 10000.0, "0.0") + LanguageManager.FindResource("Currency_Unit_TenThousand");
                }
            }
            return text;
        }
    }
}
