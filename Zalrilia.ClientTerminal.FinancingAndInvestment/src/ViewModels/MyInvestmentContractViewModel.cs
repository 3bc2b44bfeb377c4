/*
 * Lists the current account's investment contracts in the current market and lets the user apply
 * to transfer the selected one. QueryMethod loads the list, passing whether the market allows
 * financing transfer orders, and preselects the first contract. It runs once on a background task
 * at construction, and again each time a bool message arrives on the
 * InitMyInvestmentContractsViewModel token. ApplyTranferCommand opens TransferContractApplyView
 * modally for the selection, provided the contract's transfer status allows it.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using Zalrilia.ClientTerminal.FinancingAndInvestment.Views;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.PC.Common.Extensions;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels
{
    /// <summary>
    /// 我的投资合同：the current account's contracts in the current market; the selected one can be
    /// offered for transfer.
    /// </summary>
    public class MyInvestmentContractViewModel : ViewModelBase
    {
        private readonly IFinancingAndInvestmentService _financingAndInvestmentService;
        private readonly ISystemService _systemService;
        private ObservableCollection<MyInvestmentContract> _myInvestmentContractList;
        private MyInvestmentContract _currentMyInvestmentContract;

        public MyInvestmentContractViewModel()
        {
            _financingAndInvestmentService = SimpleIoc.Default.GetInstance<IFinancingAndInvestmentService>();
            _systemService = SimpleIoc.Default.GetInstance<ISystemService>();
            // The first load runs off the UI thread, and the property setters raise the
            // notifications the bindings pick up.
            Task.Factory.TryStartNew(QueryMethod);
            // A transfer applied for or a contract bought changes the list, so it is loaded again.
            Messenger.Default.Register<bool>(this, MessengerTokens.InitMyInvestmentContractsViewModel, b => QueryMethod());
        }

        /// <summary>
        /// 投资合同列表
        /// </summary>
        public ObservableCollection<MyInvestmentContract> MyInvestmentContractList
        {
            get { return _myInvestmentContractList; }
            set { Set(() => MyInvestmentContractList, ref _myInvestmentContractList, value); }
        }

        /// <summary>
        /// 当前选择的合同
        /// </summary>
        public MyInvestmentContract CurrentMyInvestmentContract
        {
            get { return _currentMyInvestmentContract; }
            set { Set(() => CurrentMyInvestmentContract, ref _currentMyInvestmentContract, value); }
        }

        /// <summary>
        /// 申请转让
        /// </summary>
        public RelayCommand ApplyTranferCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Does nothing when no contract is selected or its
                    // TransferContractStatusIsEnable flag is false. The command has no CanExecute,
                    // so the button stays enabled either way.
                    if (CurrentMyInvestmentContract == null || !CurrentMyInvestmentContract.TransferContractStatusIsEnable)
                    {
                        return;
                    }
                    // A fresh view and view model are built per click; this list reloads only
                    // through the message registered in the constructor.
                    var transferContractApplyView = new TransferContractApplyView(CurrentMyInvestmentContract)
                    {
                        Owner = Application.Current.MainWindow,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner,
                        ShowInTaskbar = false
                    };
                    transferContractApplyView.ShowDialog();
                });
            }
        }

        /// <summary>
        /// Called from both the constructor's task and the message handler; whichever query
        /// finishes last sets the list.
        /// </summary>
        private void QueryMethod()
        {
            // Transfer is offered only when the account holds the transfer right in this market.
            MyInvestmentContractList = _financingAndInvestmentService.QueryFinancingContract(UserManager.CurrentTradeAccount, 0, 0, 0,
                UserManager.CurrentMarketId, _systemService.isHaveOrderType(UserManager.CurrentMarketId, ContentOrderType.FinancingTransfer));
            // On a null or empty result the list is replaced but CurrentMyInvestmentContract is
            // not cleared, so it may still point at a contract from an earlier load.
            if (MyInvestmentContractList != null && MyInvestmentContractList.Count > 0)
            {
                CurrentMyInvestmentContract = MyInvestmentContractList[0];
            }
        }
    }
}
