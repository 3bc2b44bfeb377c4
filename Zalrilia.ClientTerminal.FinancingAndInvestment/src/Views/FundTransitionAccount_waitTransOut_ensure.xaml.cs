/*
 * Hosts a query screen for transfer-out contracts whose code-behind creates its own view model and
 * relays three button clicks (buy records, cancel order, search) to matching commands on it, each
 * with a null parameter. Each relay casts DataContext with "as", so a click does nothing when the
 * context is not this view model type. A key filter on the contract-number box lets through plain
 * digits from the top row or the numeric keypad, plus Tab, and swallows every other key, including
 * both decimal-point keys.
 */
using System;
using System.Windows.Controls;
using Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels;
using Zalrilia.ClientTerminal.Data.Enums;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.Views
{
    public partial class QueryTransferOutContractView : UserControl
    {
        public QueryTransferOutContractView()
        {
            this.InitializeComponent();
            this.DataContext = new QueryTransferOutContractViewModel();
        }

        private void BuyRecordButton_OnClick(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as QueryTransferOutContractViewModel;
            if (vm != null)
            {
                vm.BuyRecordsCommand.Execute(null);
            }
        }

        private void CancleContractOrderButton_OnClick(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as QueryTransferOutContractViewModel;
            if (vm != null)
            {
                vm.CancleContractOrderCommand.Execute(null);
            }
        }

        private void SearchButton_OnClick(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as QueryTransferOutContractViewModel;
            if (vm != null)
            {
                vm.QueryCommand.Execute(null);
            }
        }

        /// <summary>
        /// Handled set to true swallows the key so the TextBox never receives it, while false lets
        /// it through. Keypad digits and Tab pass here, and the keypad decimal is stopped so no
        /// point can be typed.
        /// </summary>
        private void ContractNo_OnKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            var tb = sender as TextBox;
            var text = tb.Text;
            /*1、D0-D9Key.D0,小键盘：Key=NumPad0 
            2、0-9：Key.NumPad0-Key.NumPad9 
            */
            if ((e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || (e.Key == Key.Decimal || e.Key.ToString() == "Tab"))
            {
                if (e.Key == Key.Decimal)
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
                return;
            }
            if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key == Key.OemPeriod))
            {
                // Modifiers is compared for exact equality with Shift, so only a top-row key
                // pressed with Shift alone falls through to the rejection below.
                if (e.KeyboardDevice.Modifiers != System.Windows.Input.ModifierKeys.Shift)
                {
                    // The top-row period is refused like the keypad decimal, leaving only digits.
                    if (e.Key == Key.OemPeriod)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                    return;
                }
            }
            // Every remaining key is swallowed, including Shift with a digit, letters and editing
            // keys such as Backspace.
            e.Handled = true;
            return;
        }
    }
}
