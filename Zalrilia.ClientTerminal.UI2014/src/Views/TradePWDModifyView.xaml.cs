using System.Windows;
using Zalrilia.ClientTerminal.UI2014.ViewModels;
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.UI2014.Views
{
    /// <summary>
    /// 修改交易密码
    /// </summary>
    public partial class TradePWDModifyView : WindowBase
    {
        public TradePWDModifyView()
        {
            InitializeComponent();
            DataContext = new TradePWDModifyViewModel();
        }

        // PasswordBox values cannot be bound; all three boxes are copied on any change.
        private void Password_Changed(object sender, RoutedEventArgs e)
        {
            var model = (TradePWDModifyViewModel)DataContext;
            model.OldPassword = OldPassword.Password;
            model.NewPassword = NewPassword.Password;
            model.ConfirmPassword = ConfirmPassword.Password;
        }
    }
}
