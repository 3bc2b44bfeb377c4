/*
 * Backs the delivery declaration confirm dialog: the address given to the constructor is exposed
 * unchanged, and OK or Cancel sets the window passed as the command parameter to a DialogResult of
 * true or false. In WPF this closes a window shown with ShowDialog and returns that value to the
 * opener.
 */
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Data.Model.Delivery;

namespace Zalrilia.ClientTerminal.Delivery.ViewModels
{
    /// <summary>
    /// 交收申报确认：显示收货地址，确定/取消作为对话框结果
    /// </summary>
    public class DeclareConfirmViewModel : ViewModelBase
    {
        public DeclareConfirmViewModel(DeliveryAddress address)
        {
            Address = address;
        }

        /// <summary>
        /// 收货地址
        /// </summary>
        public DeliveryAddress Address { get; private set; }

        public RelayCommand<Window> OKCommand
        {
            get { return new RelayCommand<Window>(w => w.DialogResult = true); }
        }

        public RelayCommand<Window> CancelCommand
        {
            get { return new RelayCommand<Window>(w => w.DialogResult = false); }
        }
    }
}
