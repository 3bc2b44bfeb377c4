/*
 * Hosts an investment-contract control whose code-behind creates its own view model and passes the
 * transfer button's click to that view model's ApplyTranferCommand, with no parameter.
 */
using System.Windows.Controls;
using Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels;
using Zalrilia.ClientTerminal.Data.Enums;
using System.Windows;
using System.Windows.Markup;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.Views
{
    public partial class MyInvestmentContractView : UserControl
    {
        public MyInvestmentContractView()
        {
            this.InitializeComponent();
            // Each instance builds a new view model, and a locally set DataContext takes
            // precedence over any context inherited from the parent, so the markup's bindings
            // resolve against this view model.
            this.DataContext = new MyInvestmentContractViewModel();
        }

        private void ApplyTranferButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (DataContext != null)
            {
                var vm = DataContext as MyInvestmentContractViewModel;
                vm.ApplyTranferCommand.Execute(null);
            }
        }
    }
}
