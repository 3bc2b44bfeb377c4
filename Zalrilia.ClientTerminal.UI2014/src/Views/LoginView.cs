/*
 * Hosts the login form as a plain window centered on screen, with a LoginViewModel as its data
 * context. The main panel starts disabled, a left-button press drags the window, and the close
 * button closes it. Password text is pushed to the view model on each change.
 */
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.UI2014.Utilities;
using Zalrilia.ClientTerminal.UI2014.ViewModels;
using Zalrilia.PC.Common.Extensions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Zalrilia.ClientTerminal.UI2014.Views
{
	/// <summary>
	/// LoginView.xaml 的交互逻辑
	/// </summary>
	public partial class LoginView : Window
	{
		public LoginView()
		{
			this.InitializeComponent();
			this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            // The panel is disabled here, and nothing in this class enables it again.
            this.MainPanel.IsEnabled = false;

			this.DataContext = new LoginViewModel();
		}

        private void drag_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (TradePassword.IsKeyboardFocused)
            {
                btnKey.Focus();
                TradePassword.Focus();
            }
			// DragMove works only while the left mouse button is pressed, so it has to run from a
			// left-button-down handler like this one.
			this.DragMove();
        }

        private void CloseButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        // A PasswordBox cannot be bound, so the typed password is handed to the view model here.
        private void TradePassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((LoginViewModel)this.DataContext).TradePassword = TradePassword.Password;
        }
	}

}
