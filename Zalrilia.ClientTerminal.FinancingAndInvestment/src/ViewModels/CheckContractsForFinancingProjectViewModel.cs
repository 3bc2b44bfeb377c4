/*
 * Shows the investment contracts of one financing project. The constructor stores the project,
 * then starts a background task that queries the contracts for the current trade account and the
 * project's GoodsID and assigns the result to MyInvestmentContracts. The setter raises change
 * notification, so a bound view fills in once the query returns. Until then, or if the query
 * yields null, the list is null.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.PC.Common.Extensions;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels
{
    /// <summary>
    /// The investors' contracts of one of the seller's financing projects.
    /// </summary>
    public class CheckContractsForFinancingProjectViewModel : ViewModelBase
    {
        /// <summary>
        /// Written from the worker task started in the constructor and read by the bindings.
        /// </summary>
        private ObservableCollection<MyInvestmentContract> _myInvestmentContracts;

        public CheckContractsForFinancingProjectViewModel(FinancingSellGoods myFinancingProject)
        {
            FinancingProject = myFinancingProject;
            var financingAndInvestmentService = SimpleIoc.Default.GetInstance<IFinancingAndInvestmentService>();
            // A goods id asks for the seller's holdings of that project.
            Task.Factory.TryStartNew(() => MyInvestmentContracts = financingAndInvestmentService.QueryFinancingContract(
                UserManager.CurrentTradeAccount, myFinancingProject.GoodsID, 0, 0, 0, false));
        }

        /// <summary>
        /// 融资项目
        /// </summary>
        public FinancingSellGoods FinancingProject { get; private set; }

        /// <summary>
        /// 项目的投资合同
        /// </summary>
        public ObservableCollection<MyInvestmentContract> MyInvestmentContracts
        {
            get { return _myInvestmentContracts; }
            set { Set(() => MyInvestmentContracts, ref _myInvestmentContracts, value); }
        }
    }
}
