/*
 * Limits what a user can type into the DecimalUpDown fields of a user control for placing a bid
 * market order by cancelling key presses once the text grows too long.
 */
using Xceed.Wpf.Toolkit;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Zalrilia.ClientTerminal.Trade.Views
{
    /// <summary>
    /// BidMarketOrder.xaml 的交互逻辑
    /// </summary>
    public partial class BidMarketOrder : UserControl
    {
        public BidMarketOrder()
        {
            InitializeComponent();

        }


        private void DecimalUpDown_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            var Then = sender as DecimalUpDown;
            // The check runs before the key takes effect, so 26 characters still let one more key
            // through and the field can reach 27; from 27 characters on, every key press is
            // cancelled.
            if (Then.Text.Length > 26)//Text 规定长度
            {
                e.Handled = true; // cancel the key event.
            }
        }
    }
}
