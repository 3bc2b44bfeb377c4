/*
 * Code-behind for a WPF control that builds its own MyFinancingProjectViewModel as data context
 * and forwards a button click to that view model's CheckContractCommand.
 */
using Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.Views
{
    public partial class MyFinancingProjectView : UserControl
    {
        public MyFinancingProjectView()
        {
            InitializeComponent();
            this.DataContext = new MyFinancingProjectViewModel();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            MyFinancingProjectViewModel rm = this.DataContext as MyFinancingProjectViewModel;
            // If DataContext has been replaced by another type, the as-cast yields null and the
            // click does nothing.
            if (rm != null)
            {
                // The command runs with a null parameter, and CanExecute is not checked here.
                rm.CheckContractCommand.Execute(null);
            }
        }
    }
}
