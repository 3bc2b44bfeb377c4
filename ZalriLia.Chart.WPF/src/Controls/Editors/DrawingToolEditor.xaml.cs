/*
 * Builds a popup editor for one drawing tool. The constructor takes the tool's property editor
 * pairs and places each one in a new auto-height row of a three-column grid. Show hosts the editor
 * in an overlay popup over the chart's root panel. The buttons close the popup, delete the tool,
 * or save its settings as the default. Saving shows a confirmation label, then a thread-pool
 * callback posts back to the UI thread to restore the original label. A nested grid raises Clicked
 * only when a left press and its release both happen on it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ZalriLia.Chart.Infrastructure.Controls;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.Infrastructure.Utilities;
using ZalriLia.Chart.WPF.Primitives.Interfaces;

namespace ZalriLia.Chart.WPF.Controls.Editors {
	/// <summary>
	///    Interaction logic for DrawingToolEditor.xaml
	/// </summary>
	public partial class DrawingToolEditor : UserControl {
		/// <summary>
		/// The tool supplies the header text, the property editors, the font size and the root
		/// panel. It also receives the Delete and save-default calls.
		/// </summary>
		private IDrawingTool _drawingTool;
		/// <summary>
		/// Assigned in Show; ClosePopup finds the popup through Parent instead of this field.
		/// </summary>
		private System.Windows.Controls.Primitives.Popup _popup;

		public DrawingToolEditor(IDrawingTool aDrawing) {
			InitializeComponent();
			this.header.DeleteClicked -= this.HeaderDelete_Clicked;
			this.btnRemove.Click -= this.RemoveButton_Click;
			this.btnDefaults.Click -= this.btnDefaults_Click;
			this.btnOK.Click -= this.OKButton_Click;
			this.MouseLeftButtonDown -= this.DrawingToolEditor_MouseLeftButtonDown;
			this.header.DeleteClicked += this.HeaderDelete_Clicked;
			this.btnRemove.Click += this.RemoveButton_Click;
			this.btnDefaults.Click += this.btnDefaults_Click;
			this.btnOK.Click += this.OKButton_Click;
			this.header.RootPanel = aDrawing.Chart.RootPanel;
			this.MouseLeftButtonDown += this.DrawingToolEditor_MouseLeftButtonDown;
			_drawingTool = aDrawing;
			btnRemove.Image = ImageHelper.GetImage("DeleteHS.png");

			// Column 0 holds left controls, star column 1 takes the spare width, and auto column 2
			// holds right controls, which pushes them to the right edge.
			TheGrid.ColumnDefinitions.Add(new ColumnDefinition {
				Width = new GridLength(1, GridUnitType.Auto)
			});
			TheGrid.ColumnDefinitions.Add(new ColumnDefinition {
				Width = new GridLength(1, GridUnitType.Star)
			});
			TheGrid.ColumnDefinitions.Add(new ColumnDefinition {
				Width = new GridLength(1, GridUnitType.Auto)
			});

			if (_drawingTool != null) {
				this.header.HeaderText = ZalriLia.Chart.WPF.Helpers.LanguageManager.FindResource("DrawingTool_MenuItem_Edit") + " - " + _drawingTool.Description();
				var pairs = _drawingTool.GetPropertyEditors();
				if (pairs != null) {
					foreach (ControlPair pair in pairs) {
						bool shouldJoinPair;
						// A pair with both sides fills one row. Otherwise each present side gets
						// its own row, so a pair with two null sides adds nothing.
						shouldJoinPair = pair.ControlLeft != null && pair.ControlRight != null;
						if (shouldJoinPair) {
							AddControlPair(pair.ControlLeft, pair.ControlRight);
						} else {
							if (pair.ControlLeft != null) {
								AddContrlPairLeft(pair.ControlLeft);
							}
							if (pair.ControlRight != null) {
								AddControlPairRight((FrameworkElement)pair.ControlRight);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// A text block drawn in blue, underlined on hover, that acts as a link through its Clicked
		/// event.
		/// </summary>
		private class DrawingToolEditorGrid : System.Windows.Controls.Grid {
			/// <summary>
			/// Set by a left press on this grid and cleared on every release, so Clicked needs a
			/// press and a release both on the grid.
			/// </summary>
			private bool _flag;
			private System.Windows.Controls.TextBlock _textBlock;

			public DrawingToolEditorGrid(string txt, System.Windows.Thickness padding = new System.Windows.Thickness()) {
				this.MouseLeftButtonUp -= this.DrawingToolEditor_MouseLeftButtonUp;
				this.MouseEnter -= this.DrawingToolEditor_MouseEnter;
				this.MouseLeave -= this.DrawingToolEditor_MouseLeave;
				this.MouseLeftButtonDown -= this.DrawingToolEditor_MouseLeftButtonDown;
				this.MouseLeftButtonUp += this.DrawingToolEditor_MouseLeftButtonUp;
				this.MouseEnter += this.DrawingToolEditor_MouseEnter;
				this.MouseLeave += this.DrawingToolEditor_MouseLeave;
				this.MouseLeftButtonDown += this.DrawingToolEditor_MouseLeftButtonDown;
				this._flag = false;
				System.Windows.Controls.TextBlock block = new System.Windows.Controls.TextBlock();
				block.Text = txt;
				block.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Blue);
				block.Padding = padding;
				block.VerticalAlignment = System.Windows.VerticalAlignment.Bottom;
				this._textBlock = block;
				this.Children.Add(_textBlock);
			}

			#region Event handlers
			public delegate void ClickedEventHandler(System.Windows.Input.MouseEventArgs e);
			public event ClickedEventHandler Clicked;

			protected virtual void OnClicked(System.Windows.Input.MouseEventArgs e) {
				ClickedEventHandler handler = Clicked;
				if (handler != null) {
					handler(e);
				}
			}

			#endregion

			private void DrawingToolEditor_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
				_textBlock.TextDecorations = System.Windows.TextDecorations.Underline;
			}

			private void DrawingToolEditor_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
				_textBlock.TextDecorations = null;
			}

			private void DrawingToolEditor_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
				_flag = true;
			}
			/// <summary>
			/// A release without an earlier press here, such as a drag that started outside, raises
			/// nothing.
			/// </summary>
			private void DrawingToolEditor_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
				if (_flag) {
					e.GetPosition(this);
					OnClicked(e);
				}

				_flag = false;
			}
		}

		/// <summary>
		/// Marking the press handled stops the bubbling event at the editor, so ancestors outside
		/// the popup do not react to clicks inside it.
		/// </summary>
		private void DrawingToolEditor_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			e.Handled = true;
		}

		/// <summary>
		/// Font size comes from the chart, and the overlay is created at the given mouse event's
		/// position over the root panel. GeometryHelper.EnsureControlInApplication runs after the
		/// popup is open and its content is attached.
		/// </summary>
		public void Show(MouseEventArgs pos) {
			this.FontSize = _drawingTool.GetChartFontSize();

			_popup = PopupManager.CreateOverlay(pos, _drawingTool.Chart.RootPanel);

			_popup.Child = this;
			_popup.IsOpen = true;

			this.InvalidateArrange();
			GeometryHelper.EnsureControlInApplication(_popup, _drawingTool.Chart.RootPanel);
		}

		private void ChangeDefautContent() {
			DefaulTextBlock.Text = "Set as Default";
			btnDefaults.Foreground = new System.Windows.Media.SolidColorBrush(ColorHelper.MidnightBlue);
		}

		/// <summary>
		/// A control with no right partner spans all three columns of its own row.
		/// </summary>
		private void AddContrlPairLeft(System.Windows.UIElement ctl) {
			int nextRow = TheGrid.RowDefinitions.Count;
			TheGrid.RowDefinitions.Add(
				new System.Windows.Controls.RowDefinition {
					Height = new GridLength(1, GridUnitType.Auto)
				}
				);
			ctl.SetValue(System.Windows.Controls.Grid.RowProperty, nextRow);
			ctl.SetValue(System.Windows.Controls.Grid.ColumnSpanProperty, 3);
			TheGrid.Children.Add(ctl);
		}

		/// <summary>
		/// Both controls get padded borders on the same new row. The left one stays in column 0 by
		/// default; the right one goes to column 2, aligned right.
		/// </summary>
		private void AddControlPair(System.Windows.UIElement ctlLeft, System.Windows.UIElement ctlRight) {
			int nextRow = TheGrid.RowDefinitions.Count;
			TheGrid.RowDefinitions.Add(
				new System.Windows.Controls.RowDefinition {
					Height = new GridLength(1, GridUnitType.Auto)
				}
				);

			Border bdLeft = CreateBorder();
			bdLeft.Child = ctlLeft;
			bdLeft.SetValue(System.Windows.Controls.Grid.RowProperty, nextRow);

			Border bdRight = CreateBorder();
			bdRight.Child = ctlRight;
			bdRight.HorizontalAlignment = HorizontalAlignment.Right;
			bdRight.SetValue(System.Windows.Controls.Grid.RowProperty, nextRow);
			bdRight.SetValue(System.Windows.Controls.Grid.ColumnProperty, 2);

			TheGrid.Children.Add(bdLeft);
			TheGrid.Children.Add(bdRight);
		}

		private void AddControlPairRight(System.Windows.FrameworkElement ctl) {
			int nextRow = TheGrid.RowDefinitions.Count;
			TheGrid.RowDefinitions.Add(
				new System.Windows.Controls.RowDefinition {
					Height = new GridLength(1, GridUnitType.Auto)
				}
				);

			Border bdRight = CreateBorder();
			bdRight.Child = ctl;
			bdRight.HorizontalAlignment = HorizontalAlignment.Right;
			bdRight.SetValue(System.Windows.Controls.Grid.RowProperty, nextRow);
			bdRight.SetValue(System.Windows.Controls.Grid.ColumnProperty, 2);

			TheGrid.Children.Add(bdRight);
		}

		/// <summary>
		/// The return value of GetXmlForDefault is not used. The label turns green with "Default
		/// Saved" until the queued callback resets it.
		/// </summary>
		private void btnDefaults_Click(object sender, RoutedEventArgs e) {
			_drawingTool.GetXmlForDefault();
			DefaulTextBlock.Text = "Default Saved";
			btnDefaults.Foreground = new SolidColorBrush(ColorHelper.DarkGreen);
			// The worker thread cannot touch controls, so ThreadCallback goes through
			// Dispatcher.BeginInvoke to run ChangeDefautContent on the UI thread.
			System.Threading.ThreadPool.QueueUserWorkItem(ThreadCallback);
		}

		private void ClosePopup() {
			// Closes only when the editor sits directly inside a Popup, as Show arranges;
			// otherwise nothing happens.
			bool shouldClose = this.Parent != null && this.Parent is System.Windows.Controls.Primitives.Popup;
			if (shouldClose) {
				((System.Windows.Controls.Primitives.Popup)this.Parent).IsOpen = false;
			}

		}

		/// <summary>
		/// Adds 4 units of padding on the left and right and 2 on the top and bottom around each
		/// grid control.
		/// </summary>
		private Border CreateBorder() {
			Border bdMiddle = new Border();
			bdMiddle.Padding = new Thickness(4, 2, 4, 2);
			return bdMiddle;
		}

		/// <summary>
		/// The tool is deleted first, then the popup is closed.
		/// </summary>
		private void DeleteDrawing() {
			_drawingTool.Delete();
			ClosePopup();
		}

		private void DispatchChangeDefaultContent() {
			Dispatcher.BeginInvoke(new System.Action(ChangeDefautContent));
		}

		/// <summary>
		/// The header's delete button only closes the popup and leaves the tool in place, unlike
		/// btnRemove, which deletes the tool.
		/// </summary>
		private void HeaderDelete_Clicked() {
			ClosePopup();
		}

		private void OKButton_Click(MouseEventArgs _) {
			ClosePopup();
		}

		private void RemoveButton_Click(MouseEventArgs _) {
			DeleteDrawing();
		}

		private void ThreadCallback(object _) {
			DispatchChangeDefaultContent();
		}
	}
}
