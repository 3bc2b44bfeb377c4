/*
 * Converts between text and float or double with invariant-culture formats, so reading and writing
 * numbers does not depend on regional settings; instances hold no state.
 */
using System;
using System.Globalization;

namespace ZalriLia.Chart.Infrastructure.Helpers
{
    public class XMLHelp
    {
        public XMLHelp()
        {
        }

        /// <summary>
        /// Commas become dots first, so "2,25" parses as 2.25; null input throws on Replace and
        /// other non-numeric text throws FormatException.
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

        /// <summary>
        /// Output always uses a dot as decimal separator, so the parse methods here can read it
        /// back.
        /// </summary>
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
