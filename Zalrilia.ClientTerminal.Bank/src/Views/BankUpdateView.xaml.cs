/*
 * Code-behind for the bank update window that accepts only digit keys in both new-account text
 * boxes and blocks Ctrl+V in the text boxes wired to the preview handler.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Zalrilia.ClientTerminal.Bank.ViewModels;
using Zalrilia.ClientTerminal.Infrastructure.Windows;

namespace Zalrilia.ClientTerminal.Bank.Views
{
    /// <summary>
    /// BankUpdateView.xaml 的交互逻辑
    /// </summary>
    public partial class BankUpdateView : TradeAccountWindow
    {
        public BankUpdateView()
        {
            InitializeComponent();
        }

        private void NewBankAccountTextBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Only top-row and numpad digit keys leave Handled false, and every other key sets it
            // true; the test looks at the key alone, not at any modifiers held with it.
            if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            } 
        }

        private void NewBankAccountConfirmTextBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Applies the same digit-only rule as the first box, this time to the confirmation
            // box.
            if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            } 
        }

        /// <summary>
        /// 屏蔽 Ctrl +V。
        /// </summary>
        /// <date>2014-1-3</date>
	    private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
	    {
            // Keyboard.Modifiers is masked, so Ctrl+V is caught even when Shift or Alt is held as
            // well.
            if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && e.Key == Key.V)
            {
                e.Handled = true;
            }
	    }

    }
}
