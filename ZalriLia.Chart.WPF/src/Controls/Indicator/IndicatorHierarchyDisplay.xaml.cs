/*
 * Shows the chain of plots that feed a given plot, one indented row per plot. The constructor
 * follows each plot's OutputSource back to the line plot whose data set is that same object, and
 * stops when none matches. FindPlotForOutput finds that plot by scanning every pane, scale layer
 * and plot of the owning chart. Rows are then added from the far end of the chain down to the
 * starting plot. The chart must be stored before the walk because the search reads its panes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.VisualBasic.CompilerServices;
using ZalriLia.Chart.Data.Models;
#pragma warning disable RCS1090

namespace ZalriLia.Chart.WPF.Controls.Indicator
{
    public partial class IndicatorHierarchyDisplay
    {

        /// <summary>
        /// Assigned first in the constructor, because FindPlotForOutput reads its panes during the
        /// chain walk.
        /// </summary>
        Chart chartContainer;
        public IndicatorHierarchyDisplay(Primitives.PlotBase aPlot)
        {


            InitializeComponent();
            try
            {
                chartContainer = aPlot.ScaleLayer.GetChartPane().GetChart();

                List<Primitives.PlotBase> Items = new List<Primitives.PlotBase>();
                Primitives.PlotBase aGetInput = aPlot;

                // Each pass adds the current plot and moves to the line plot whose data set is the
                // current plot's OutputSource; a null result ends the chain.
                while ((aGetInput != null))
                {
                    Items.Add(aGetInput);
                    aGetInput = FindPlotForOutput(aGetInput.OutputSource);
                }

                // Reversed so the furthest source comes first and the given plot last, with the
                // deepest indent.
                Items.Reverse();

                Double aMarginIndent = 0;
                bool bShowTree = false;


                IEnumerator<Primitives.PlotBase> iter;



                iter = Items.GetEnumerator();
                while (iter.MoveNext())
                {

                    Primitives.PlotBase item = iter.Current;
                    // The first row gets indent 0 and no tree marker. After it, the indent goes 0
                    // to 8 to 16, so the rows after it get 16, 24, 32 and so on, each with the
                    // marker shown.
                    HierarchyItem aNewItem = new HierarchyItem(item.Description(), item.GetColor(), bShowTree, aMarginIndent);
                    bShowTree = true;
                    if (aMarginIndent == 0)
                    {
                        aMarginIndent = aMarginIndent + 8;
                    }
                    aMarginIndent += 8;

                    this.LayoutRoot.Children.Add(aNewItem);
                }

                this.borderMain.Background = chartContainer.ChartBackground;
            }
            catch (Exception exc1)
            {
                // Any failure is dropped: rows already added stay, and the background may be left
                // unset.
                ProjectData.SetProjectError(exc1);
                ProjectData.ClearProjectError();

            }
        }
        private Primitives.PlotBase FindPlotForOutput(IndicatorModel @out)
        {
           IEnumerator<ChartPane> iterPanes;
            


            iterPanes = chartContainer.AllPanes().GetEnumerator();

            while (iterPanes.MoveNext())
            {
                ChartPane aPane = iterPanes.Current;
                IEnumerator<Primitives.ScaleLayer> iterLayer;

                iterLayer = aPane.AllScaleLayers.GetEnumerator();
                while (iterLayer.MoveNext())
                {

                    Primitives.ScaleLayer aLayer = iterLayer.Current;

                    IEnumerator<Primitives.PlotBase> iterPlots;

                    iterPlots = aLayer.AllPlots.GetEnumerator();
                    while (iterPlots.MoveNext())
                    {

                        Primitives.PlotBase plt = iterPlots.Current;
                        if (plt is Primitives.LinePlot)
                        {
                            if (ReferenceEquals(((Primitives.LinePlot)plt).GetDataSet(), @out))
                            {

                                Primitives.PlotBase input = plt;

                                return input;

                            }

                        }

                    }

                }


            }

            return null;
        }
    }
}
