/*
 * Computes values for two-point chart drawings from the data of the first plot on the last scale,
 * taken between two dates. GetLinkedPlot supplies the data set, or null, which makes every
 * calculation leave its output unchanged or return zero. Each calculation sorts the two dates into
 * order and then scans backward to find the matching point indexes. It then finds the high/low
 * range, fits a least-squares line with or without its largest deviation, or computes the standard
 * deviation or standard error over the points between those indexes, inclusive.
 */
using System;
using System.Linq;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.WPF.Primitives.Interfaces;

namespace ZalriLia.Chart.WPF.Primitives.Drawing
{
    public abstract class Drawing2PointLinkedBase : Drawing2PointBase
    {
        #region GetLinkedPlot

        /// <summary>
        /// Returns the line data set only when the first plot in mLastScale.AllPlots is a LinePlot;
        /// a missing scale, an empty plot list or any other plot type gives null.
        /// </summary>
        protected ILineDataSetWithUid GetLinkedPlot()
        {
            if ((mLastScale != null) && (mLastScale.AllPlots.Count > 0)) {
                PlotBase basePlot = mLastScale.AllPlots[0];
                if (basePlot is LinePlot) {
                    return ((LinePlot)basePlot).GetLineDataSet();
                }
            }
            return null;
        }
        #endregion

        #region MinMax for Points

        /// <summary>
        /// High and Low are left untouched when there is no linked plot or when either date comes
        /// before every point, so callers should set them to sensible defaults first.
        /// </summary>
        protected void CalcHighLowForPoints(DateTime date1, DateTime date2, ref float High, ref float Low)
        {
            var plot = this.GetLinkedPlot();
            if (plot != null) {
                int Found = -1;
                int Found1 = -1;

                DateTime Date1 = date1;
                DateTime Date2 = date2;

                // Swapping lets callers pass the dates in either order; afterwards Date1 is never
                // later than Date2.
                if (DateTime.Compare(Date1, Date2) > 0) {
                    DateTime tDate = Date1;

                    Date1 = Date2;
                    Date2 = tDate;
                }

                // Scanning from the end, each index is the highest one whose date is not after its
                // target date. Any index found for Date1 also satisfies Date2, so Found1 is never
                // below Found.
                for (int ix = plot.DataPoints.Count - 1; ix >= 0; ix--) {
                    if (Found1 == -1 && DateTime.Compare(plot.DataPoints[ix].Date, Date2) <= 0) {
                        Found1 = ix;
                    }

                    if (Found == -1 && DateTime.Compare(plot.DataPoints[ix].Date, Date1) <= 0) {
                        Found = ix;
                    }

                    if (Found1 >= 0 && Found >= 0) {
                        break;
                    }
                }

                if ((Found != -1) && (Found1 != -1)) {
                    for (int ix = Found; ix <= Found1; ix++) {
                        // The first point in the range seeds High and Low, so values left in them
                        // from the caller do not affect the result.
                        if (ix == Found) {
                            // OHLC points add their High and Low to the range; other points add
                            // only their single Value to both.
                            if (plot.DataPoints[ix] is IOHLCDataPoint) {
                                High = ((IOHLCDataPoint)plot.DataPoints[ix]).High;
                                Low = ((IOHLCDataPoint)plot.DataPoints[ix]).Low;
                            }
                            else {
                                High = plot.DataPoints[ix].Value;
                                Low = plot.DataPoints[ix].Value;
                            }
                        }
                        else {
                            if (plot.DataPoints[ix] is IOHLCDataPoint) {
                                High = Math.Max(High, ((IOHLCDataPoint)plot.DataPoints[ix]).High);
                                Low = Math.Min(Low, ((IOHLCDataPoint)plot.DataPoints[ix]).Low);
                            }
                            else {
                                High = Math.Max(High, plot.DataPoints[ix].Value);
                                Low = Math.Min(Low, plot.DataPoints[ix].Value);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Least Squares Regression

        /// <summary>
        /// Val1 and Val2 receive the fitted line's values at the first and last points in the
        /// range; the fit uses only each point's Value, never OHLC High or Low.
        /// </summary>
        protected void CalcRegressionForPoints(DateTime Date1, DateTime Date2, ref float Val1, ref float Val2)
        {
            var plot = this.GetLinkedPlot();
            if (plot != null) {
                int Found = -1;
                int Found1 = -1;

                DateTime date1 = Date1;
                DateTime date2 = Date2;
                // bSwap records whether the dates came in reverse order, so each result can be
                // written back to the output that belongs to its own date argument.
                bool bSwap = false;

                if (DateTime.Compare(date1, date2) > 0) {
                    bSwap = true;

                    DateTime tDate = date1;

                    date1 = date2;
                    date2 = tDate;
                }
                for (int ix = plot.DataPoints.Count - 1; ix >= 0; ix--) {
                    if (Found1 == -1 && DateTime.Compare(plot.DataPoints[ix].Date, date2) <= 0) {
                        Found1 = ix;
                    }

                    if (Found == -1 && DateTime.Compare(plot.DataPoints[ix].Date, date1) <= 0) {
                        Found = ix;
                    }

                    if (Found1 >= 0 && Found >= 0) {
                        break;
                    }
                }

                if ((Found != -1) && (Found1 != -1)) {
                    // N is at least 1 because Found1 is never below Found.
                    int N = Found1 - Found + 1;

                    if (N != 0) {
                        int from = Found;
                        int to = Found1;

                        double sumX = 0, sumY = 0, sumXY = 0, sumSqrX = 0;

                        for (int ix = from; ix <= to; ix++) {
                            // X numbers the points 1..N from the start of the range. It uses point
                            // position, not time, so gaps between dates do not stretch the line.
                            int X = (ix - Found + 1);
                            
                            sumX += X;
                            sumY += plot.DataPoints[ix].Value;
                            sumXY += plot.DataPoints[ix].Value * X;
                            sumSqrX += Math.Pow(X, 2);
                        }

                        // The denominator is N·Σx² − (Σx)². It is zero only when N is 1 (1·1 − 1²
                        // = 0), so a single-point range leaves Val1 and Val2 unchanged.
                        if ((N * sumSqrX - (Math.Pow(sumX, 2))) != 0) {
                            // dA is the slope and dB the intercept. Example: Values 2, 4, 6 give
                            // Σx=6, Σy=12, Σxy=28, Σx²=14, so dA=(84−72)/(42−36)=2 and
                            // dB=(12−12)/3=0.
                            double dA = (N * sumXY - (sumX * sumY)) / (N * sumSqrX - Math.Pow(sumX, 2));
                            double dB = (sumY - dA * sumX) / N;


                            // The line is evaluated at X=1 and X=N, which gives 2 and 6 in the
                            // example. When the dates were swapped, those values go to Val2 and
                            // Val1 instead.
                            if (bSwap) {
                                Val2 = (float)(dA * 1 + dB);
                                Val1 = (float)(dA * N + dB);
                            }
                            else {
                                Val1 = (float)(dA * 1 + dB);
                                Val2 = (float)(dA * N + dB);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fits the same line as CalcRegressionForPoints and also returns the largest distance
        /// between the line and any point in the range. The result is 0 when no line could be
        /// fitted.
        /// </summary>
        protected float CalcRaffRegressionForPoints(DateTime Date1, DateTime Date2, ref float Val1, ref float Val2)
        {
            var plot = this.GetLinkedPlot();
            float DeviationMax = 0;

            if (plot != null) {
                int Found = -1;
                int Found1 = -1;

                DateTime date1 = Date1;
                DateTime date2 = Date2;
                bool bSwap = false;

                if (DateTime.Compare(date1, date2) > 0) {
                    bSwap = true;

                    DateTime tDate = date1;

                    date1 = date2;
                    date2 = tDate;
                }
                for (int ix = plot.DataPoints.Count - 1; ix >= 0; ix--) {
                    if (Found1 == -1 && DateTime.Compare(plot.DataPoints[ix].Date, date2) <= 0) {
                        Found1 = ix;
                    }

                    if (Found == -1 && DateTime.Compare(plot.DataPoints[ix].Date, date1) <= 0) {
                        Found = ix;
                    }

                    if (Found1 >= 0 && Found >= 0) {
                        break;
                    }
                }

                if ((Found != -1) && (Found1 != -1)) {
                    int N = Found1 - Found + 1;

                    if (N != 0) {
                        int from = Found;
                        int to = Found1;

                        double sumX = 0, sumY = 0, sumXY = 0, sumSqrX = 0;

                        for (int ix = from; ix <= to; ix++) {
                            int X = (ix - Found + 1);

                            sumX += X;
                            sumY += plot.DataPoints[ix].Value;
                            sumXY += plot.DataPoints[ix].Value * X;
                            sumSqrX += Math.Pow(X, 2);
                        }

                        if ((N * sumSqrX - (Math.Pow(sumX, 2))) != 0) {
                            double dA = (N * sumXY - (sumX * sumY)) / (N * sumSqrX - Math.Pow(sumX, 2));
                            double dB = (sumY - dA * sumX) / N;


                            if (bSwap) {
                                Val2 = (float)(dA * 1 + dB);
                                Val1 = (float)(dA * N + dB);
                            }
                            else {
                                Val1 = (float)(dA * 1 + dB);
                                Val2 = (float)(dA * N + dB);
                            }

                            // Deviation starts at zero, so the returned value is never negative.
                            float Deviation = 0;

                            for (int ix = Found; ix <= Found1; ix++) {
                                // yForDup is the fitted line's value at this point's position,
                                // using the same 1-based X as the fit.
                                float yForDup = (float)(dA * (ix - Found + 1) + dB);
                                float val1, val2;

                                // For OHLC points the distance is measured to both High and Low,
                                // and the larger one counts. This means the channel width covers
                                // whole bars even though the fit used only Value.
                                if (plot.DataPoints[ix] is IOHLCDataPoint) {
                                    val1 = Math.Abs(yForDup - ((IOHLCDataPoint)plot.DataPoints[ix]).High);
                                    val2 = Math.Abs(yForDup - ((IOHLCDataPoint)plot.DataPoints[ix]).Low);
                                }
                                else {
                                    val1 = Math.Abs(yForDup - plot.DataPoints[ix].Value);
                                    val2 = Math.Abs(yForDup - plot.DataPoints[ix].Value);
                                }

                                Deviation = Math.Max(Deviation, Math.Max(val1, val2));
                            }

                            DeviationMax = Deviation;
                        }
                    }
                }
            }

            return DeviationMax;
        }
        #endregion

        #region Standard Deviation/Error
        /// <summary>
        /// Returns the population standard deviation of Value over the range, dividing by the count
        /// rather than count minus one. The result is 0 when there is no linked plot or when the
        /// start date precedes all data.
        /// </summary>
        protected float StandardDeviationBetweenPoints(DateTime Date1, DateTime Date2)
        {
            ILineDataSet plot = GetLinkedPlot();
            float result = 0;

            if (plot != null) {
                int Found = -1;
                int Found1 = -1;

                DateTime date1 = Date1;
                DateTime date2 = Date2;

                if (DateTime.Compare(date1, date2) > 0) {
                    DateTime tDate = date1;

                    date1 = date2;
                    date2 = tDate;
                }
                for (int ix = plot.DataPoints.Count - 1; ix >= 0; ix--) {
                    if (Found1 == -1 && DateTime.Compare(plot.DataPoints[ix].Date, date2) <= 0) {
                        Found1 = ix;
                    }

                    if (Found == -1 && DateTime.Compare(plot.DataPoints[ix].Date, date1) <= 0) {
                        Found = ix;
                    }

                    if (Found1 >= 0 && Found >= 0) {
                        break;
                    }
                }

                if ((Found != -1) && (Found1 != -1)) {
                    int wide = Found1 - Found + 1;

                    if (wide != 0) {
                        int from = Found;
                        int to = Found1;
                        double avg = 0;
                        // First pass computes the mean. Example: Values 2, 4, 6 average to 4.
                        for(int ix = from; ix <= to; ix++) {
                            avg += plot.DataPoints[ix].Value;
                        }

                        avg = avg / wide;
                        {
                            double sum = 0;

                            for (int ix = Found; ix <= Found1; ix++) {
                                // Second pass sums squared differences from the mean. In the
                                // example this is 4 + 0 + 4 = 8, and 8 / 3 ≈ 2.667 gives a result
                                // of about 1.633.
                                sum = sum + Math.Pow(plot.DataPoints[ix].Value - avg, 2);
                            }
                            // Because the sum of squares is never negative, Math.Abs does not
                            // change the value. A single point gives 0.
                            sum = Math.Abs(sum / wide);
                            result = (float)Math.Sqrt(sum);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same population standard deviation as StandardDeviationBetweenPoints, divided by the
        /// square root of the point count. It returns 0 in the same cases.
        /// </summary>
        protected float StandardErrorBetweenPoints(DateTime Date1, DateTime Date2)
        {
            ILineDataSet plot = GetLinkedPlot();
            float result = 0;

            if (plot != null) {
                int Found = -1;
                int Found1 = -1;

                DateTime date1 = Date1;
                DateTime date2 = Date2;

                if (DateTime.Compare(date1, date2) > 0) {
                    DateTime tDate = date1;

                    date1 = date2;
                    date2 = tDate;
                }
                for (int ix = plot.DataPoints.Count - 1; ix >= 0; ix--) {
                    if (Found1 == -1 && DateTime.Compare(plot.DataPoints[ix].Date, date2) <= 0) {
                        Found1 = ix;
                    }

                    if (Found == -1 && DateTime.Compare(plot.DataPoints[ix].Date, date1) <= 0) {
                        Found = ix;
                    }

                    if (Found1 >= 0 && Found >= 0) {
                        break;
                    }
                }

                if ((Found != -1) && (Found1 != -1)) {
                    int wide = Found1 - Found + 1;

                    if (wide != 0) {
                        int from = Found;
                        int to = Found1;
                        double avg = 0;
                        for (int ix = from; ix <= to; ix++) {
                            avg += plot.DataPoints[ix].Value;
                        }

                        avg = avg / wide;
                        {
                            double sum = 0;

                            for (int ix = Found; ix <= Found1; ix++) {
                                sum = sum + Math.Pow(plot.DataPoints[ix].Value - avg, 2);
                            }
                            sum = Math.Abs(sum / wide);
                            // In the 2, 4, 6 example, 1.633 / √3 ≈ 0.943.
                            result = (float)(Math.Sqrt(sum) / Math.Sqrt(wide));
                        }
                    }
                }
            }
            return result;
        }
        #endregion


        /// <summary>
        /// Re-declaring the member as abstract makes every concrete drawing derived from this class
        /// provide its own answer.
        /// </summary>
        public abstract override bool CanPlotOnAllSymbols();
    }
}
