/*
 * Loads the XAML, then gives the window a new TransferContractCancleViewModel created for the
 * transfer contract handed in by the opener.
 */
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.Views
{
    /// <summary>
    /// 撤销转让页面
    /// </summary>
    public partial class TransferContractCancleView
    {
        public TransferContractCancleView(TranferContract tranferContract)
        {
            InitializeComponent();
            DataContext = new TransferContractCancleViewModel(tranferContract);
        }
    }
}
