/*
 * WPF user control that loads its XAML layout and sets a new OperateLogViewModel as its binding
 * source.
 */
using System.Windows.Controls;

using Zalrilia.ClientTerminal.Account.ViewModels;

namespace Zalrilia.ClientTerminal.Account.Views {
    /// <summary>
    /// OperateLogView.xaml 的交互逻辑
    /// </summary>
    public partial class OperateLogView : UserControl {
        public OperateLogView() {
            InitializeComponent();
            // Each view instance creates its own view model, so no view model state is shared
            // between views.
            DataContext = new OperateLogViewModel();
        }
    }
}
