/*
 * Shows a transfer-contract DataGrid with horizontal scrolling helpers and filters typing in the
 * financing-term and rate boxes. The constructor attaches a view model and records the grid in
 * CurrentDataGrid only when the current trade account has financing, then always hooks the grid's
 * LayoutUpdated. On each layout pass, that hook raises ScrollButtonClicked and sets
 * ScrollVisibility from whether the grid's inner ScrollViewer can scroll sideways. The same
 * ScrollViewer, found lazily and cached, is used by the arrow-key and mouse-wheel handlers. The
 * buy button is relayed to the view model's TransferContractBuyButtonCommand.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels;
using Zalrilia.ClientTerminal.Data.Enums;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.PC.Common.Helpers;
using Zalrilia.WPF.Controls.DataGrid;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.Views
{
    public partial class QueryTransferContractView : UserControl
    {
        #region 变量

        /// <summary>
        /// 滚动条宽度
        /// </summary>
        private const double Const_ScrollWidth = 60d;

        /// <summary>
        /// 交易datagrid中的滚动条
        /// </summary>
        private ScrollViewer _TranferDatagridScrollViewer;

        /// <summary>
        /// A public delegate field rather than an event, so any holder may assign or invoke it. The
        /// layout hook invokes it with a null sender and null arguments.
        /// </summary>
        public EventHandler ScrollButtonClicked;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public QueryTransferContractView()
        {
            this.InitializeComponent();
            // Without financing, DataContext keeps whatever it inherits and CurrentDataGrid stays
            // null. The buy button's "as" cast then yields null unless the inherited context is
            // this view model type, and the click does nothing.
            if (UserManager.CurrentTradeAccount.IsHaveFinacing)
            {
                this.DataContext = new QueryTransferContractViewModel();
                CurrentDataGrid = TransFerContractDataGrid;
            }

            // Registration runs regardless of the financing check, so the scroll indicator tracks
            // the grid even without a view model.
            RegisterDataGridEvents();
        }
        #endregion

        #region 依赖属性
        /// <summary>
        /// The scroll visibility property
        /// </summary>
        public static readonly DependencyProperty ScrollVisibilityProperty =
            DependencyProperty.Register("ScrollVisibility", typeof(Visibility), typeof(QueryTransferContractView), new PropertyMetadata(Visibility.Collapsed));

        #endregion

        #region 内部函数

        /// <summary>
        /// 绑定datagrid控件的事件
        /// </summary>
        private void RegisterDataGridEvents()
        {
            this.TransFerContractDataGrid.LayoutUpdated += (s, e) =>
                {
                    // LayoutUpdated fires after every layout pass, so subscribers to
                    // ScrollButtonClicked are called very often, each time with null arguments.
                    OnScrollButtonClicked(null);
                    if (TranferDataGridScrollViewer == null)
                        return;
                    // ScrollableWidth is extent minus viewport width, and it is zero when the
                    // content fits. For example, 500-wide content in a 600-wide viewer gives 0, so
                    // the indicator is collapsed; 800-wide content gives 200, so it is shown.
                    bool isShow = TranferDataGridScrollViewer.ScrollableWidth == 0;
                    ScrollVisibility = isShow ? Visibility.Collapsed : Visibility.Visible;
                }; 
        }

        /// <summary>
        /// 滚动条按下
        /// </summary>
        /// <param name="e"></param>
        private void OnScrollButtonClicked(EventArgs e)
        {
            if (ScrollButtonClicked != null)
            {
                ScrollButtonClicked(null, e);
            }
        }


        /// <summary>
        /// 交易datagird中的滚动条
        /// </summary>
        public ScrollViewer TranferDataGridScrollViewer
        {
            get
            {
                // The ScrollViewer is searched for in the grid's visual tree and cached once
                // found. While the search returns null, nothing is cached, every access searches
                // again, and the property can return null.
                if (_TranferDatagridScrollViewer != null)
                {
                    return _TranferDatagridScrollViewer;
                }

                _TranferDatagridScrollViewer = Zalrilia.PC.Common.Helpers.WPFVisualTreeHelper.FindVisualChild<ScrollViewer>(TransFerContractDataGrid);
                return _TranferDatagridScrollViewer;
            }
        }

        /// <summary>
        /// 当前的交易DataGrid
        /// </summary>
        public ZalriliaDataGrid CurrentDataGrid { get; set; }

        /// <summary>
        /// 当交易datagrid中有滚动条时显示
        /// </summary>
        public Visibility ScrollVisibility
        {
            get { return (Visibility)GetValue(ScrollVisibilityProperty); }
            set { SetValue(ScrollVisibilityProperty, value); }
        }

        /// <summary>
        /// Left and Right move the grid's horizontal offset by Const_ScrollWidth (60) per press;
        /// for example, offset 120 becomes 60 or 180. Marking the event handled stops it from
        /// bubbling to ancestors. Other keys pass untouched.
        /// </summary>
        private void TransFerContractDataGrid_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Left)
            {
                if (TranferDataGridScrollViewer == null)
                    return;
                TranferDataGridScrollViewer.ScrollToHorizontalOffset(TranferDataGridScrollViewer.HorizontalOffset - Const_ScrollWidth);
                e.Handled = true;
            }
            else if (e.Key == Key.Right)
            {
                if (TranferDataGridScrollViewer == null)
                    return;

                TranferDataGridScrollViewer.ScrollToHorizontalOffset(TranferDataGridScrollViewer.HorizontalOffset + Const_ScrollWidth);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Scrolls a whole page per wheel event instead of the default step: a positive Delta
        /// (wheel turned away from the user) pages up, and a negative one pages down. Handled is
        /// set in every case, including a zero Delta, so the default wheel scrolling of the grid is
        /// suppressed.
        /// </summary>
        private void TransFerContractDataGrid_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Delta > 0)
            {
                TranferDataGridScrollViewer.PageUp();
            }
            if (e.Delta < 0)
            {
                TranferDataGridScrollViewer.PageDown();
            }
            e.Handled = true;
        }

        private void TransFerContractDataGrid_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Same relay pattern as the other views: the "as" cast makes the click a no-op when no
        /// matching view model is attached.
        /// </summary>
        private void TransferContractBuyButton_Click(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as QueryTransferContractViewModel;
            if (vm != null)
            {
                vm.TransferContractBuyButtonCommand.Execute(null);
            }
        }

        /// <summary>
        /// Accepts only whole numbers. Digits from either keyboard area and Tab pass, both point
        /// keys are refused, and all other keys are swallowed.
        /// </summary>
        private void FinancingTimeLimit_OnKeyDown(object sender, KeyEventArgs e)
        {
            var tb = sender as TextBox;
            var text = tb.Text;
            /*1、D0-D9Key.D0,小键盘：Key=NumPad0 
            2、0-9：Key.NumPad0-Key.NumPad9 
            */
            if ((e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || (e.Key == Key.Decimal || e.Key.ToString() == "Tab"))
            {
                if (e.Key == Key.Decimal)
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
                return;
            }
            if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key == Key.OemPeriod))
            {
                // Exact comparison with Shift, so Shift plus a top-row key falls to the final
                // rejection, while other modifier combinations pass.
                if (e.KeyboardDevice.Modifiers != ModifierKeys.Shift)
                {
                    if (e.Key == Key.OemPeriod)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                    return;
                }
            }
            e.Handled = true;
            return;
        }

        /// <summary>
        /// Allows a decimal rate with at most one point, never at the very start, and at most four
        /// digits after it when typing to the right of the point. Keypad and top-row keys follow
        /// the same rules in two parallel branches.
        /// </summary>
        private void Rate_OnKeyDown(object sender, KeyEventArgs e)
        {
            var tb = sender as TextBox;
            var text = tb.Text;
            int selectionStart = tb.SelectionStart;
            if ((e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || (e.Key == Key.Decimal || e.Key.ToString() == "Tab"))
            {
                // A point is refused at caret position 0, so the text cannot begin with ".", and
                // refused again when the text already holds one.
                if ((selectionStart == 0) && e.Key == Key.Decimal)
                {
                    e.Handled = true;
                    return;
                }
                if (text.Contains(".") && e.Key == Key.Decimal)
                {
                    e.Handled = true;
                    return;
                }
                // Once a point exists, a key typed after it is refused when text.Length exceeds
                // pointIndex + 4, meaning four decimals are present. For "1.2345", pointIndex is 1
                // and the length 6 exceeds 5, so a fifth decimal is blocked; "1.234" has length 5
                // and still accepts one. Digits typed before the point are unaffected, and Tab is
                // exempt so focus can leave a full field.
                if (text.Contains("."))
                {
                    int pointIndex = text.IndexOf(".", StringComparison.Ordinal);
                    if (e.Key.ToString() != "Tab" && selectionStart > pointIndex && text.Length > pointIndex + 4)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                e.Handled = false;
                return;
            }
            // Repeats the keypad rules with OemPeriod as the point key. Tab never reaches this
            // branch, so it needs no exemption here.
            if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key == Key.OemPeriod))
            {
                if (e.KeyboardDevice.Modifiers != ModifierKeys.Shift)
                {
                    if ((selectionStart == 0) && e.Key == Key.OemPeriod)
                    {
                        e.Handled = true;
                        return;
                    }
                    if (text.Contains(".") && e.Key == Key.OemPeriod)
                    {
                        e.Handled = true;
                        return;
                    }
                    if (text.Contains("."))
                    {
                        int pointIndex = text.IndexOf(".", StringComparison.Ordinal);
                        if (selectionStart > pointIndex && text.Length > pointIndex + 4)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    e.Handled = false;
                    return;
                }
            }
            // Any other key is swallowed, including Shift with a top-row key and editing keys such
            // as Backspace.
            e.Handled = true;
            return;
        }

        #endregion

    }
}
