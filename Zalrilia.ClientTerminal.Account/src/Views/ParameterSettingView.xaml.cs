/*
 * Builds the view's XAML-defined content, then binds it to a view model.
 */
#region

using System.CodeDom.Compiler;
using Zalrilia.ClientTerminal.Account.ViewModels;
using Zalrilia.WPF.Controls.Windows;

#endregion

namespace Zalrilia.ClientTerminal.Account.Views
{
    public partial class ParameterSettingView
    {
        public ParameterSettingView()
        {
            InitializeComponent();
            // Each construction creates its own view model, so separate windows share no state.
            DataContext = new ParameterSettingViewModel();
        }
    }
}
