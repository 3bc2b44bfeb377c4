/*
 * Backs the dialog for subscribing to a financing project. The user edits BuyQty, which starts at
 * 1, and BuyTotalMoney follows as quantity times the project's price. BuyCommand rejects a
 * quantity of zero or below, sets IsBusy, and on a background task sends a financing subscribe
 * entrust order through IOrderService. The outcome is shown on the UI thread; on success the
 * dialog closes and two messages ask other view models to reload.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using Zalrilia.ClientTerminal.FinancingAndInvestment.Views;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels
{
    /// <summary>
    /// 理财买入：subscribes a number of shares of a financing project.
    /// </summary>
    public class InvestmentBuyViewModel : ViewModelBase
    {
        private readonly IOrderService _orderService;
        /// <summary>
        /// Starts at one share, so BuyTotalMoney shows one share's price as soon as the dialog
        /// opens.
        /// </summary>
        private decimal _buyQty = 1;
        private bool _isBusy;

        public InvestmentBuyViewModel(FinancingSellGoods item)
        {
            _orderService = SimpleIoc.Default.GetInstance<IOrderService>();
            FinancingProject = item;
        }

        /// <summary>
        /// 融资项目
        /// </summary>
        public FinancingSellGoods FinancingProject { get; private set; }

        /// <summary>
        /// 买入份数
        /// </summary>
        public decimal BuyQty
        {
            get { return _buyQty; }
            set
            {
                Set(() => BuyQty, ref _buyQty, value);
                // BuyTotalMoney has no backing field, so its change is raised here by hand or
                // bound totals would go stale; it is raised even when Set found the value
                // unchanged.
                RaisePropertyChanged(() => BuyTotalMoney);
            }
        }

        /// <summary>
        /// 所需资金
        /// </summary>
        public decimal BuyTotalMoney
        {
            // Computed on each read: 3 shares at a price of 100.50 give 301.50. It throws if
            // FinancingProject is null.
            get { return BuyQty * FinancingProject.Price; }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            set { Set(() => IsBusy, ref _isBusy, value); }
        }

        /// <summary>
        /// 买入
        /// </summary>
        public RelayCommand<InvestmentBuyView> BuyCommand
        {
            get
            {
                return new RelayCommand<InvestmentBuyView>(view =>
                {
                    // Zero and negative counts stop here with a message; any positive value,
                    // fractional ones included, goes on to the order service.
                    if (BuyQty <= 0)
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Finace_ContractBuyCopiesSureBig0, Zalrilia_Resource.Finace_OperatingTip);
                        return;
                    }
                    IsBusy = true;
                    Task.Factory.TryStartNew(() =>
                    {
                        // The order is built inside the task from BuyQty and the price as they
                        // stand when the task runs, not as they stood at the click.
                        var entrustOrder = new EntrustOrder
                        {
                            TradeCode = UserManager.CurrentTradeAccount.TradeCode,
                            AccountType = UserManager.CurrentTradeAccount.AccountType,
                            OrderType = OrderType.OrderTypeFinancingSubscribe,
                            GoodId = FinancingProject.GoodsID,
                            EntrustPrice = FinancingProject.Price,
                            EntrustQuantity = BuyQty
                        };
                        // Per the check below, 0 means success and any other code goes to
                        // ErrorManager for display.
                        int returnCode = _orderService.EntrustOrder(entrustOrder, UserManager.CurrentTradeAccount.LoginCode);
                        // The message boxes and DialogResult touch WPF objects, so the result is
                        // handled on the UI thread.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            if (returnCode != 0)
                            {
                                ErrorManager.ShowReturnError(returnCode, Zalrilia_Resource.MessageBox_Error_Title);
                            }
                            else
                            {
                                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Finace_ContractBuySuccess, Zalrilia_Resource.Finace_OperatingTip);
                                // Closes the dialog with false, the same value Cancel sets, so the
                                // opener cannot tell success from cancel by the dialog result
                                // alone.
                                view.DialogResult = false;
                                // The project list and the contract list reload with the new holding.
                                Messenger.Default.Send(true, MessengerTokens.QueryInvestmentMarket);
                                Messenger.Default.Send(true, MessengerTokens.InitMyInvestmentContractsViewModel);
                            }
                        }));
                    }, () => IsBusy = false);
                });
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        public RelayCommand<InvestmentBuyView> CancelCommand
        {
            get { return new RelayCommand<InvestmentBuyView>(view => view.DialogResult = false); }
        }
    }
}
