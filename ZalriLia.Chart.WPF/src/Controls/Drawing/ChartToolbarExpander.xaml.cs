/*
 * A header that shows and hides a chart drawing toolbar: a left click flips the toolbar's Visible
 * flag, hovering draws a thin border, and its text takes the toolbar's font size and foreground
 * brush. When the toolbar raises VisibleChanged, both arrow paths are collapsed, and the
 * constructor does the same once at startup.
 */
namespace ZalriLia.Chart.WPF.Controls.Drawing {
	/// <summary>
	/// ChartToolbarExpander.xaml 的交互逻辑
	/// </summary>
	public partial class ChartToolbarExpander : System.Windows.Controls.UserControl {

		private ChartDrawingToolbar _chartDrawingToolbar;

		public ChartToolbarExpander(ChartDrawingToolbar toolbar) {
			InitializeComponent();
			imgDraw.Source = ZalriLia.Chart.Infrastructure.Helpers.ImageHelper.GetImage("pencil.png");

			_chartDrawingToolbar = toolbar;
			OnDrawingToolbarVisibleChanged();
			// Removing the handler before adding it means this instance never ends up with two
			// subscriptions to the toolbar's event.
			_chartDrawingToolbar.VisibleChanged -= OnDrawingToolbarVisibleChanged;
			_chartDrawingToolbar.VisibleChanged += OnDrawingToolbarVisibleChanged;

			DrawTextBlock.FontSize = toolbar.FontSize;
			DrawTextBlock.Foreground = toolbar.Foreground;
		}

		#region UI Events

		/// <summary>
		/// Hover swaps one pixel of padding for one pixel of border, so the header's total size
		/// stays the same and nothing around it shifts.
		/// </summary>
		private void borderHeader_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
			borderHeader.BorderThickness = new System.Windows.Thickness(1);
			borderHeader.Padding = new System.Windows.Thickness(0);
		}

		private void borderHeader_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
			borderHeader.BorderThickness = new System.Windows.Thickness(0);
			borderHeader.Padding = new System.Windows.Thickness(1);
		}

		/// <summary>
		/// Each click inverts the toolbar's current Visible value.
		/// </summary>
		private void borderHeader_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
			if (_chartDrawingToolbar.Visible) {
				_chartDrawingToolbar.Visible = false;
			} else {
				_chartDrawingToolbar.Visible = true;
			}
		}
		#endregion //UI Events

		#region Implementation

		private void OnDrawingToolbarVisibleChanged() {
			pathDropArrow.Visibility = System.Windows.Visibility.Collapsed;
			pathUpArrow.Visibility = System.Windows.Visibility.Collapsed;
		}
		#endregion Implementation
	}
}
