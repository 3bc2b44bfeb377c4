/*
 * A risk-warning window: confirming opens the delivery application as a modal child, and this
 * window closes with the child's outcome, while cancelling closes it with false.
 */
using System.Windows;
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.NewDelivery.Views
{
    /// <summary>
    /// 交收申请风险提示：同意后打开交收申请，申请成功时本窗口返回 true
    /// </summary>
    public partial class DeliveryApplyWarning : WindowBase
    {
        public DeliveryApplyWarning()
        {
            InitializeComponent();
        }

        private void Btn_OK_OnClick(object sender, RoutedEventArgs e)
        {
            var applyView = new DeliveryApllyView
            {
                Owner = this,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            // ShowDialog returns bool?, so a null or false result from the application window both
            // close this window with false.
            DialogResult = applyView.ShowDialog() == true;
        }

        private void Btn_Cancel_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
