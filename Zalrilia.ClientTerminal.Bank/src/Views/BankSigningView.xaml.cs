/*
 * Code-behind for the bank signing window. It builds the view model with a reference to the window
 * and limits the two account text boxes to digit keys. It also blocks Ctrl+V in text boxes wired
 * to the preview handler, and copies both password boxes into the view model's CurrentSigningBank
 * whenever either one changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zalrilia.ClientTerminal.Bank.Views;
using Zalrilia.ClientTerminal.Bank.ViewModels;
using Zalrilia.ClientTerminal.Infrastructure;
using Zalrilia.ClientTerminal.Data.Model.Bank;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.WPF.Controls.Windows;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.Infrastructure.Windows;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;

namespace Zalrilia.ClientTerminal.Bank.Views
{
    /// <summary>
    /// BankSigningView.xaml 的交互逻辑
    /// 银行签约页面
    /// </summary>
    public partial class BankSigningView : TradeAccountWindow
    {
       

        public BankSigningView()
        {
            InitializeComponent();

            //初始化VIEWMODEL
            DataContext = new BankSigningViewModel(this);
        }
        private void BankAccountTextBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Top-row keys D0–D9 and numpad keys NumPad0–NumPad9 are let through. Any other key is
            // marked handled.
            if ((e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || (e.Key >= Key.D0 && e.Key <= Key.D9))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void BankAccountConfirmTextBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || (e.Key >= Key.D0 && e.Key <= Key.D9))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 屏蔽粘贴
        /// </summary>
        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The test masks the modifier flags, so Ctrl+V is caught even when Shift or Alt is
            // also held.
            if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && e.Key == Key.V)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The bank password and the draw code reach the bank being signed here, since a
        /// PasswordBox cannot be bound.
        /// </summary>
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // The cast assumes DataContext is still the BankSigningViewModel set in the
            // constructor.
            var vm = (BankSigningViewModel)DataContext;
            // Both passwords are copied on every change to either box, so the view model always
            // holds the current text of each.
            vm.CurrentSigningBank.BankPassword = BankPassword.Password;
            vm.CurrentSigningBank.DrawIdentifyCode = DrawIdentifyCode.Password;
        }
    }
}
