/*
 * Builds an amount-entry window whose view model is created from the given apply type. It keeps
 * the amount text box a parsable decimal with at most two fractional digits, and resets the box to
 * a selected "0" when it is emptied. It also copies the three password boxes into the view model
 * as they change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Zalrilia.ClientTerminal.Bank.ViewModels;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Infrastructure.Windows;

namespace Zalrilia.ClientTerminal.Bank.Views
{
    public partial class AmountManagerView : TradeAccountWindow
    {
        public AmountManagerView(FundsApplyType applyType)
        {
            InitializeComponent();
            DataContext = new AmountManagerViewModel(applyType); 
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                TextChange[] textChange = new TextChange[e.Changes.Count];
                e.Changes.CopyTo(textChange, 0);

                // Only the first change is inspected; its offset and added length locate the
                // inserted text, so that exactly that insertion can be removed again.
                int offset = textChange[0].Offset;
                decimal i = 0M;

                if (textChange[0].AddedLength > 0)
                {
                    if (!decimal.TryParse(tb.Text, out i))
                    {
                        // Setting Text raises this handler again, but that change only removes
                        // characters, so the AddedLength check skips it.
                        tb.Text = tb.Text.Remove(offset, textChange[0].AddedLength);
                        tb.Select(offset, 0);
                    }

                    string[] arr = ((TextBox)sender).Text.Split('.');

                    if (arr != null && arr.Length == 2)
                    {
                        // For example, typing 5 after "12.34" gives the parts "12" and "345";
                        // three fractional digits exceed two, so the 5 is removed, leaving
                        // "12.34".
                        if (arr[1].Length > 2)
                        {
                            tb.Text = tb.Text.Remove(offset, textChange[0].AddedLength);
                            tb.Select(offset, 0);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            var tb = sender as TextBox;

            if (string.IsNullOrEmpty(tb.Text))
            {
                // An empty box becomes a selected "0", so the next keystroke replaces it instead
                // of appending to it.
                tb.Text = "0";
                tb.SelectAll();
            }
        }

        private void GetFocus(object sender, RoutedEventArgs e)
        {
            var tb = sender as TextBox;
            if (tb.Text == "0")
            {
                tb.SelectAll();
            } 
        }

        /// <summary>
        /// A PasswordBox cannot be bound, so each of the three boxes hands its text to the view
        /// model as it changes.
        /// </summary>
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            var vm = (AmountManagerViewModel)DataContext;
            vm.Password = PasswordBox.Password;
            vm.PhoneBankPassword = PhoneBankPasswordBox.Password;
            vm.DrawIdentifyCodePassWord = DrawIdentifyCodePasswordBox.Password;
        }
    }
}
