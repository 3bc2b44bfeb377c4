/*
 * Loads the XAML, then binds the window to a new TransferContractApplyViewModel built from the
 * contract passed in, so each window works on exactly that contract.
 */
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.Views
{
    /// <summary>
    /// 投资合同申请转让页面
    /// </summary>
    public partial class TransferContractApplyView
    {
        public TransferContractApplyView(MyInvestmentContract contract)
        {
            InitializeComponent();
            DataContext = new TransferContractApplyViewModel(contract);
        }
    }
}
