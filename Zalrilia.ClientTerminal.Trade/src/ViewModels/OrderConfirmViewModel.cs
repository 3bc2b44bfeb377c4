/*
 * Backs a modal order-confirmation window. It holds the open order being confirmed and the chosen
 * direction, and shows a localized buy or sell label for them. Its OK and Cancel commands close
 * the window by setting its DialogResult to true or false.
 */
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Infrastructure;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.Trade.Views;


namespace Zalrilia.ClientTerminal.Trade.ViewModels
{
    public class OrderConfirmViewModel : ViewModelBase
    {
        private Direction _direction;

        public OrderConfirmViewModel(OpenOrderViewModel openOrderViewModel, Direction direction)
        {
            OpenOrderViewModel = openOrderViewModel;
            _direction = direction;
        }

        public RelayCommand<OrderConfirmView> CancelCommand
        {
            // A new command is built on every get. Setting DialogResult is only valid on a window
            // opened with ShowDialog, and it closes that window.
            get { return new RelayCommand<OrderConfirmView>(w => w.DialogResult = false); }
        }

        public RelayCommand<OrderConfirmView> OKCommand
        {
            get { return new RelayCommand<OrderConfirmView>(w => w.DialogResult = true); }
        }

        #region 属性

        private OpenOrderViewModel _openOrderViewModel;

        /// <summary>
        /// 开仓委托
        /// </summary>
        public OpenOrderViewModel OpenOrderViewModel
        {
            get { return _openOrderViewModel; }
            // Set raises PropertyChanged only when the new reference differs from the stored one.
            set { Set(() => OpenOrderViewModel, ref _openOrderViewModel, value); }
        }

        public string OrderDirectionString
        {
            get
            {
                // Any direction other than Buy falls to the sell-out label, not just Sell.
                return _direction == Direction.Buy ? Zalrilia_Resource.Trade_Buyin : Zalrilia_Resource.Trade_Sellout;
            }
        }

        #endregion
    }
}
