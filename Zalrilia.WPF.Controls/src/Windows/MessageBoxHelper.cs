using System.Windows;

namespace Zalrilia.WPF.Controls.Windows
{
    /// <summary>
    /// 消息框：提示、询问、成功
    /// </summary>
    public static class MessageBoxHelper
    {
        public static MessageBoxResult ShowInfo(string message, string caption, bool isLogin = false)
        {
            return Show(null, message, caption, isLogin, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public static MessageBoxResult ShowInfo(Window owner, string message, string caption, bool isLogin = false)
        {
            return Show(owner, message, caption, isLogin, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Asks with Yes and No buttons; the answer is MessageBoxResult.Yes or MessageBoxResult.No.
        /// </summary>
        public static MessageBoxResult ShowQuestion(string message, string caption, bool isLogin = false)
        {
            return Show(null, message, caption, isLogin, MessageBoxButton.YesNo, MessageBoxImage.Question);
        }

        public static MessageBoxResult ShowQuestion(Window owner, string message, string caption, bool isLogin = false)
        {
            return Show(owner, message, caption, isLogin, MessageBoxButton.YesNo, MessageBoxImage.Question);
        }

        public static MessageBoxResult ShowSuccess(string message, string caption, bool isLogin = false)
        {
            return Show(null, message, caption, isLogin, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Shows the box on the UI thread (callers also run on worker tasks). Without an owner the box
        /// belongs to the visible main window, except at login (isLogin), where there is no main
        /// window yet and the box stands alone.
        /// </summary>
        private static MessageBoxResult Show(Window owner, string message, string caption, bool isLogin,
                                             MessageBoxButton button, MessageBoxImage image)
        {
            var application = Application.Current;
            if (application != null && !application.Dispatcher.CheckAccess())
            {
                return application.Dispatcher.Invoke(() => Show(owner, message, caption, isLogin, button, image));
            }

            if (owner == null && !isLogin && application != null && application.MainWindow != null &&
                application.MainWindow.IsVisible)
            {
                owner = application.MainWindow;
            }

            return owner == null
                       ? MessageBox.Show(message, caption, button, image)
                       : MessageBox.Show(owner, message, caption, button, image);
        }
    }
}
