/*
 * Creates a window and gives it a new RateNoticeViewModel as its data context, leaving content and
 * behavior to the XAML and that model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using Zalrilia.ClientTerminal.UI2014.ViewModels;

namespace Zalrilia.ClientTerminal.UI2014.Views
{
	/// <summary>
	/// RateNotices.xaml 的交互逻辑
	/// </summary>
	public partial class RateNotices : Zalrilia.WPF.Controls.Windows.WindowBase
	{
		public RateNotices()
		{
			this.InitializeComponent();
            this.DataContext = new RateNoticeViewModel();
		}
	}
}
