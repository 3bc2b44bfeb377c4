using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using Zalrilia.ClientTerminal.Bank.ViewModels;
using Zalrilia.ClientTerminal.Infrastructure.Windows;

namespace Zalrilia.ClientTerminal.Bank.Views
{
    /// <summary>
    /// Interaction logic for BankTerminationView.xaml
    /// </summary>
    public partial class BankTerminationView : TradeAccountWindow
    {
        /// <summary>
        /// All behaviour comes from the markup and the shared trade-account window base.
        /// </summary>
        public BankTerminationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The bank password and the draw code reach the selected bank here, since a PasswordBox
        /// cannot be bound.
        /// </summary>
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            var vm = (BankTerminationViewModel)DataContext;
            vm.CurrentSigningBank.BankPassword = BankPassword.Password;
            vm.CurrentSigningBank.DrawIdentifyCode = DrawIdentifyCode.Password;
        }
    }
}
