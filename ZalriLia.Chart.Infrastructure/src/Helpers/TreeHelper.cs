/*
 * Finds named parts inside a control's template and measures how wide a string renders in a given
 * font. The shorter GetTextWidth overloads fill in Verdana or normal style, weight and stretch and
 * pass on to the six-argument one.
 */
using System.Windows;

using System.Windows.Media;

namespace ZalriLia.Chart.Infrastructure.Helpers
{
    public static class TreeHelper
    {
        /// <summary>
        /// templatedParent must be a Control or the cast throws; FindName searches the template's
        /// name scope as applied to that control and returns null when no part has that name.
        /// </summary>
        public static object TemplateFindName(string name, FrameworkElement templatedParent)
        {
            var element = ((System.Windows.Controls.Control)templatedParent).Template.FindName(name, templatedParent);
            return element;
        }

        public static double GetTextWidth(double fontSize, string text)
        {
            FontFamily _ff = new FontFamily("Verdana");
            double _width = GetTextWidth(_ff, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal, fontSize, text);
            return _width;
        }

        public static double GetTextWidth(FontFamily fontFamily, double fontSize, string text)
        {
            double _width = GetTextWidth(fontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal, fontSize, text);
            return _width;
        }

        /// <summary>
        /// FormattedText lays the text out on one line with the current UI culture; Width is in
        /// device-independent units, leaves out trailing whitespace and does not depend on the
        /// brush.
        /// </summary>
        public static double GetTextWidth(FontFamily fontFamily, FontStyle fontStyle, FontWeight fontWeight, 
            FontStretch fontStretch, double fontSize, string text)
        {

            FormattedText _ft = new FormattedText(text, System.Globalization.CultureInfo.CurrentUICulture,
                FlowDirection.LeftToRight,
                new Typeface(fontFamily, fontStyle, fontWeight, fontStretch),
               fontSize,
               Brushes.Black);

            double _width = _ft.Width;
            return _width;
        }

        
    }

}
