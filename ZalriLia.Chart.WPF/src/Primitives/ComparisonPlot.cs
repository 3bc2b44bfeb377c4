/*
 * Overlays a comparison instrument's series on the chart, rescaled so that it starts at the value
 * scaler's percent baseline and can be read against the main series. Changes to CurrentGoods,
 * IsActive or TimeFrame go through UpdateData, which either drops the ChartDataSet or refills it
 * from one of the chart's comparison dictionaries, chosen by cycle type. BuildPlot draws only
 * while active: GetComparisonList takes the visible slice of OutputSource.CalculateDataPoints, and
 * the plot turns it into line segments or candles through a PlotPainter. DataChanged events on the
 * current Data are routed through SourceDataChange to a chart refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Microsoft.VisualBasic.CompilerServices;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.Data.Models;
using ZalriLia.Chart.Infrastructure.Utilities;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives.Interfaces;
using Xceed.Wpf.Toolkit;
namespace ZalriLia.Chart.WPF.Primitives
{
	public class ComparisonPlot : LinePlot
	{
		/// <summary>
		/// The compared instrument; its Symbol keys the non-time-sharing dictionary and labels the
		/// pointer value, and its GoodsCode keys the time-share dictionary.
		/// </summary>
		private GoodsInfo _currentGoods;
		private ChartDataSet _data;
		private bool _isActive;
		/// <summary>
		/// Both constructors default this to one day; only an actual change calls UpdateData.
		/// </summary>
		private TimeSpan _timeSpan;
		/// <summary>
		/// Leaves mChart unset, so the chart must be assigned before IsActive and CurrentGoods are
		/// both set, because UpdateData then reads mChart's dictionaries.
		/// </summary>
		public ComparisonPlot()
		{
			this._timeSpan = new TimeSpan(1, 0, 0, 0);
			this._isActive = false;
			this.Data = new ChartDataSet();
		}
		/// <summary>
		/// CurrentGoods is assigned while _isActive is false and Data is still null, so the
		/// resulting UpdateData takes the clearing branch and returns at once without touching the
		/// dictionaries.
		/// </summary>
		public ComparisonPlot(IndicatorModel indeicator, Chart chart, GoodsInfo goodsInfo) : base(indeicator, chart)
		{
			this.mChart = chart;
			this.CurrentGoods = goodsInfo;
			this._timeSpan = new TimeSpan(1, 0, 0, 0);
			this._isActive = false;
			this.Data = new ChartDataSet();
			this.UpdateOutData();
		}
		public GoodsInfo CurrentGoods
		{
			get
			{
				return this._currentGoods;
			}
			// Counts as a change when an existing goods is cleared, when a goods is set where none
			// was, or when the symbols differ under binary comparison. A different object with the
			// same Symbol is ignored, so UpdateData does not run.
			set
			{
				bool isCleared;
				if (value == null)
				{
					isCleared = (this._currentGoods != null);
				}
				else
				{
					isCleared = false;
				}
				bool changed;
				if (isCleared)
				{
					changed = true;
				}
				else
				{
					bool isNewlySet;
					if (value != null)
					{
						isNewlySet = (this._currentGoods == null);
					}
					else
					{
						isNewlySet = false;
					}
					changed = isNewlySet;
					if (!changed)
					{
						changed = (value != null && this._currentGoods != null && Operators.CompareString(this._currentGoods.Symbol, value.Symbol, false) != 0);
					}
				}
				if (changed)
				{
					this._currentGoods = value;
					this.UpdateData();
				}
			}
		}
		public virtual ChartDataSet Data
		{
			get
			{
				return this._data;
			}
			// A fresh delegate can remove the earlier subscription because delegates compare equal
			// by target and method. Assigning null only unsubscribes.
			set
			{
				LineDataSetDataChangedEventHandler handler = new LineDataSetDataChangedEventHandler(this.OnDataChanged);
				if (this._data != null)
				{
					this._data.DataChanged -= handler;
				}
				this._data = value;
				if (this._data != null)
				{
					this._data.DataChanged += handler;
				}
			}
		}
		public bool IsActive
		{
			get
			{
				return this._isActive;
			}
			set
			{
				if (value != this._isActive)
				{
					this._isActive = value;
					this.UpdateData();
				}
			}
		}
		public TimeSpan TimeFrame
		{
			get
			{
				return this._timeSpan;
			}
			set
			{
				if (value != this._timeSpan)
				{
					this._timeSpan = value;
					this.UpdateData();
				}
			}
		}
		/// <summary>
		/// The base handling runs first, then a full chart refresh. Without a chart only the base
		/// handling happens.
		/// </summary>
		public override void SourceDataChange(object change)
		{
			base.SourceDataChange(change);
			if (this.mChart != null)
			{
				this.mChart.Refresh(true);
			}
		}
		/// <summary>
		/// Always returns a new empty list, so this plot adds no legend buttons.
		/// </summary>
		internal List<FrameworkElement> AddLegendButton()
		{
			return new List<FrameworkElement>();
		}
		/// <summary>
		/// Stores the owner and scale for later use by GetComparisonList and UpdateData. When
		/// inactive it returns an empty list, not null. Line draws solid segments, Candlestick
		/// draws candles, and any other plot type draws a dashed 3-on-3 line.
		/// </summary>
		internal override List<FrameworkElement> BuildPlot(Chart owner, ScaleLayer aScale, IDateScaler dateScale, IValueScaler valScale, Rect aRect)
		{
			List<FrameworkElement> result;
			this.mChart = owner;
			this.mScale = aScale;
			if (!this._isActive)
			{
				result = new List<FrameworkElement>();
			}
			else
			{
				PlotPainter painter = new PlotPainter(aRect, null, 1.2);
				switch (base.Indicator.LinePlotType)
				{
				case LinePlotType.Line:
					this.BuildAreaLine(painter, dateScale, valScale, aRect);
					break;
				case LinePlotType.Candlestick:
					this.BuildCandlestickPoints(painter, dateScale, valScale, aRect);
					break;
				default:
					painter.DashStyle = new DoubleCollection
					{
						3.0,
						3.0
					};
					this.BuildAreaLine(painter, dateScale, valScale, aRect);
					break;
				}
				List<FrameworkElement> plot = painter.GetGraph();
				// The overlay elements are made invisible to hit testing, so mouse input reaches
				// whatever lies beneath them.
				if (plot != null && plot.Any<FrameworkElement>())
				{
					foreach (FrameworkElement element in plot)
					{
						element.IsHitTestVisible = false;
					}
				}
				result = plot;
			}
			return result;
		}
		/// <summary>
		/// Forex values are shown with 4 decimals and everything else with 2.
		/// </summary>
		internal override List<ControlPair> GetControlPairs(DateTime aDate, bool isDarkBackground, bool isForex)
		{
			int digits;
			if (isForex)
			{
				digits = 4;
			}
			else
			{
				digits = 2;
			}
			return this.GetControlPairs(aDate, isDarkBackground, digits);
		}
		internal override List<ControlPair> GetControlPairs(DateTime aDate, bool isDarkBackground, int digits)
		{
			List<ControlPair> pairs = new List<ControlPair>();
			if (this._isActive && this.OutputSource != null && this.OutputSource.CalculateDataPoints != null)
			{
				List<ILineDataPoint> values = this.OutputSource.CalculateDataPoints;
				// Scans from the newest point backwards and stops at the first exact date match,
				// so at most one pair is returned.
				for (int i = values.Count - 1; i >= 0; i += -1)
				{
					if (DateTime.Compare(values[i].Date, aDate) == 0 && this._currentGoods != null)
					{
						pairs.Add(this.GetPointerPair(this._currentGoods.Symbol, this.GetPlotColor(), values[i].Value, false, digits, false));
						break;
					}
				}
			}
			return pairs;
		}
		internal void UpdateOutData()
		{
		}
		/// <summary>
		/// _currentGoods is cleared first so that UpdateData takes its clearing branch, which
		/// already deletes Data and nulls it through the setter. The check below therefore normally
		/// finds nothing left.
		/// </summary>
		protected override void DeleteData()
		{
			base.DeleteData();
			this._currentGoods = null;
			this.UpdateData();
			if (this._data != null)
			{
				this._data.OnDelete();
				this._data = null;
			}
		}
		/// <summary>
		/// The indicator argument is ignored; the result is always the current plot colour.
		/// </summary>
		protected Color UpBrush(IndicatorModel indicator)
		{
			return this.CurrentPlotColor();
		}
		private void BuildAreaLine(PlotPainter painter, IDateScaler dateScale, IValueScaler valScale, Rect aRect)
		{
			List<ILineDataPoint> comparisonList = this.GetComparisonList(dateScale);
			if (comparisonList == null)
			{
				return;
			}
			if (!comparisonList.Any<ILineDataPoint>())
			{
				return;
			}
			// The multiplier maps the series onto the percent baseline. For example, with a
			// baseline of 100 and a first point of 50 it becomes 2, so a later 55 plots at 110.
			// The cast means any scaler other than ValueScalerArithmetic throws
			// InvalidCastException.
			float baseValue = 1f;
			if (this.mChart != null && this.mChart.CycleType == CycleType.TimeSharing)
			{
				// For CycleType.TimeSharing the scale is based on PreClose instead of the first point. A
				// PreClose of zero leaves the multiplier at 1 and avoids dividing by zero.
				if (Math.Abs(this.CurrentGoods.PreClose) > 0f)
				{
					baseValue = (float)((ValueScalerArithmetic)valScale).GetPercentBaseline() / this.CurrentGoods.PreClose;
				}
			}
			else
			{
				baseValue = (float)((ValueScalerArithmetic)valScale).GetPercentBaseline() / (float)comparisonList[0].Value;
			}
			// Draws one segment per consecutive pair. A pair is skipped when either date has no
			// scale index or a negative X, or when both map to the same X, which would give a
			// zero-length line.
			for (int i = 1; i < comparisonList.Count; i++)
			{
				int startIndex = dateScale.IndexFromDate(comparisonList[i - 1].Date);
				int endIndex = dateScale.IndexFromDate(comparisonList[i].Date);
				if (startIndex >= 0 && endIndex >= 0)
				{
					float startX = dateScale.XforDate(comparisonList[i - 1].Date);
					float endX = dateScale.XforDate(comparisonList[i].Date);
					if (startX >= 0f && endX >= 0f)
					{
						if (!startX.Equals(endX))
						{
							LineGeometry geo = new LineGeometry
							{
								StartPoint = new Point((double)startX, 0.5 + valScale.ScaledY(comparisonList[i - 1].Value * (double)baseValue, aRect)),
								EndPoint = new Point((double)endX, 0.5 + valScale.ScaledY(comparisonList[i].Value * (double)baseValue, aRect))
							};
							painter.AddLine(geo, this.CurrentPlotColor());
						}
					}
				}
			}
		}
		private void BuildCandlestickPoints(PlotPainter painter, IDateScaler dateScale, IValueScaler valScale, Rect aRect)
		{
			List<ILineDataPoint> comparisonList = this.GetComparisonList(dateScale);
			if (comparisonList == null)
			{
				return;
			}
			if (!comparisonList.Any<ILineDataPoint>())
			{
				return;
			}
			int index = 0;
			// Candles always scale from the first visible point, even for CycleType.TimeSharing.
			float baseValue = (float)((ValueScalerArithmetic)valScale).GetPercentBaseline() / (float)comparisonList[index].Value;
			// Half the body width is 30% of the date spacing, rounded. With a spacing of 10, dx is
			// 3 and each body is 6 pixels wide.
			float dx = (float)((int)Math.Round(0.3 * dateScale.DistanceBetweenDates()));
			// The start index is computed on the already filtered list, and DateVisible rejects
			// points past the visible range.
			int firstIndex = dateScale.FirstVisibleIndexFromData(comparisonList);
			int lastIndex = comparisonList.Count;
			for (int i = firstIndex; i < lastIndex; i++)
			{
				ILineDataPoint dp = comparisonList[i];
				if (dateScale.DateVisible(dp.Date))
				{
					// Points that do not carry open, high, low and close values are skipped.
					IOHLCDataPoint cdp = dp as IOHLCDataPoint;
					if (cdp != null)
					{
						float midX = (float)((int)Math.Round((double)dateScale.XforDate(cdp.Date)));
						Color fillColor = this.CurrentPlotColor();
						bool isIncreasing = false;
						bool isDecreasing = false;
						if (cdp.Close > cdp.Open)
						{
							isIncreasing = true;
						}
						else if (cdp.Close < cdp.Open)
						{
							isDecreasing = true;
						}
						Rect bodyRect;
						// A candle with equal open and close becomes a horizontal stroke 2·dx
						// wide, extended half a pixel on each side.
						if (!isIncreasing && !isDecreasing)
						{
							bodyRect = new Rect((double)(midX - dx + 0.5f), 0.5 + valScale.ScaledY((double)((float)cdp.Open * baseValue), aRect), (double)(2f * dx), 0.0);
							LineGeometry geo = new LineGeometry
							{
								StartPoint = new Point(bodyRect.X - 0.5, bodyRect.Y),
								EndPoint = new Point(bodyRect.Right + 0.5, bodyRect.Y)
							};
							painter.AddLine(geo, fillColor);
						}
						else if (isIncreasing)
						{
							// For a rising candle the body runs from the scaled Close down to the
							// scaled Open. FillComparisonCandle chooses between a filled body and
							// an outlined body.
							bodyRect = new Rect((double)(midX - dx + 0.5f), 0.5 + valScale.ScaledY((double)((float)cdp.Close * baseValue), aRect), (double)(2f * dx), 0.0);
							bodyRect.Height = 0.5 + valScale.ScaledY((double)((float)cdp.Open * baseValue), aRect) - bodyRect.Top;
							RectangleGeometry geo = new RectangleGeometry
							{
								Rect = bodyRect
							};
							if (this.mChart.FillComparisonCandle)
							{
								painter.AddShape(geo, fillColor);
							}
							else
							{
								painter.AddLine(geo, fillColor);
							}
						}
						else
						{
							// A falling candle mirrors the rising case, with the body running from
							// the scaled Open to the scaled Close.
							bodyRect = new Rect((double)(midX - dx + 0.5f), 0.5 + valScale.ScaledY((double)((float)cdp.Open * baseValue), aRect), (double)(2f * dx), 0.0);
							bodyRect.Height = 0.5 + valScale.ScaledY((double)((float)cdp.Close * baseValue), aRect) - bodyRect.Top;
							RectangleGeometry geo = new RectangleGeometry
							{
								Rect = bodyRect
							};
							if (this.mChart.FillComparisonCandle)
							{
								painter.AddShape(geo, fillColor);
							}
							else
							{
								painter.AddLine(geo, fillColor);
							}
						}
						// The upper wick runs from the scaled High to the body's top edge, and the
						// lower wick from the scaled Low to its bottom edge.
						painter.AddLine(new LineGeometry
						{
							StartPoint = new Point((double)midX + 0.5, (double)valScale.ScaledY((double)((float)cdp.High * baseValue), aRect)),
							EndPoint = new Point((double)midX + 0.5, bodyRect.Top)
						}, fillColor);
						painter.AddLine(new LineGeometry
						{
							StartPoint = new Point((double)midX + 0.5, (double)valScale.ScaledY((double)((float)cdp.Low * baseValue), aRect)),
							EndPoint = new Point((double)midX + 0.5, bodyRect.Bottom)
						}, fillColor);
					}
				}
			}
		}
		/// <summary>
		/// Returns null when there are no points. OutputSource must be non-null, and mChart is read
		/// only for dates that fall outside the scale.
		/// </summary>
		private List<ILineDataPoint> GetComparisonList(IDateScaler dateScale)
		{
			List<ILineDataPoint> values = this.OutputSource.CalculateDataPoints;
			if (values == null)
			{
				return null;
			}
			if (!values.Any<ILineDataPoint>())
			{
				return null;
			}
			// Only the visible index range is copied. A point outside DateContains is kept only in
			// the CycleType.TimeSharing cycle.
			int firstIndex = dateScale.FirstVisibleIndexFromData(values);
			int lastIndex = dateScale.LastVisibleIndexFromData(values);
			List<ILineDataPoint> list = new List<ILineDataPoint>();
			for (int i = firstIndex; i <= lastIndex; i++)
			{
				DateTime date = values[i].Date;
				if (dateScale.DateContains(date))
				{
					list.Add(values[i]);
				}
				else if (this.mChart.CycleType == CycleType.TimeSharing)
				{
					list.Add(values[i]);
				}
			}
			return list;
		}
		private void OnDataChanged(object change)
		{
			this.SourceDataChange(change);
		}
		/// <summary>
		/// Clears when there is no goods or the plot is inactive. Otherwise it ensures Data exists
		/// and replaces its points only when both dictionaries hold the keys, even though just one
		/// of them is read. When either key is missing, Data keeps its previous points.
		/// </summary>
		private void UpdateData()
		{
			bool shouldClear;
			if (this._currentGoods != null)
			{
				shouldClear = !this._isActive;
			}
			else
			{
				shouldClear = true;
			}
			if (shouldClear)
			{
				if (this.Data == null)
				{
					return;
				}
				this.Data.OnDelete();
				this.Data = null;
			}
			else
			{
				if (this.Data == null)
				{
					this.Data = new ChartDataSet();
				}
				if (this.mChart.ComparisionTimeShareDic.ContainsKey(this.CurrentGoods.GoodsCode) && this.mChart.ComparisionDictionary.ContainsKey(this.CurrentGoods.Symbol))
				{
					List<ILineDataPoint> values;
					// The CycleType.TimeSharing cycle takes its series from the time-share dictionary keyed
					// by GoodsCode. Every other cycle uses the dictionary keyed by Symbol.
					if (this.mChart.CycleType != CycleType.TimeSharing)
					{
						values = this.mChart.ComparisionDictionary[this.CurrentGoods.Symbol];
					}
					else
					{
						values = this.mChart.ComparisionTimeShareDic[this.CurrentGoods.GoodsCode];
					}
					this.Data.DataPoints = values;
				}
				this.UpdateOutData();
			}
		}
	}
}
