/*
 * Loads the XAML and sets as DataContext a new TransferContractBuyViewModel for the given transfer
 * contract, so one window serves one contract.
 */
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.Views
{
    /// <summary>
    /// 转让合同买入页面
    /// </summary>
    public partial class TransferContractBuyView
    {
        public TransferContractBuyView(TranferContract tranferContract)
        {
            InitializeComponent();
            DataContext = new TransferContractBuyViewModel(tranferContract);
        }
    }
}
