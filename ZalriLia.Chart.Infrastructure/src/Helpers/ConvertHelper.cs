/*
 * Converts between text and float or double with invariant-culture number formats, so results do
 * not depend on the machine's regional settings.
 */
using System;
using System.Globalization;

namespace ZalriLia.Chart.Infrastructure.Helpers
{
    public class ConvertHelper
    {
        /// <summary>
        /// Commas become dots before parsing, so "1,5" and "1.5" both give 1.5; a null txt throws
        /// on Replace, and text that still is not a number throws FormatException.
        /// </summary>
        public static float ParseSingle(string txt)
        {
            string _val = txt.Replace(",", ".");

            float _num = float.Parse(_val, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
            return _num;
        }

        public static double ParseDouble(string txt)
        {
            string _val = txt.Replace(",", ".");

            double _num = double.Parse(_val, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
            return _num;
        }

        public static string NumToString(float aNum)
        {
            string _val = aNum.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
            return _val;
        }

        public static string NumToString(double aNum)
        {
            string _val = aNum.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
            return _val;
        }

    }
}
