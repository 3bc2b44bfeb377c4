/*
 * Shows a clickable legend for one indicator formula above the chart. SetIndicator stores the
 * formula and chart, copies the chart's font size and arrow setting onto the labels, and writes
 * the formula name in the color of the formula's first plot. For the main formula it appends the
 * chart's symbol and fills a panel with a " vs SYMBOL" entry for each active comparison plot found
 * in the pane's scale layers. The mouse handlers draw and remove a hover border, and a left press
 * raises Click. Setting Abbreviate reruns SetIndicator with the stored formula and chart.
 */
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.WPF.Primitives;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ZalriLia.Chart.WPF.Controls.Indicator
{
    /// <summary>
    /// The indicator legend displayed above the chart display.  This has the name of the indicator displayed on it, followed by the symbols it is compared with.
    /// </summary>
    public partial class IndicatorLegend : UserControl
    {
        /// <summary>
        /// Handlers receive only the mouse arguments and no sender.
        /// </summary>
        public delegate void ClickEventHandler(MouseEventArgs e);
        public event ClickEventHandler Click;
        private DisplayFormula currentIndicator = null;
        private Chart chartContainer = null;
        private bool _abbreviate = false;

        /// <summary>
        /// Creates a new instance of this class
        /// </summary>
        public IndicatorLegend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the legend
        /// </summary>
        /// <param name="displayFormula">the display formula that should be indicated on this legend</param>
        /// <param name="container">the chart that is displayed</param>
        internal void SetIndicator(DisplayFormula displayFormula, Chart container)
        {
            currentIndicator = displayFormula;
            chartContainer = container;
            // Both arguments are stored before this check so that a later Abbreviate change reuses
            // them; when either is null the labels are left as they were.
            if (currentIndicator == null || chartContainer == null) return;
            // All three labels follow the chart font size, and they are only written when the size
            // differs.
            if (lblMain.FontSize != container.ChartFontSize)
            {
                lblMain.FontSize = container.ChartFontSize;
                lblTop.FontSize = container.ChartFontSize;
                lblBot.FontSize = container.ChartFontSize;
            }
            // Compares the wanted state with the current one; Hidden rather than Collapsed keeps
            // the arrow's layout space.
            if (container.ShowLegendArrows != (pathDropArrow.Visibility == Visibility.Visible))
            {
                if (container.ShowLegendArrows)
                    pathDropArrow.Visibility = Visibility.Visible;
                else
                    pathDropArrow.Visibility = Visibility.Hidden;
            }
            // Without a formula model the font and arrow are still updated, but the name, color
            // and comparison entries stay as before.
            if (displayFormula.FormulaModel == null) return;
            if (_abbreviate)
            {
                lblMain.Text = displayFormula.FormulaModel.FormulaName;
            }
            else
            {
                lblMain.Text = displayFormula.FormulaModel.FormulaName;
            }
            // The symbol is appended directly after the name, with no separator.
            if (displayFormula.FormulaModel.IsMain) lblMain.Text += chartContainer.CurrentGoods.DisplaySymbol;

            lblMain.Foreground = new SolidColorBrush(displayFormula.FristPlotBrush());

            // The top and bottom labels are collapsed on every call that reaches this point.
            lblTop.Visibility = Visibility.Collapsed;
            lblBot.Visibility = Visibility.Collapsed;

            if (displayFormula.FormulaModel.IsMain == true)
            {
                // Old comparison entries are cleared on each call so that repeated calls don't
                // stack duplicates.
                stackCompare.Children.Clear();
                stackCompare.Visibility = Visibility.Collapsed;
                List<PlotBase> allPlotBase = new List<PlotBase>();
                // Plots are gathered from every scale layer of the pane that holds this formula,
                // not only from this formula's own layer.
                ChartPane pane = displayFormula.ScaleLayer.GetChartPane();
                foreach (ScaleLayer x in pane.AllScaleLayers)
                {
                    allPlotBase.AddRange(x.AllPlots);
                }

                // With no plots at all, the panel stays collapsed and empty.
                if (!allPlotBase.Any()) return;
                // The panel becomes visible whenever plots exist, even if none of them adds an
                // entry below.
                stackCompare.Visibility = Visibility.Visible;
                foreach (PlotBase x in allPlotBase)
                {
                    if (x is ComparisonPlot)
                    {
                        ComparisonPlot plot = x as ComparisonPlot;
                        // Inactive comparisons and those without goods are skipped; for example,
                        // two active comparisons with symbols A and B give "NAME" followed by " vs
                        // A" and " vs B", each in its own plot color.
                        if (plot.IsActive && plot.CurrentGoods != null)
                        {
                            TextBlock tb = new TextBlock() { FontSize = chartContainer.ChartFontSize, VerticalAlignment = VerticalAlignment.Center };
                            tb.Text = " vs " + plot.CurrentGoods.DisplaySymbol;
                            tb.Foreground = new SolidColorBrush(plot.CurrentPlotColor());
                            stackCompare.Children.Add(tb);
                        }
                    }
                }
            }
            else
            {
                stackCompare.Visibility = Visibility.Collapsed;
            }
        }

        private void borderMain_MouseEnter(object sender, MouseEventArgs e)
        {
            // Before SetIndicator has supplied a chart, hovering changes nothing.
            if (chartContainer == null) return;

            // The border color is chosen to contrast with the chart background: light gray on
            // dark, dark gray on light.
            if (chartContainer.IsDarkBackground)
            {
                this.borderMain.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 180, 180, 180));
            }
            else
            {
                this.borderMain.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 80, 80, 80));
            }
            this.borderMain.Background = new SolidColorBrush(Color.FromArgb(50, 120, 120, 120));
            this.borderMain.BorderThickness = new Thickness(1);
            // The padding drops by 1 on each side where the 1-pixel border appears, so border plus
            // padding stays the same and the content does not shift.
            this.borderMain.Padding = new Thickness(2, 0, 1, 0);
        }

        private void borderMain_MouseLeave(object sender, MouseEventArgs e)
        {
            // BorderBrush is not reset here; a zero thickness is enough to hide it.
            if (chartContainer == null) return;

            // Restores the full padding (3,1,2,1), which equals the hover padding plus the 1-pixel
            // border.
            this.borderMain.Padding = new Thickness(3, 1, 2, 1);
            this.borderMain.BorderThickness = new Thickness(0);
            this.borderMain.Background = new SolidColorBrush(Colors.Transparent);
        }

        private void borderMain_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Copying the event to a local first means a handler removed between the check and the
            // call cannot cause a null invocation.
            ClickEventHandler h = Click;

            if (h != null) h(e);
        }

        /// <summary>
        /// Gets or sets whether the indicator name is abbreviated; changing it redraws the legend
        /// </summary>
        public bool Abbreviate
        {
            get { return _abbreviate; }
            set
            {
                // Only a real change triggers a redraw.
                if (value != _abbreviate)
                {
                    _abbreviate = value;
                    this.SetIndicator(currentIndicator, chartContainer);
                }
            }
        }
    }
}
