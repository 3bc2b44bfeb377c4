using System.Windows;
using Zalrilia.ClientTerminal.UI2014.ViewModels;
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.UI2014.Views
{
    /// <summary>
    /// 锁屏后输入交易密码解锁
    /// </summary>
    public partial class InputTradePassWordView : WindowBase
    {
        public InputTradePassWordView()
        {
            InitializeComponent();
            DataContext = new InputTradePassWordViewModel();
        }

        // A PasswordBox cannot be bound, so the typed password is handed to the view model here.
        private void TradePassWord_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((InputTradePassWordViewModel)DataContext).TradePassWord = TradePassWord.Password;
        }

        private void Reset_Click(object sender, RoutedEventArgs e)
        {
            ((InputTradePassWordViewModel)DataContext).ResetCommand.Execute(this);
            TradePassWord.Clear();
        }
    }
}
