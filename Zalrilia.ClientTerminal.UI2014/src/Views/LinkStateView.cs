/*
 * Shows link state through a LinkStateViewModel that is given this window. Escape closes the
 * dialog with a false result, and when the window closes the view model's Cleanup runs.
 */
using Zalrilia.ClientTerminal.UI2014.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Zalrilia.ClientTerminal.UI2014.Views
{
	/// <summary>
	/// LinkStateView.xaml 的交互逻辑
	/// </summary>
	public partial class LinkStateView : Zalrilia.WPF.Controls.Windows.WindowBase
    {
        public LinkStateView()
        {
			this.InitializeComponent();
            this.DataContext = new LinkStateViewModel(this);
        }

        private void view_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.DialogResult = false;
            }
        }

        private void view_Closed(object sender, EventArgs e)
        {
            // The as-cast and null check skip cleanup if the DataContext is not a
            // LinkStateViewModel.
            LinkStateViewModel model = this.DataContext as LinkStateViewModel;
            if (model != null)
            { 
                model.Cleanup(); 
            }
        }
	}

}
