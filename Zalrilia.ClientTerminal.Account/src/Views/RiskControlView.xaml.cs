/*
 * Risk-control update notice. Its close button calls Close, which NoticeWindow turns into hiding.
 */
using System.Windows;

namespace Zalrilia.ClientTerminal.Account.Views
{
    /// <summary>
    /// 风控更新提示，DataContext 为服务端推来的 RiskControl
    /// </summary>
    public partial class RiskControlView : NoticeWindow
    {
        public RiskControlView()
        {
            InitializeComponent();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
