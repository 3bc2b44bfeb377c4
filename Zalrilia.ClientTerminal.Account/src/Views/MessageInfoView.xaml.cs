/*
 * Detail window for announcements and messages; the opener sets its DataContext.
 */
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.Account.Views
{
    /// <summary>
    /// 公告、消息明细；DataContext（MessageInfoViewModel）由打开者设置
    /// </summary>
    public partial class MessageInfoView : WindowBase
    {
        public MessageInfoView()
        {
            InitializeComponent();
        }
    }
}
