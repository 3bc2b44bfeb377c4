/*
 * Report window whose DataContext is an AccountInfoReportViewModel built with the IReportService
 * resolved from SimpleIoc.
 */
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Report.ViewModels;
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.Report.Views
{
    /// <summary>
    /// 交易账户报表
    /// </summary>
    public partial class AccountInfoReportView : WindowBase
    {
        public AccountInfoReportView()
        {
            InitializeComponent();
            DataContext = new AccountInfoReportViewModel(SimpleIoc.Default.GetInstance<IReportService>());
        }
    }
}
