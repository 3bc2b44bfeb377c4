/*
 * Shows an investment DataGrid with horizontal scrolling helpers, relays buy requests to the view
 * model, and filters typing in the financing-term and rate boxes. The constructor attaches a
 * QueryInvestmentViewModel and records the grid in CurrentDataGrid only when the current trade
 * account has financing, then always hooks the grid's LayoutUpdated. On each layout pass, that
 * hook raises ScrollButtonClicked and sets ScrollVisibility from the grid's inner ScrollViewer.
 * The same lazily found ScrollViewer serves the arrow-key and mouse-wheel handlers. Both the buy
 * button and a double-click on the grid run InvestmentBuyCommand, but only the double-click checks
 * the account's role and status first.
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
    public partial class QueryInvestmentView : UserControl
    {
        #region 变量
        /// <summary>
        /// 滚动条宽度
        /// </summary>
        private const double Const_ScrollWidth = 60d;

        /// <summary>
        /// 交易datagrid中的滚动条
        /// </summary>
        private ScrollViewer _datagridScrollViewer;

        /// <summary>
        /// A public delegate field rather than an event; the layout hook calls it with a null
        /// sender and null arguments.
        /// </summary>
        public EventHandler ScrollButtonClicked;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public QueryInvestmentView()
        {
            this.InitializeComponent();
            // Without financing, DataContext stays inherited and CurrentDataGrid stays null. The
            // "as" casts in the click and double-click handlers then yield null unless the
            // inherited context is this view model type, so nothing runs.
            if (UserManager.CurrentTradeAccount.IsHaveFinacing)
            {
                this.DataContext = new QueryInvestmentViewModel();
                CurrentDataGrid = InvestmentDataGrid;
            }

            // Hooked regardless of the financing check, so the scroll indicator works even without
            // a view model.
            RegisterDataGridEvents();

        }
        #endregion

        #region 依赖属性
        #region 带滚动条的Datagrid
        /// <summary>
        /// The scroll visibility property
        /// </summary>
        public static readonly DependencyProperty ScrollVisibilityProperty =
            DependencyProperty.Register("ScrollVisibility", typeof(Visibility), typeof(QueryInvestmentView), new PropertyMetadata(Visibility.Collapsed));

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
        #endregion
        #endregion

        #region 内部函数
        private void Title_OnKeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// 交易datagird中的滚动条
        /// </summary>
        public ScrollViewer DataGridScrollViewer
        {
            get
            {
                // Cached after the first successful search of the grid's visual tree. A null
                // result is not cached, so later reads search again, and the property may return
                // null.
                if (_datagridScrollViewer != null)
                {
                    return _datagridScrollViewer;
                }

                _datagridScrollViewer = Zalrilia.PC.Common.Helpers.WPFVisualTreeHelper.FindVisualChild<ScrollViewer>(InvestmentDataGrid);
                return _datagridScrollViewer;
            }
        }

        /// <summary>
        /// 绑定datagrid控件的事件
        /// </summary>
        private void RegisterDataGridEvents()
        {
            this.InvestmentDataGrid.LayoutUpdated += (s, e) =>
            {
                // LayoutUpdated runs after every layout pass, so ScrollButtonClicked subscribers
                // are invoked very frequently.
                OnScrollButtonClicked(null);
                if (DataGridScrollViewer == null)
                    return;
                // ScrollableWidth is zero when all columns fit the viewport, which collapses the
                // indicator. Any positive value, such as 200 when 800-wide content sits in a
                // 600-wide viewer, makes it visible.
                bool isShow = DataGridScrollViewer.ScrollableWidth == 0;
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
        /// Runs InvestmentBuyCommand without the role and status checks that the double-click
        /// handler applies.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as QueryInvestmentViewModel;
            if (vm != null)
            {
                vm.InvestmentBuyCommand.Execute(null);
            }
        }

        /// <summary>
        /// Each wheel event moves a full page: Delta above zero pages up, below zero pages down.
        /// Handled is set even for a zero Delta, which suppresses the default wheel scrolling.
        /// </summary>
        private void InvestmentDataGrid_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Delta > 0)
            {
                DataGridScrollViewer.PageUp();
            }
            if (e.Delta < 0)
            {
                DataGridScrollViewer.PageDown();
            }
            e.Handled = true;
        }

        /// <summary>
        /// Arrow keys shift the horizontal offset by 60 per press; for example, 60 becomes 0 with
        /// Left or 120 with Right. Marking the event handled stops it bubbling to ancestors. Keys
        /// other than Left and Right are left alone.
        /// </summary>
        private void InvestmentDataGrid_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Left)
            {
                if (DataGridScrollViewer == null)
                    return;
                DataGridScrollViewer.ScrollToHorizontalOffset(DataGridScrollViewer.HorizontalOffset - Const_ScrollWidth);
                e.Handled = true;
            }
            else if (e.Key == Key.Right)
            {
                if (DataGridScrollViewer == null)
                    return;

                DataGridScrollViewer.ScrollToHorizontalOffset(DataGridScrollViewer.HorizontalOffset + Const_ScrollWidth);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Restricts the term box to whole numbers. Digits from either keyboard area and Tab pass,
        /// both point keys are refused, and everything else, including Backspace and Shift with a
        /// digit, is swallowed.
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
                // Equality with Shift means only Shift alone routes a top-row key to the rejection
                // at the end.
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
        /// The account values from UserManager are read at the moment of the double-click, so a
        /// change in role or status takes effect on the next double-click without rebuilding the
        /// view.
        /// </summary>
        private void InvestmentDataGrid_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var vm = DataContext as QueryInvestmentViewModel;
            if (vm != null
                && UserManager.CurrentTradeAccount.FinancingRoleStatusValue != FinancingRoleStatus.EndInvestNow//已经结束投资
                && UserManager.CurrentTradeAccount.FinancingRoleValue != FinancingRole.Fund)//不是基金身份
            {
                vm.InvestmentBuyCommand.Execute(null);
            }
        }

        /// <summary>
        /// Accepts a decimal rate: digits, a single point that may not be first, and at most four
        /// digits after the point when the caret is to its right. Tab passes through the keypad
        /// branch.
        /// </summary>
        private void Rate_OnKeyDown(object sender, KeyEventArgs e)
        {
            var tb = sender as TextBox;
            var text = tb.Text;
            int selectionStart = tb.SelectionStart;
            if ((e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || (e.Key == Key.Decimal || e.Key.ToString() == "Tab"))
            {
                // Caret at 0 with a point key would start the text with "."; a second point is
                // refused by the following check.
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
                // Four decimals are detected through the total length. With "0.5000", pointIndex 1
                // and length 6 exceed 5, so another digit after the point is refused, while
                // "0.500" (length 5) allows one more. Typing before the point is unaffected, and
                // Tab is exempt so focus can still move on.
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
            // Mirrors the keypad rules using OemPeriod as the point key, for top-row input without
            // Shift.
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
            // All other keys are swallowed, including Shift with a top-row key and editing keys
            // such as Backspace.
            e.Handled = true;
            return;
        }
        #endregion

    }
}
