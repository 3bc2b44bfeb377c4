/*
 * Serves as the abstract base for a plot that a Chart draws inside a ScaleLayer on behalf of an
 * IndicatorModel. Subclasses supply the calculation, the drawn elements, colours and legend pairs,
 * and GetElements wraps BuildPlot to apply the shared opacity. Data-change notifications either
 * delete the plot or reach SourceDataChange; deletion clears data, leaves the scale pane and
 * refreshes the chart. The chart and scale references are the shared state that deletion and
 * RemovedFromChart clear, and AddToXML writes the common settings to XML.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.Data.Models;
using ZalriLia.Chart.Infrastructure.Utilities;
using ZalriLia.Chart.WPF.Controls.Indicator;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives.Interfaces;
using ZalriLia.Chart.WPF.Controls;
using System.Windows.Controls;
using Microsoft.VisualBasic.CompilerServices;
using System.Xml.Linq;

namespace ZalriLia.Chart.WPF.Primitives
{
    public abstract class PlotBase : IToolTipControlProvider
    {
        /// <summary>
        /// Null until set by the constructor and again after RemovedFromChart; every use below
        /// except GetChart checks it first.
        /// </summary>
        protected Chart mChart;

        /// <summary>
        /// Starts empty; SetDataSource looks at its sources only when this is non-empty.
        /// </summary>
        protected string mPendingSourceUID;

        protected ScaleLayer mScale;

        private IndicatorModel _indicatorModel;

        private double _plotOpacity;

        private string _savedAsName;

        public IndicatorModel Indicator
        {
            get
            {
                return this._indicatorModel;
            }
            set
            {
                this._indicatorModel = value;
            }
        }

        public double PlotOpacity
        {
            get
            {
                return this._plotOpacity;
            }
            set
            {
                // Only a real change triggers a redraw, and only while the plot is attached to a
                // chart.
                if (value != this._plotOpacity)
                {
                    this._plotOpacity = value;
                    if (this.mChart != null)
                    {
                        this.mChart.Refresh(false);
                    }
                }
            }
        }

        public string SavedAsName
        {
            get
            {
                return this._savedAsName;
            }
            set
            {
                this._savedAsName = value;
            }
        }

        public ScaleLayer ScaleLayer
        {
            get
            {
                return this.mScale;
            }
            set
            {
                this.mScale = value;
            }
        }

        /// <summary>
        /// Returns the same model as Indicator.
        /// </summary>
        public IndicatorModel OutputSource
        {
            get
            {
                return this.Indicator;
            }
        }

        /// <summary>
        /// True for a plot that draws a compared instrument.
        /// </summary>
        internal bool IsComparison
        {
            get { return this is ComparisonPlot; }
        }

        public abstract void InitAsNew();

        public abstract void ReInstanceSources();

        public abstract void SourceDataChange(object change);

        /// <summary>
        /// Returns TimeSpan.Zero once the plot has no chart, for example after RemovedFromChart.
        /// </summary>
        public TimeSpan CurrentTimeFrame()
        {
            bool flag = this.mChart != null;
            TimeSpan result;
            if (flag)
            {
                result = this.mChart.CurrentTimeFrame;
            }
            else
            {
                result = TimeSpan.Zero;
            }
            return result;
        }

        public Chart GetChart()
        {
            return this.mChart;
        }

        /// <summary>
        /// Builds a new display object on each call rather than reusing one.
        /// </summary>
        public object GetControl()
        {
            return new IndicatorHierarchyDisplay(this);
        }

        /// <summary>
        /// Subclasses build the elements in BuildPlot; opacity is applied here so each one takes
        /// the plot's PlotOpacity, and a null result is passed through unchanged.
        /// </summary>
        public List<FrameworkElement> GetElements(Chart owner, ScaleLayer aScale, IDateScaler dateScale, IValueScaler valScale, Rect aRect)
        {
            List<FrameworkElement> list = this.BuildPlot(owner, aScale, dateScale, valScale, aRect);
            if (list != null)
            {
                foreach (FrameworkElement frameworkElement in list)
                {
                    frameworkElement.Opacity = this._plotOpacity;
                }
            }
            return list;
        }

        internal abstract List<FrameworkElement> BuildPlot(Chart owner, ScaleLayer aScale, IDateScaler dateScale, IValueScaler valScale, Rect aRect);

        internal abstract void Calculate();

        /// <summary>
        /// Opacity starts at 1.0, which is fully opaque.
        /// </summary>
        protected PlotBase()
        {
            this.mPendingSourceUID = "";
            this._plotOpacity = 1.0;
        }

        /// <summary>
        /// Runs the default constructor first so the defaults are set before the chart and model
        /// are stored.
        /// </summary>
        protected PlotBase(IndicatorModel indicatorModel, Chart parentchart) : this()
        {
            this.mChart = parentchart;
            this._indicatorModel = indicatorModel;
        }

        /// <summary>
        /// Clears the plot's data and drops its chart and scale references without refreshing;
        /// afterwards PlotOpacity changes no longer redraw.
        /// </summary>
        public void RemovedFromChart()
        {
            this.DeleteData();
            this.mChart = null;
            this.mScale = null;
        }

        internal abstract Color GetColor();

        internal abstract List<ControlPair> GetControlPairs(DateTime aDate, bool isDarkBackground, bool isForex);

        internal abstract List<ControlPair> GetControlPairs(DateTime aDate, bool isDarkBackground, int digites);

        internal abstract Color GetPlotColor();

        protected abstract void DeleteData();

        /// <summary>
        /// Order matters: the data is cleared, the plot is removed from its scale layer's pane, and
        /// the chart captured beforehand is refreshed so it redraws without the plot.
        /// </summary>
        internal void Delete()
        {
            this.DeleteData();
            Chart chart = this.mChart;
            if (this.mScale != null)
            {
                this.mScale.RemoveFromChartPane(this);
            }
            if (chart != null)
            {
                chart.Refresh(false);
            }
        }

        internal string Description()
        {
            string result = "";
            return result;
        }

        internal void SetDataSource(List<ILineDataSet> sources)
        {
            if (Operators.CompareString(this.mPendingSourceUID, "", false) != 0)
            {
                foreach (ILineDataSet current in sources)
                {
                    bool flag2 = true;
                    if (flag2)
                    {
                        break;
                    }
                }
            }
        }

        protected void AddToXML(XElement xml, List<object> args)
        {
            // VB string comparison treats null like an empty string, so a null or empty saved name
            // writes no attribute.
            if (Operators.CompareString(this._savedAsName, "", false) != 0)
            {
                xml.Add(new XAttribute("SavedName", this._savedAsName));
            }
            // double.ToString uses the current thread culture that LanguageManager.SetLanguage
            // sets, so 0.5 is written as "0,5" under a culture with a comma decimal separator.
            xml.Add(new XAttribute("Opacity", this._plotOpacity.ToString()));
        }

        internal abstract void ShowPlotEdit(FrameworkElement relativeTo);

        private void AddRemoveIndicators(MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// A PlotDeletingDataChange removes the plot entirely; any other change goes to the
        /// subclass, and GetObjectValue hands over a copy if the change is a boxed value type.
        /// </summary>
        private void OnDataChanged(object change)
        {
            if (change is PlotDeletingDataChange)
            {
                this.Delete();
            }
            else
            {
                this.SourceDataChange(RuntimeHelpers.GetObjectValue(change));
            }
        }

        private void OnDelete(object sender, EventArgs e)
        {
            this.Delete();
        }

        /// <summary>
        /// Recalculates before refreshing so the redraw shows the new values.
        /// </summary>
        private void RefreshChart()
        {
            this.Calculate();
            if (this.mChart != null)
            {
                this.mChart.Refresh(false);
            }
        }

        private void ShowPlotEdit(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Holds two lists of bar points, both created empty.
        /// </summary>
        private class BarPointLists
        {
            public List<IBarDataPoint> FirstPoints;

            public List<IBarDataPoint> SecondPoints;

            public BarPointLists()
            {
                this.FirstPoints = new List<IBarDataPoint>();
                this.SecondPoints = new List<IBarDataPoint>();
            }
        }
    }
}
