using System.Windows;
using System.Windows.Threading;

namespace ZalriLia.Chart.WPF.Helper
{
    /// <summary>
    /// Gives the dispatcher of the application's UI thread.
    /// </summary>
    public static class DispatcherHelper
    {
        public static Dispatcher UIDispatcher
        {
            get { return Application.Current.Dispatcher; }
        }
    }
}
