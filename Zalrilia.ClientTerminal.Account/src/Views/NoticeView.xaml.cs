/*
 * Bottom-right announcement notice. Its close button calls Close, which NoticeWindow turns into
 * hiding.
 */
using System.Windows;

namespace Zalrilia.ClientTerminal.Account.Views
{
    /// <summary>
    /// 单条公告提示（右下角），DataContext 为 NoticeViewModel
    /// </summary>
    public partial class NoticeView : NoticeWindow
    {
        public NoticeView()
        {
            InitializeComponent();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
