/*
 * Loads the XAML and attaches a new TransferOutContractBuyRecordsViewModel built from the given
 * transfer contract; the window's bindings then resolve against that view model.
 */
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.Views
{
    /// <summary>
    /// 转出合同的买入记录页面
    /// </summary>
    public partial class TransferOutContractBuyRecordsView
    {
        public TransferOutContractBuyRecordsView(TranferContract tranferContract)
        {
            InitializeComponent();
            DataContext = new TransferOutContractBuyRecordsViewModel(tranferContract);
        }
    }
}
