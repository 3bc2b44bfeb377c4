/*
 * Builds the view from its XAML and binds it to a new CheckContractsForFinancingProjectViewModel
 * made from the FinancingSellGoods passed in.
 */
using System.Windows;
using System.Windows.Controls;
using Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels;
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.Views
{
    /// <summary>
    /// 融资项目相关的查看合约页面
    /// </summary>
    public partial class CheckContractsForFinancingProjectView
    {
        #region 构造
        /// <summary>
        /// 系统初始化调用
        /// </summary>
        /// <param name="myFinancingProject">融资项目</param>
        public CheckContractsForFinancingProjectView(FinancingSellGoods myFinancingProject)
        {
            InitializeComponent();

            // DataContext is assigned after InitializeComponent, so the XAML bindings resolve
            // against this view model once it is set.
            DataContext = new CheckContractsForFinancingProjectViewModel(myFinancingProject);
        }
        #endregion
    }
}
