/*
 * Forms the base for the bottom-right notice windows. SetWindow places the window at the
 * bottom-right of the screen work area. Closing is cancelled and the window is hidden and made
 * transparent instead. Shows restores opacity and state and activates it again.
 */
using System.ComponentModel;
using System.Windows;
using Zalrilia.ClientTerminal.Infrastructure.Windows;

namespace Zalrilia.ClientTerminal.Account.Views
{
    /// <summary>
    /// 公告、消息、风控提示窗口：窗口只建一次并缓存（Application.Properties），关闭时只隐藏（Opacity 0），
    /// 再次提示时用 Shows 显示。
    /// </summary>
    public class NoticeWindow : TradeAccountWindow
    {
        /// <summary>
        /// 再次显示已隐藏的窗口
        /// </summary>
        public void Shows()
        {
            Opacity = 1;
            WindowState = WindowState.Normal;
            Show();
            Activate();
        }

        /// <summary>
        /// 放在屏幕工作区右下角
        /// </summary>
        public void SetWindow()
        {
            // Width and Height must be set to numbers before this call; WPF leaves them NaN when
            // sized automatically.
            Left = SystemParameters.WorkArea.Right - Width;
            Top = SystemParameters.WorkArea.Bottom - Height;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancelling keeps the window alive so Shows can reuse it. base.OnClosing still runs
            // with Cancel already set.
            e.Cancel = true;
            Opacity = 0;
            Hide();
            base.OnClosing(e);
        }
    }
}
