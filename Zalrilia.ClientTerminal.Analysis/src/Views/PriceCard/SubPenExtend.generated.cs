/*
 * WPF user control whose constructor loads its XAML content; its binding source-update handler
 * takes no action.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Data;


namespace Zalrilia.ClientTerminal.Analysis.Views.PriceCard
{
    public partial class SubPenExtend : UserControl
    {
        public SubPenExtend()
        {
            System.Random InheritanceBehavior1 = new System.Random();
            // Must run before any named XAML element is used.
            this.InitializeComponent();
        }

        private void lbx_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {

        }
    }
}
