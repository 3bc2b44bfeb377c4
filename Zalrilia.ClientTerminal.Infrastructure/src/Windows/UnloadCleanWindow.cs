/*
 * A UserControl that removes its own Messenger registrations and calls Cleanup on a ViewModelBase
 * DataContext when it is unloaded or disposed; Dispose also clears the DataContext.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;

namespace Zalrilia.ClientTerminal.Infrastructure.Windows
{
    /// <summary>
    /// 卸载清除数据绑定
    /// </summary>
    public class UnloadCleanWindow : UserControl,IDisposable
    {
        public UnloadCleanWindow()
        {
            //订阅unLoad 事件
            Unloaded += AutoCleanWindow_Unloaded;
        }

        protected void AutoCleanWindow_Unloaded(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Unregister(this);
            var obj = DataContext as ViewModelBase;
            if (obj != null)
            {
                obj.Cleanup();
            }
        }

        public virtual void Dispose()
        {
            // The handler ignores its arguments, so passing nulls works; if the control was
            // already unloaded, Cleanup runs a second time.
            AutoCleanWindow_Unloaded(null, null);
            DataContext = null;           
        }        
    }
}
