/*
 * Builds one row of the indicator hierarchy: it shows the text in the given colour, collapses the
 * tree connector when showTree is false, and sets the indent column to Indent units wide.
 */
using ZalriLia.Chart.WPF.Helpers;
using System.Windows.Media;
#pragma warning disable RCS1090
namespace ZalriLia.Chart.WPF.Controls.Indicator
{
    public partial class HierarchyItem
    {
        public HierarchyItem(string txt, Color aColor, bool showTree, double Indent)
        {
            InitializeComponent();
            txtInd.Text = txt;

            txtInd.Foreground = new SolidColorBrush(aColor); ;

            if (!showTree)
            {
                drawTree.Visibility = System.Windows.Visibility.Collapsed;
            }

            coldefIndent.Width = new System.Windows.GridLength(Indent);

        }

        
    }
}
