/*
 * Base class for content pages that carry a WindowItem. A page is shown by sending itself over the
 * MVVM Light default messenger with the AddContentPage token, so a registered receiver adds it as
 * a page. When the control unloads, every messenger registration of this instance is removed, so
 * registrations made only in a constructor are not restored if the control is loaded again.
 */
using GalaSoft.MvvmLight.Messaging;
using System.Windows;
using System.Windows.Controls;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Infrastructure.Interfaces;
using Zalrilia.ClientTerminal.Infrastructure.MessengerArgs;

namespace Zalrilia.ClientTerminal.Infrastructure.Windows
{
    public abstract class ContentWindow : UserControl,IWindow
    {
        public ContentWindow(WindowItem item)
        {
            WindowItem = item;
            this.Unloaded += ContentWindow_Unloaded;
        }

        public abstract void Refresh();

        public virtual void ShowWindow()
        {
            Messenger.Default.Send<AddContentPageArgs>(new AddContentPageArgs(WindowItem, this),
                                                       MessengerTokens.AddContentPage);
        }

        public virtual ToolbarButtonType ToolbarType
        {
            // Pages show no toolbar buttons unless a subclass overrides this.
            get { return ToolbarButtonType.None; }
        }

        public WindowItem WindowItem { get; set; }

        public virtual void Refresh(WindowItem item)
        {
        }

        private void ContentWindow_Unloaded(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Unregister(this); // 释放消息资源
        }
    }
}
