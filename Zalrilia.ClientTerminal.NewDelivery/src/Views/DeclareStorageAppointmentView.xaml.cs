/*
 * Validates the storage quantity typed into a DoubleUpDown and shows the result through the txtMsg
 * message and the btnCommit button. The key-up, lost-focus and value-changed handlers all call
 * ValitionNull with a ceiling of 999999999. ValitionNull then calls either ErrorValidation, with a
 * code that picks a resource message, or YesValidation. Each event overwrites the message and
 * button state, so the last event to fire decides whether committing is allowed.
 */
using Zalrilia.ClientTerminal.NewDelivery.ViewModels;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.WPF.Controls.Windows;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Xceed.Wpf.Toolkit;

namespace Zalrilia.ClientTerminal.NewDelivery.Views
{
    /// <summary>
    /// DeclareStorageAppointmentView.xaml 的交互逻辑
    /// </summary>
    public partial class DeclareStorageAppointmentView
    {
        public DeclareStorageAppointmentView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks stop at the first failure: blank text gives code 2, unparsable text gives 0, a
        /// value above maxDecimal gives 1, and a value with more than two decimals or a sign gives
        /// 3. For example, "12.345" parses and is under the ceiling but fails the format check, so
        /// it gives code 3.
        /// </summary>
        private void ValitionNull(DoubleUpDown dropdown, decimal maxDecimal)
        {
            if (string.IsNullOrWhiteSpace(dropdown.Text))
            {
                ErrorValidation(2);
            }
            else
            {
                decimal quantity = 0;
                if (decimal.TryParse(dropdown.Text, out quantity))
                {
                    if (CheckDecimalLenth(quantity, maxDecimal))
                    {
                        if (CheckIsDoubleFlag(quantity))
                        {
                            YesValidation();
                        }
                        else
                        {

                            ErrorValidation(3);
                        }

                    }
                    else
                    {
                       
                        ErrorValidation(1);
                    }
                }
                else
                {
                    ErrorValidation(0);
                }
            }
        }

        private void dropdownnumber_KeyUp(object sender, KeyEventArgs e)
        {
            DoubleUpDown dropdownnumber = sender as DoubleUpDown;
            ValitionNull(dropdownnumber, 999999999);
        }

        private bool CheckDecimalLenth(decimal inputData, decimal MaxData)
        {

            // Only values strictly greater than the ceiling fail, so 999999999 itself passes.
            if (inputData > MaxData)
            {
                return false;
            }
            return true;
        }

        private bool CheckIsDoubleFlag(decimal d1)
        {
            // Accepts an integer part that is empty, a single zero, or has no leading zero, then
            // optionally a dot and at most two digits. Decimal keeps the scale it was parsed with,
            // so "1.000" is tested as "1.000" and fails.
            Regex reg1 = new Regex(@"^(0?|[1-9]\d*)(\.\d{0,2})?$");
            if (!reg1.IsMatch(d1.ToString()))
            {

                return false;
            }
            return true;
        }

        private void ErrorValidation(int errortype)
        {

            txtMsg.Visibility = Visibility.Visible;
            // A code outside 0–3 still shows the message with its previous text and disables
            // commit.
            switch (errortype)
            {
                case 0:
                    txtMsg.Text = Zalrilia_Resource.Delivery_EnterStorageNumber;
                    break;
                case 1:
                    txtMsg.Text = Zalrilia_Resource.Delivery_EnterStorageNumberMoreThanMax;
                    break;
                case 2:
                    txtMsg.Text = Zalrilia_Resource.Delivery_EnterStorageNumberIsEmpty;
                    break;
                case 3:
                    txtMsg.Text = Zalrilia_Resource.Delivery_EnterStorageNotDouble;
                    break;
            }
            btnCommit.IsEnabled = false;
        }

        private void YesValidation()
        {
            // Hidden, unlike Collapsed, keeps the message's layout space reserved.
            txtMsg.Visibility = Visibility.Hidden;
            txtMsg.Text = "";
            btnCommit.IsEnabled = true;
        }

        private void dropdownnumber_LostFocus(object sender, RoutedEventArgs e)
        {
            DoubleUpDown dropdownnumber = sender as DoubleUpDown;
            ValitionNull(dropdownnumber, 999999999);
        }

        private void dropdownnumber_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            DoubleUpDown dropdownnumber = sender as DoubleUpDown;
            // ValueChanged can fire while InitializeComponent is still loading the XAML, before
            // the named txtMsg and btnCommit fields are assigned, so validation is skipped until
            // both exist.
            if (txtMsg != null && btnCommit != null)
            {
                ValitionNull(dropdownnumber, 999999999); 
            }
        }
    }
}
