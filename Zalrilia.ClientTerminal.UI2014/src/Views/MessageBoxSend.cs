/*
 * Opens a window driven by a new MessageBoxSendViewModel set as its data context; the view adds no
 * behavior of its own.
 */
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.UI2014.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace Zalrilia.ClientTerminal.UI2014.Views
{
	/// <summary>
	/// MessageBoxSend.xaml 的交互逻辑
	/// </summary>
	public partial class MessageBoxSend : Zalrilia.WPF.Controls.Windows.WindowBase
    {
		public MessageBoxSend()
		{
			this.InitializeComponent();

            this.DataContext = new MessageBoxSendViewModel();
		}
	}
}
