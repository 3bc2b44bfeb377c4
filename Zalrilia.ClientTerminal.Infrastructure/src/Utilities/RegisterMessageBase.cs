/*
 * Base view model for screens that subscribe to Messenger messages. Subclasses register in
 * RegisterMessage, and UnRegisterMessage removes every registration this instance holds on
 * Messenger.Default.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;

namespace Zalrilia.ClientTerminal.Infrastructure.Utilities
{
    /// <summary>
    /// 订阅报单类
    /// </summary>
    public abstract class RegisterMessageBase : ViewModelBase
    {
        /// <summary>
        /// 注册消息
        /// </summary>
        public abstract void RegisterMessage();
        /// <summary>
        /// 反注册消息
        /// </summary>
        public virtual void UnRegisterMessage()
        {
            Messenger.Default.Unregister(this);
        }
        /// <summary>
        /// 打开菜单命令
        /// </summary>
        public virtual RelayCommand<RegisterMessageBase> OpenMenuCommand
        {
            // Returns a new command that does nothing each time it is read; subclasses override it
            // to act on the menu.
            get { return new RelayCommand<RegisterMessageBase>(order=>{}); }
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        public virtual void RefreshContent()
        {

        }
    }
}
