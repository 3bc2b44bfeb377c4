/*
 * Applies one real-time bar for a goods code to the chart on the UI thread. For the current goods
 * it merges the bar into the data set: a bar in the same minute as the last point replaces that
 * point, and a later bar is appended. Before appending, a gap of two minutes up to one day is
 * padded with zero-volume copies of the last point, and a bar from an earlier minute is dropped.
 * Bars for any other code go to the comparison data, and the chart is then redrawn.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using ZalriLia.Chart.Data;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.Infrastructure;
using ZalriLia.Chart.WPF.Helper;
using ZalriLia.Chart.WPF.Primitives;

namespace ZalriLia.Chart.WPF
{
    public partial class Chart : Control
    {
        public void UpdateGoods(string goodsCode, IBarDataPoint barDataPoint)
        {
            // Invoke runs the body synchronously on the UI dispatcher, so the caller waits and
            // DataPoints is only changed on that thread.
            DispatcherHelper.UIDispatcher.Invoke(new System.Action(() =>
            {
                if (this.CurrentGoods != null && goodsCode == this.CurrentGoods.GoodsCode)
                {
                    if (this.DataSet == null)
                    {
                        this.DataSet = new ChartDataSet();
                    }
                    if (this.DataSet.DataPoints == null)
                    {
                        this.DataSet.DataPoints = new List<ILineDataPoint>();
                    }
                    //仅当数据不为空且时间不一致时才添根据实时数据添加新K线柱
                    if (this.DataSet.DataPoints.Any())
                    {
                        //数据集最后一根K线的时间
                        var lastBarDataPoint = this.DataSet.DataPoints[this.DataSet.DataPoints.Count - 1];
                        // Despite its name this holds whole minutes: both dates lose their seconds
                        // before subtracting and the cast truncates. E.g. last bar 10:00:40 and
                        // new bar 10:03:05 give 10:03 minus 10:00 = 3.
                        var seconds = (int)(((barDataPoint.Date.AddSeconds(-barDataPoint.Date.Second)) - (lastBarDataPoint.Date.AddSeconds(-lastBarDataPoint.Date.Second))).TotalMinutes);
                        //小于0不进行任何操作
                        if (seconds < 0)
                        {
                            // Returning from the lambda also skips the time-sharing update and
                            // Refresh, so an older bar leaves the chart unchanged.
                            return;
                        }
                        else
                        {
                            //时间刻度相同-更新K线数据
                            if (seconds == 0)
                            {
                                // The incoming bar replaces the last one whole rather than being
                                // merged with it.
                                this.DataSet.DataPoints[this.DataSet.DataPoints.Count - 1] = barDataPoint;
                            }
                            else
                            {
                                //添加空缺时间刻度的数据
                                //空缺的刻度小于1天并且大于0
                                if (seconds >= 2 && seconds <= 60 * 24)
                                {
                                    var lastDataPoint = this.DataSet.DataPoints[this.DataSet.DataPoints.Count - 1];
                                    // A gap of n minutes gets n-1 fillers, so a gap of 3 adds two.
                                    // A gap of 1, or more than 1440, adds none.
                                    for (var i = 0; i < seconds - 1; i++)
                                    {
                                        // Each filler entry is a separate copy of the last bar
                                        // with zero volume, dated one minute after the entry
                                        // before it.
                                        var fillerDataPoint = CopyFillerDataPoint(lastDataPoint);
                                        // Offsets count from the last real bar and keep its
                                        // seconds, so with the last bar at 10:00:40 the fillers
                                        // are dated 10:01:40 and 10:02:40.
                                        fillerDataPoint.Date = lastDataPoint.Date.AddMinutes(i + 1);
                                        if (fillerDataPoint is IBarDataPoint)
                                        {
                                            (fillerDataPoint as IBarDataPoint).Volume = 0;
                                        }
                                        this.DataSet.DataPoints.Add(fillerDataPoint);
                                    }
                                }
                                // The incoming bar is appended after any fillers, for every
                                // positive gap.
                                this.DataSet.DataPoints.Add(barDataPoint);
                            }
                        }
                    }
                    else
                    {
                        this.DataSet.DataPoints.Add(barDataPoint);
                    }
                    //计算分时均线
                    if (this.timeSharingFormulaModel != null)
                    {
                        // Runs after an append or a replace, always with the incoming bar.
                        this.timeSharingFormulaModel.UpdatePointSharing(barDataPoint);
                    }
                }
                else
                {
                    // A code other than the current goods, or no current goods at all, sends the
                    // bar to the comparison data.
                    UpdateComparisonData(goodsCode, barDataPoint);
                }
                this.Refresh(true);
            }));
        }

        /// <summary>
        /// Returns a shallow copy of the same runtime type via object.MemberwiseClone, so
        /// reference-type fields are shared with the source.
        /// </summary>
        internal static ILineDataPoint CopyFillerDataPoint(ILineDataPoint source)
        {
            return (ILineDataPoint)typeof(object)
                .GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(source, null);
        }
    }
}
