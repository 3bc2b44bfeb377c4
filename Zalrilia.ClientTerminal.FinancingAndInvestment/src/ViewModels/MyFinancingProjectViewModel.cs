/*
 * Lists the financing projects sold by the current trade account and lets the user open the
 * contracts of one. The constructor starts a background query for the current account and market.
 * When it returns, the list is assigned and the first project becomes the selection, and both
 * setters raise change notification for the bindings. CheckContractCommand opens
 * CheckContractsForFinancingProjectView modally over the main window for the selected project and
 * does nothing while none is selected.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using Zalrilia.ClientTerminal.FinancingAndInvestment.Views;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.PC.Common.Extensions;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels
{
    /// <summary>
    /// 我的商品理财：the financing projects the current account sells; the contracts of the selected
    /// one can be looked at.
    /// </summary>
    public class MyFinancingProjectViewModel : ViewModelBase
    {
        private readonly IFinancingAndInvestmentService _financingAndInvestmentService;
        /// <summary>
        /// Replaced whole by the query rather than edited in place, so the setter's notification is
        /// what refreshes the bound list.
        /// </summary>
        private ObservableCollection<FinancingSellGoods> _myFinancingProjectList;
        private FinancingSellGoods _currentMyFinancingProject;

        public MyFinancingProjectViewModel()
        {
            _financingAndInvestmentService = SimpleIoc.Default.GetInstance<IFinancingAndInvestmentService>();
            Task.Factory.TryStartNew(() =>
            {
                // A non-empty account code asks for the projects this account sells.
                MyFinancingProjectList = _financingAndInvestmentService.QueryFinancingGoods(UserManager.CurrentTradeAccount,
                    UserManager.CurrentTradeAccount.TradeCode, null, FinancingProjectStatus.All2, 0, 0, 0, 0, "", "", "", "", -1,
                    UserManager.CurrentMarketId, false);
                // The query may return null or an empty list; in that case nothing is selected,
                // and CheckContractCommand stays a no-op.
                if (MyFinancingProjectList != null && MyFinancingProjectList.Count > 0)
                {
                    // Assigned from the worker task, like the list above; preselecting the first
                    // item lets the contract command work without a click.
                    CurrentMyFinancingProject = MyFinancingProjectList[0];
                }
            });
        }

        /// <summary>
        /// 我的融资项目
        /// </summary>
        public ObservableCollection<FinancingSellGoods> MyFinancingProjectList
        {
            get { return _myFinancingProjectList; }
            set { Set(() => MyFinancingProjectList, ref _myFinancingProjectList, value); }
        }

        /// <summary>
        /// 当前选择的融资项目
        /// </summary>
        public FinancingSellGoods CurrentMyFinancingProject
        {
            get { return _currentMyFinancingProject; }
            set { Set(() => CurrentMyFinancingProject, ref _currentMyFinancingProject, value); }
        }

        /// <summary>
        /// 查看合同
        /// </summary>
        public RelayCommand CheckContractCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    if (CurrentMyFinancingProject == null)
                    {
                        return;
                    }
                    // Each click builds a new window, whose view model loads the contracts afresh;
                    // ShowDialog blocks until that window closes.
                    var checkContractsView = new CheckContractsForFinancingProjectView(CurrentMyFinancingProject)
                    {
                        Owner = Application.Current.MainWindow,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner,
                        ShowInTaskbar = false
                    };
                    checkContractsView.ShowDialog();
                });
            }
        }
    }
}
