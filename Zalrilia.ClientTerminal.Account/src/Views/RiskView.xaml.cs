/*
 * Single risk message notice. Its close button calls Close, which NoticeWindow turns into hiding.
 */
using System.Windows;

namespace Zalrilia.ClientTerminal.Account.Views
{
    /// <summary>
    /// 单条风控消息提示（右下角），DataContext 为 RiskViewModel
    /// </summary>
    public partial class RiskView : NoticeWindow
    {
        public RiskView()
        {
            InitializeComponent();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
