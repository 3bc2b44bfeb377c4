/*
 * Lists trade servers in a grid bound to a view model built from the exchange id and the selected
 * service. Double-clicking a row marks that server as checked. The test button runs a speed test
 * against the selected server's IP and port on a background task, writing status text first and
 * the measured time after.
 */
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.UI2014.ViewModels;
using Zalrilia.PC.Common.Extensions;
using System.Windows;
using System.Windows.Input;
using System.Threading.Tasks;

namespace Zalrilia.ClientTerminal.UI2014.Views
{
	/// <summary>
	/// CommunicationSetView.xaml 的交互逻辑
	/// </summary>
	public partial class CommunicationSetView : Zalrilia.WPF.Controls.Windows.WindowBase
    {
        public CommunicationSetView(string exchangeid, Services selectServices)
        {
			this.InitializeComponent();

            this.DataContext = new CommunicationSetViewModel(exchangeid, selectServices);
        }

        /// <summary>
        /// 双击 dg 选中当前行
        /// </summary>
        private void grid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so nothing happens then; a selected
            // item that is not a TradeServer is ignored too.
            if (this.grid.SelectedIndex >= 0)
            {
                TradeServer selectData = this.grid.SelectedItem as TradeServer;

                if (selectData == null)
                    return;

                selectData.IsChecked = true;
            }
        }

        /// <summary>
        /// 测试远程ip
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (this.grid.SelectedIndex >= 0)
            {
                TradeServer selectData = this.grid.SelectedItem as TradeServer;
                if (selectData == null)
                    return;
                // The test runs through the task factory rather than on the UI thread, so a slow
                // TestSpeed call does not hold up the window.
                ThreadExtensions.TryStartNew(Task.Factory, new System.Action(() =>
                    {
                        // The task returns without testing while the server's status text contains
                        // "..", leaving the current text and time untouched.
                        if (selectData.RequestTimeText.IndexOf("..") > -1)
                        {
                            return;
                        }
                        // The status text is set before the test starts, and RequestTime is
                        // assigned only once TestSpeed returns.
                        selectData.RequestTimeText = Zalrilia_Resource.UI2014_TestingSpeed;
                        selectData.RequestTime = Zalrilia.ClientTerminal.Infrastructure.Utilities.LinkerManager.TestSpeed(selectData.ServerIP, selectData.ServerPort);
                    }));
            }
        }
    }

}
