/*
 * Maps data values to a 0-to-1 fraction of a vertical chart range and back, then to pixel rows,
 * using an arithmetic, log10 or percent-change-from-baseline scale. CalculateScale must run first.
 * It scans the visible points of each plot into _high/_low, and active comparison plots into
 * _maxValue/_minValue. It then picks the effective mode in _scaleMode2, and one SetMinMax method
 * turns that range into _max/_min (or _logMax/_logMin) plus a cached reciprocal of their span. The
 * PercentFromValue, ValueFromPercent, ScaledY and YFromPercent methods read only that cached
 * state, so their results stay as they are until the next CalculateScale. User settings are
 * strings in a dictionary keyed by the chosen ScaleMode name plus a setting name, fall back to
 * defaults when absent, and round-trip through ToXML and FromXML.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using Microsoft.VisualBasic.CompilerServices;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.Data.Models;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.WPF.Primitives.Interfaces;

namespace ZalriLia.Chart.WPF.Primitives
{
    public class ValueScalerArithmetic : IValueScaler
    {
        private const float c_HightPrecent = 0.2f;
        /// <summary>
        /// Settings store whose keys are a scale-mode name plus a setting name, for example
        /// eLogManualMax, and whose values are invariant-culture numbers or enum integers as
        /// strings; GetProperty returns null for a missing key, so each property falls back to its
        /// default.
        /// </summary>
        private Dictionary<string, string> _dictionary;
        /// <summary>
        /// Reciprocal of _max - _min, set by the SetMinMax methods so the forward mappings multiply
        /// instead of divide; zero when the span is zero.
        /// </summary>
        private float _diffInverse;
        /// <summary>
        /// True once UpdateHighAndLow has taken its first usable point in the current
        /// CalculateScale pass; until then that point overwrites _high and _low instead of being
        /// compared with the zeros they start at.
        /// </summary>
        private bool _flag;
        /// <summary>
        /// Starts each pass as the raw range of visible points; in percent-change mode
        /// CalculateScale rewrites _high and _low as fractional changes from _percentBaseline.
        /// </summary>
        private float _high;
        private bool _inverse;
        private float _logDiffInverse;
        private float _logMax;
        private float _logMin;
        private float _low;
        /// <summary>
        /// Bounds the mappings use after manual limits, centering and padding; in log mode
        /// _max/_min hold log10 values, in percent-change mode fractions of the baseline.
        /// </summary>
        private float _max;
        /// <summary>
        /// Largest and smallest fractional change on active comparison plots; both start at zero in
        /// CalculateScale, so their span always includes zero.
        /// </summary>
        private float _maxValue;
        private float _min;
        private float _minValue;
        /// <summary>
        /// Price that percent-change mode measures from: the baseline itself maps to change 0, and
        /// GetMaxValue/GetMinValue use it to turn fractions back into prices.
        /// </summary>
        private float _percentBaseline;
        private bool _percentScale;
        /// <summary>
        /// _scaleMode is the mode the user chose and prefixes the settings keys; _scaleMode2 is the
        /// mode the last CalculateScale applied, and every mapping method switches on it.
        /// </summary>
        private enumScaleMethod _scaleMode;
        private enumScaleMethod _scaleMode2;

        // Methods
        public ValueScalerArithmetic(bool showPercentScale)
        {
            // _percentBaseline, _max, _min and the reciprocals stay at 0 until the first
            // CalculateScale.
            _high = 0f;
            _low = 0f;
            _maxValue = 0f;
            _minValue = 0f;
            _flag = false;
            _inverse = false;
            _dictionary = new Dictionary<string, string>();
            _scaleMode = enumScaleMethod.eArithmetic;
            _scaleMode2 = enumScaleMethod.eArithmetic;
            _percentScale = showPercentScale;
        }

        public enumScaleBounding BoundingMethod
        {
            get
            {
                // Each scale mode keeps its own bounding choice because the key carries the
                // current ScaleMode name; a missing key means eMaxMin.
                string str = this.GetProperty(this.GetScaleModeString() + "BoundMethod");
                if (str == null)
                {
                    return enumScaleBounding.eMaxMin;
                }
                // Stored as the enum's integer; a string Conversions.ToInteger cannot parse
                // throws, and CalculateScale's catch absorbs that when the value is read there.
                return (enumScaleBounding)Conversions.ToInteger(str);
            }
            set
            {
                string sName = this.GetScaleModeString() + "BoundMethod";
                int num = (int)value;
                this.SetProperty(sName, num.ToString());
                // Raises ScalePropertiesChanged so listeners can redraw; the new value affects the
                // bounds only on the next CalculateScale.
                this.OnScalePropertiesChanged();
            }
        }

        public enumCenteredValueMode CenterMode
        {
            get
            {
                string str = this.GetProperty(this.GetScaleModeString() + "CenterMode");
                if (str == null)
                {
                    return enumCenteredValueMode.eMedian;
                }
                return (enumCenteredValueMode)Conversions.ToInteger(str);
            }
            set
            {
                string sName = this.GetScaleModeString() + "CenterMode";
                int num = (int)value;
                this.SetProperty(sName, num.ToString());
                this.OnScalePropertiesChanged();
            }
        }

        public enumCenteredHeight HeightMode
        {
            get
            {
                string str = this.GetProperty(this.GetScaleModeString() + "HeightMode");
                if (str == null)
                {
                    return enumCenteredHeight.eAuto;
                }
                return (enumCenteredHeight)Conversions.ToInteger(str);
            }
            set
            {
                string sName = this.GetScaleModeString() + "HeightMode";
                int num = (int)value;
                this.SetProperty(sName, num.ToString());
                this.OnScalePropertiesChanged();
            }
        }

        /// <summary>
        /// Flips every mapping so the minimum sits at fraction 1 (top) and the maximum at 0
        /// (bottom); kept in a field rather than the settings dictionary and written as its own XML
        /// attribute.
        /// </summary>
        public bool Inverse
        {
            get
            {
                return _inverse;
            }
            set
            {
                _inverse = value;
                OnScalePropertiesChanged();
            }
        }

        public float ManualCenter
        {
            get
            {
                string Str = this.GetProperty(this.GetScaleModeString() + "ManualCenter");
                if (Str == null)
                {
                    // The default center of 50 applies only when the current mode has no stored
                    // value.
                    return 50f;
                }
                return ConvertHelper.ParseSingle(Str);
            }
            set
            {
                // Written with the invariant culture so the stored text does not depend on the
                // current decimal separator.
                this.SetProperty(this.GetScaleModeString() + "ManualCenter", value.ToString(CultureInfo.InvariantCulture.NumberFormat));
                this.OnScalePropertiesChanged();
            }
        }

        public float ManualHeight
        {
            get
            {
                string Str = this.GetProperty(this.GetScaleModeString() + "ManualHeight");
                if (Str == null)
                {
                    return 50f;
                }
                return ConvertHelper.ParseSingle(Str);
            }
            set
            {
                this.SetProperty(this.GetScaleModeString() + "ManualHeight", value.ToString(CultureInfo.InvariantCulture.NumberFormat));
                this.OnScalePropertiesChanged();
            }
        }

        public float ManualMax
        {
            get
            {
                string Str = this.GetProperty(this.GetScaleModeString() + "ManualMax");
                if (Str == null)
                {
                    return 100f;
                }
                return ConvertHelper.ParseSingle(Str);
            }
            set
            {
                this.SetProperty(this.GetScaleModeString() + "ManualMax", value.ToString(CultureInfo.InvariantCulture.NumberFormat));
                this.OnScalePropertiesChanged();
            }
        }

        public float ManualMin
        {
            get
            {
                string Str = this.GetProperty(this.GetScaleModeString() + "ManualMin");
                if (Str == null)
                {
                    return 0f;
                }
                return ConvertHelper.ParseSingle(Str);
            }
            set
            {
                this.SetProperty(this.GetScaleModeString() + "ManualMin", value.ToString(CultureInfo.InvariantCulture.NumberFormat));
                this.OnScalePropertiesChanged();
            }
        }

        public float MaxAddPercent
        {
            get
            {
                // The padding percentages use a fixed eArithmetic key, so one value is shared by
                // every scale mode, unlike the other settings.
                string Str = this.GetProperty("eArithmeticMaxAddPercent");
                if (Str == null)
                {
                    return 2f;
                }
                return ConvertHelper.ParseSingle(Str);
            }
            set
            {
                float Value = value;
                // Keeps MaxAddPercent + MinAddPercent at most 97, so the SetMinMax methods always
                // leave at least 3% of the axis for data; with MinAddPercent 10, asking for 95
                // stores 87, and a negative value stores 0.
                if ((Value + this.MinAddPercent) > 97f)
                {
                    Value = 97f - this.MinAddPercent;
                }
                else if (Value < 0f)
                {
                    Value = 0f;
                }
                this.SetProperty("eArithmeticMaxAddPercent", Value.ToString(CultureInfo.InvariantCulture.NumberFormat));
                this.OnScalePropertiesChanged();
            }
        }

        public enumMaxMinValueMode MaxMode
        {
            get
            {
                string str = this.GetProperty(this.GetScaleModeString() + "MaxMode");
                if (str == null)
                {
                    return enumMaxMinValueMode.eMaxMin;
                }
                int mode = Conversions.ToInteger(str);
                // A stored 2 has no enumMaxMinValueMode member and reads as 0, which is eMaxMin;
                // other integers are cast through unchanged.
                if (mode == 2)
                {
                    mode = (int)enumScaleBounding.eMaxMin;
                }
                return (enumMaxMinValueMode)mode;
            }
            set
            {
                string sName = this.GetScaleModeString() + "MaxMode";
                int num = (int)value;
                this.SetProperty(sName, num.ToString());
                this.OnScalePropertiesChanged();
            }
        }

        public float MinAddPercent
        {
            get
            {
                string Str = this.GetProperty("eArithmeticMinAddPercent");
                if (Str == null)
                {
                    return 2f;
                }
                return ConvertHelper.ParseSingle(Str);
            }
            set
            {
                float Value = value;
                // Same cap as MaxAddPercent from the other side: with MaxAddPercent 2, asking for
                // 99 stores 95.
                if ((Value + this.MaxAddPercent) > 97f)
                {
                    Value = 97f - this.MaxAddPercent;
                }
                else if (Value < 0f)
                {
                    Value = 0f;
                }
                this.SetProperty("eArithmeticMinAddPercent", Value.ToString(CultureInfo.InvariantCulture.NumberFormat));
                this.OnScalePropertiesChanged();
            }
        }

        public enumMaxMinValueMode MinMode
        {
            get
            {
                string str = this.GetProperty(this.GetScaleModeString() + "MinMode");
                if (str == null)
                {
                    return enumMaxMinValueMode.eMaxMin;
                }
                int mode = Conversions.ToInteger(str);
                if (mode == 2)
                {
                    mode = (int)enumScaleBounding.eMaxMin;
                }
                return (enumMaxMinValueMode)mode;
            }
            set
            {
                string sName = this.GetScaleModeString() + "MinMode";
                int num = (int)value;
                this.SetProperty(sName, num.ToString());
                this.OnScalePropertiesChanged();
            }
        }

        public enumScaleMethod ScaleMode
        {
            get
            {
                return _scaleMode;
            }
            set
            {
                // Changing ScaleMode also switches which per-mode settings the properties above
                // read; _scaleMode2 follows only on the next CalculateScale, and only when that
                // pass does not choose percent-change mode.
                if (_scaleMode != value)
                {
                    _scaleMode = value;
                    OnScalePropertiesChanged();
                }
            }
        }

        public bool ShowScaleAsPercent
        {
            get
            {
                return _percentScale;
            }
            set
            {
                // Raises no ScalePropertiesChanged, unlike the other setters; the flag only
                // changes how the Display methods convert in percent-change mode.
                if (_percentScale != value)
                {
                    _percentScale = value;
                }
            }
        }

        // Events
        public event ScalePropertiesChangedEventHandler ScalePropertiesChanged;

        // Methods
        public void CalculateScale(List<PlotBase> plots, IDateScaler scaler, bool isTimeSpaning)
        {
            // Resets the range state so a pass never mixes in earlier data; with _flag false, the
            // first visible point seeds _high and _low.
            _flag = false;
            _high = 0f;
            _low = 0f;
            _maxValue = 0f;
            _minValue = 0f;
            // HasPriceHistory is true when the list is non-empty and holds a plot whose formula is
            // main, or any plot with a formula when time spanning. It also sets _percentBaseline
            // from that plot for the branch below, and in that case percent-change mode is applied
            // whatever ScaleMode says.
            if (this.HasPriceHistory(plots, scaler, isTimeSpaning))
            {
                _scaleMode2 = enumScaleMethod.ePChangeFromBeginning;
            }
            else
            {
                _scaleMode2 = _scaleMode;
            }
            this.ScaleOnlyPrice(plots);
            // Active comparison plots feed only the relative-change extremes; a main-formula plot
            // while time spanning may use OHLC highs and lows; every other plot adds its plain
            // values. Each plot is cast to LinePlot to read its data set.
            foreach (PlotBase plot in plots)
            {
                if (plot is ComparisonPlot)
                {
                    if (((ComparisonPlot)plot).IsActive)
                    {
                        this.UpdateMaxAndMin(((LinePlot)plot).GetDataSet(), scaler);
                    }
                }
                else if ((plot.Indicator != null) && (plot.Indicator.ParentFormula.IsMain && isTimeSpaning))
                {
                    this.UpdateHighAndLow(((LinePlot)plot).GetDataSet(), scaler, true);
                }
                else
                {
                    this.UpdateHighAndLow(((LinePlot)plot).GetDataSet(), scaler, false);
                }
            }
            // A flat range would make the span zero, so it is widened: both at 5 gives 4.9 to 5.1;
            // both at 0.5 keeps the low at 0.5 because 0.4 is not above 1.0; no data at all gives
            // 0 to 0.1.
            if (_high == _low)
            {
                _high = (float)(_high + 0.1);
                if ((_low - 0.1) > 1.0)
                {
                    _low = (float)(_low - 0.1);
                }
            }
            // An exception while the bounds are set, such as a stored setting
            // Conversions.ToInteger cannot parse, is recorded and cleared, leaving whatever bounds
            // were set before the failure.
            try
            {
                float num;
                switch (_scaleMode2)
                {
                    case enumScaleMethod.eArithmetic:
                        this.SetMinMaxArithmetic();
                        return;

                    case enumScaleMethod.eLog:
                        this.SetMinMaxLog();
                        return;

                    case enumScaleMethod.ePChangeFromBeginning:
                        if (isTimeSpaning)
                        {
                            // Time spanning takes the larger distance of high or low from the
                            // baseline, adds 10% and expresses it as a fraction, giving a range
                            // symmetric about zero: baseline 100, high 110 and low 95 give 0.11
                            // and -0.11.
                            num = Math.Max(Math.Abs((float)(_high - _percentBaseline)), Math.Abs((float)(_low - _percentBaseline)));
                            _high = num * 1.1f / _percentBaseline;
                            _low = -_high;
                            this.SetMinMaxTimeSpaning();
                        }
                        else
                        {
                            // Converts high and low to fractional change, then widens them to
                            // cover the comparison extremes: baseline 100, high 120 and low 90
                            // give 0.2 and -0.1, and a comparison maximum of 0.35 raises the high
                            // to 0.35.
                            _high = (_high - _percentBaseline) / _percentBaseline;
                            _low = (_low - _percentBaseline) / _percentBaseline;
                            _high = Math.Max(_high, _maxValue);
                            _low = Math.Min(_low, _minValue);
                            this.SetMinMaxComparison();
                        }
                        break;

                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                ProjectData.ClearProjectError();
            }
        }

        public void FromXML(XElement node)
        {
            // Each attribute is optional and keeps the current value when absent; bool.Parse
            // throws on any text other than true or false.
            if (node.Attribute("Inverse") != null)
            {
                _inverse = bool.Parse(node.Attribute("Inverse").Value);
            }
            if (node.Attribute("ComparisonScaleAsPercent") != null)
            {
                _percentScale = bool.Parse(node.Attribute("ComparisonScaleAsPercent").Value);
            }
            if (node.Attribute("ScaleMode") != null)
            {
                // Matched after ToLower, so case does not matter; only eArithmetic and eLog are
                // recognized, and any other value, including ePChangeFromBeginning, leaves the
                // current mode.
                string str = node.Attribute("ScaleMode").Value.ToLower();
                if (Operators.CompareString(str, "earithmetic", false) == 0)
                {
                    _scaleMode = enumScaleMethod.eArithmetic;
                }
                else if (Operators.CompareString(str, "elog", false) == 0)
                {
                    _scaleMode = enumScaleMethod.eLog;
                }
            }
            // The settings are replaced, not merged: every Arg child with both Name and Val is
            // copied, a repeated Name keeps its last Val, and no ScalePropertiesChanged is raised.
            _dictionary.Clear();
            foreach (XElement element in node.Elements())
            {
                if (((element.Name == "Arg") && (element.Attribute("Name") != null)) && (element.Attribute("Val") != null))
                {
                    _dictionary[element.Attribute("Name").Value] = element.Attribute("Val").Value;
                }
            }
        }

        public float GetMaxValue()
        {
            // In percent-change mode _max is a fraction, so it is turned back into a price: max
            // 0.2 with baseline 50 gives 60. Other modes return _max as stored, which is a log10
            // value in log mode.
            if (_scaleMode2 == enumScaleMethod.ePChangeFromBeginning)
            {
                return ((_max + 1f) * _percentBaseline);
            }
            return _max;
        }

        public float GetMinValue()
        {
            if (_scaleMode2 == enumScaleMethod.ePChangeFromBeginning)
            {
                return ((_min + 1f) * _percentBaseline);
            }
            return _min;
        }

        public float GetPercentBaseline()
        {
            return _percentBaseline;
        }

        public float PercentFromValue(float aVal)
        {
            // Dispatches on the mode CalculateScale applied, not on ScaleMode; before any
            // CalculateScale that mode is eArithmetic.
            switch (_scaleMode2)
            {
                case enumScaleMethod.eArithmetic:
                    return PercentFromValueArithmetic(aVal);

                case enumScaleMethod.eLog:
                    return PercentFromValueLog(aVal);

                case enumScaleMethod.ePChangeFromBeginning:
                    return PercentFromValueComparison(aVal);

            }
            return 0f;
        }

        public float PercentFromValueArithmetic(float aValue)
        {  
            float PercentFromValueArithmeticRet = 0f;
            // Non-finite input maps to 0, and so does every value while the bounds are equal.
            if (float.IsInfinity(aValue) || float.IsNaN(aValue))
            {
                PercentFromValueArithmeticRet = 0f;
            }
            else if (!_min.Equals(_max))
            {
                // Fraction of the way from _min to _max: with min 10 and max 20, 12 gives 0.2, or
                // 0.8 when inverted. Values outside the range give fractions outside 0 to 1,
                // clamped to plus or minus 500000 so extreme inputs stay bounded.
                if (_inverse)
                {
                    float num = (1f - ((aValue - _min) * _diffInverse));
                    if (num > 500000f)
                    {
                        num = 500000f;
                    }
                    else if (num < -500000f)
                    {
                        num = -500000f;
                    }
                    PercentFromValueArithmeticRet = num;
                }
                else
                {
                    float num2 = (aValue - _min) * _diffInverse;
                    if (num2 > 500000f)
                    {
                        num2 = 500000f;
                    }
                    else if (num2 < -500000f)
                    {
                        num2 = -500000f;
                    }
                    PercentFromValueArithmeticRet = num2;
                }
            }
            return PercentFromValueArithmeticRet;
        }


        // Methods
        public float PercentFromValueComparison(float inValue)
        {
            float PercentFromValueComparisonRet = 0f;
            // Turns the price into fractional change before mapping, since _min and _max are
            // fractions here: baseline 100 and input 110 give 0.1, which maps to 0.5 with min -0.1
            // and max 0.3. A zero baseline makes the change non-finite and returns 0.
            float num = (inValue - _percentBaseline) / _percentBaseline;
            if (float.IsInfinity(num) || float.IsNaN(num))
            {
                PercentFromValueComparisonRet = 0f;
            }
            else if (!_min.Equals(_max))
            {
                if (_inverse)
                {
                    float num2 = 1f - ((num - _min) * _diffInverse);
                    if (num2 > 500000f)
                    {
                        num2 = 500000f;
                    }
                    else if (num2 < -500000f)
                    {
                        num2 = -500000f;
                    }
                    PercentFromValueComparisonRet = num2;
                }
                else
                {
                    float num3 = (num - _min) * _diffInverse;
                    if (num3 > 500000f)
                    {
                        num3 = 500000f;
                    }
                    else if (num3 < -500000f)
                    {
                        num3 = -500000f;
                    }
                    PercentFromValueComparisonRet = num3;
                }
            }
            return PercentFromValueComparisonRet;
        }

        public float PercentFromValueDisplay(float aVal)
        {
            // With the percent display on in percent-change mode, the caller passes percent units,
            // so 10 becomes 0.1; the arithmetic mapping is used because the bounds are already
            // fractions.
            if ((_scaleMode2 == enumScaleMethod.ePChangeFromBeginning) && _percentScale)
            {
                return PercentFromValueArithmetic(aVal / 100f);
            }
            return PercentFromValue(aVal);
        }

        public float PercentFromValueLog(float aValue)
        {
            // Log10 is undefined for values of zero or less, so they map to the lowest clamp
            // value, far below the plot.
            if (aValue <= 0f)
            {
                return -500000f;
            }
            float num = (float)Math.Log10((double)aValue);
            if (_logMin.Equals(_logMax))
            {
                return 0f;
            }
            // Same linear mapping as the arithmetic scale but in log10 space: with _logMin 1 and
            // _logMax 2, a value of about 31.62 (log 1.5) maps to 0.5.
            if (_inverse)
            {
                float num2 = (1f - ((num - _logMin) * _logDiffInverse));
                if (num2 > 500000f)
                {
                    num2 = 500000f;
                }
                else if (num2 < -500000f)
                {
                    num2 = -500000f;
                }
                return num2;
            }
            float num3 = (num - _logMin) * _logDiffInverse;
            if (num3 > 500000f)
            {
                num3 = 500000f;
            }
            else if (num3 < -500000f)
            {
                num3 = -500000f;
            }
            return num3;
        }

        public string RootName()
        {
            return "VALSCALER";
        }

        public float ScaledY(float aVal, Rect aRect)
        {
            float ScaledYRet;
            // Tests the data range _high/_low, not _max/_min; when they match, as after a
            // zero-distance time-spanning pass, every value lands on the bottom edge.
            if (_high.Equals(_low))
            {
                ScaledYRet = (float)aRect.Bottom;
            }
            else
            {
                // Spreads over Height - 1, so fraction 0 lands on the last row inside the rect; a
                // height of 1 or less becomes a tiny span that puts every value on Top. Top 0,
                // height 101 and fraction 0.25 give row 75.
                float num = (float)(aRect.Height - 1.0);
                if (num <= 0f)
                {
                    num = 1E-05f;
                }
                // The checked cast throws OverflowException when the rounded row falls outside the
                // int range.
                ScaledYRet = checked((int)Math.Round(aRect.Top + ((1f - this.PercentFromValue(aVal)) * num)));
            }
            return ScaledYRet;
        }

        public float ScaledY(double aVal, Rect aRect)
        {
            return ScaledY((float)aVal, aRect);
        }

        /// <summary>
        /// After a percent-change pass _high and _low are fractions, so the spread is a fraction
        /// too.
        /// </summary>
        public float Spread()
        {
            return (_high - _low);
        }

        public XElement ToXML(List<object> args)
        {
            // Writes the chosen ScaleMode by enum name, the two flags, and every setting as an Arg
            // element with Name and Val, the shape FromXML reads back.
            XElement item = new XElement(this.RootName());
            item.Add(new XAttribute("Inverse", _inverse.ToString()));
            item.Add(new XAttribute("ScaleMode", _scaleMode.ToString()));
            item.Add(new XAttribute("ComparisonScaleAsPercent", _percentScale.ToString()));
            foreach (string key in _dictionary.Keys)
            {
                XElement element = new XElement("Arg");
                element.Add(new XAttribute("Name", key));
                element.Add(new XAttribute("Val", _dictionary[key]));
                item.Add(element);
            }
            return item;
        }

        public float ValueFromPercent(float aPercent)
        {
            switch (_scaleMode2)
            {
                case enumScaleMethod.eArithmetic:
                    return ValueFromPercentArithmetic(aPercent);
                case enumScaleMethod.eLog:
                    return ValueFromPercentLog(aPercent);
                case enumScaleMethod.ePChangeFromBeginning:
                    return ValueFromPercentComparison(aPercent);
                default:
                    return 0f;
            }
        }

        public float ValueFromPercentArithmetic(float aPercent)
        {
            // A zero fraction returns _min, or _max when inverted, which matches the general
            // formula. Nothing is clamped, so fractions outside 0 to 1 extrapolate: min 10, max 20
            // and 0.25 give 12.5, or 17.5 inverted.
            if (aPercent == 0f)
            {
                return _inverse ? _max : _min;
            }
            else
            {
                return _inverse ? (_max - _min) * (1f - aPercent) + _min : (_max - _min) * aPercent + _min;
            }
        }

        // Methods
        public float ValueFromPercentComparison(float aPercent)
        {
            float num;
            if (aPercent == 0f)
            {
                if (_inverse)
                {
                    num = _max;
                }
                else
                {
                    num = _min;
                }
            }
            else if (_inverse)
            {
                num = (_max - _min) * (1f - aPercent) + _min;
            }
            else
            {
                num = (_max - _min) * aPercent + _min;
            }
            // The mapped value is a change, turned into a price by baseline times one plus the
            // change: baseline 100, min -0.1, max 0.3 and fraction 0.5 give change 0.1 and price
            // 110.
            return (_percentBaseline + (_percentBaseline * num));
        }

        public float ValueFromTimeSpaningPercent(float aPercent)
        {
           // Treats the input as a change from the baseline with no range mapping: 0.05 with
           // baseline 200 gives 210.
           return (_percentBaseline + (_percentBaseline * aPercent));
        }

        public float ValueFromPercentDisplay(float aPercent)
        {
            // Returns percent units for the percent display: a mapped change of 0.1 comes back as
            // 10.
            if ((_scaleMode2 == enumScaleMethod.ePChangeFromBeginning) && _percentScale)
            {
                return ValueFromPercentArithmetic(aPercent) * 100f;
            }
            return ValueFromPercent(aPercent);
        }

        public float ValueFromPercentLog(float aPercent)
        {
            float ValueFromPercentLogRet = 0f;
            // Interpolates in log10 space and raises 10 to the result: _logMin 1, _logMax 2 and
            // fraction 0.5 give about 31.62. An exception leaves the result at 0.
            try
            {
                if (_inverse)
                {
                    ValueFromPercentLogRet = (float)Math.Pow(10.0, (_logMax - _logMin) * (1f - aPercent) + _logMin);
                }
                else
                {
                    ValueFromPercentLogRet = (float)Math.Pow(10.0, (_logMax - _logMin) * aPercent + _logMin);
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                ProjectData.ClearProjectError();
            }
            return ValueFromPercentLogRet;
        }

        public float ValueFromY(float aY, Rect aRect)
        {
            // Inverse of the pixel mapping: Bottom gives 0 and Top gives 1. The span here is the
            // full Height, while YFromPercent spreads over Height - 1.
            float aPercent = (float)((aY - aRect.Bottom) / (aRect.Top - aRect.Bottom));
            return ValueFromPercent(aPercent);
        }

        public float YFromPercent(float aPercent, Rect aRect)
        {
            // Same pixel rule as ScaledY for a fraction that is already computed, without the
            // flat-range check.
            float num = (float)(aRect.Height - 1.0);
            if (num <= 0f)
            {
                num = 1E-05f;
            }
            return checked((int)Math.Round(aRect.Top + ((1f - aPercent) * num)));
        }

        internal bool IsPChangeFromBeginning()
        {
            return _scaleMode2 == enumScaleMethod.ePChangeFromBeginning;
        }

        protected string GetProperty(string aName)
        {
            // Null for a missing key; every property getter relies on that null to choose its
            // default.
            string str = null;
            if (_dictionary.ContainsKey(aName))
            {
                str = _dictionary[aName];
            }
            return str;
        }

        protected void SetMinMaxArithmetic()
        {
            // The bounding choice and every setting read here come from the current ScaleMode's
            // keys.
            switch (this.BoundingMethod)
            {
                case enumScaleBounding.eMaxMin:
                    // Each bound comes independently from the data or from its manual value, so
                    // one end can be fixed while the other follows the data.
                    switch (this.MaxMode)
                    {
                        case enumMaxMinValueMode.eMaxMin:
                            _max = _high;
                            break;

                        case enumMaxMinValueMode.eManual:
                            _max = this.ManualMax;
                            break;
                    }
                    switch (this.MinMode)
                    {
                        case enumMaxMinValueMode.eMaxMin:
                            _min = _low;
                            break;

                        case enumMaxMinValueMode.eManual:
                            _min = this.ManualMin;
                            break;
                    }
                    // Padding reserves MaxAddPercent of the final axis above the top and
                    // MinAddPercent below the bottom: 0 to 100 with 2% each grows by 100 × 0.02 /
                    // 0.96 ≈ 2.083 per side, which is 2% of the new span 104.17. The num3 > 0 test
                    // skips padding when the two reach 100%.
                    if (this.MaxAddPercent > 0f || this.MinAddPercent > 0f)
                    {
                        double num = this.MaxAddPercent / 100f;
                        double num2 = this.MinAddPercent / 100f;
                        double num3 = 1.0 - (num + num2);
                        double num4 = _max - _min;
                        if (num3 > 0.0)
                        {
                            _max = (float)((_max + (num4 * (num / num3))));
                            _min = (float)((_min - (num4 * (num2 / num3))));
                        }
                    }
                    break;

                case enumScaleBounding.eCentered:
                    {
                        // Centered bounding ignores MaxMode, MinMode and padding: it centers the
                        // data range on ManualCenter, or on the midpoint for eMedian. Halving each
                        // bound before adding keeps the midpoint finite for values near
                        // float.MaxValue.
                        _max = _high;
                        _min = _low;
                        float num6 = this.ManualCenter;
                        if (this.CenterMode == enumCenteredValueMode.eMedian)
                        {
                            num6 = (_max / 2f) + (_min / 2f);
                        }
                        switch (this.HeightMode)
                        {
                            case enumCenteredHeight.eAuto:
                                {
                                    // Uses the larger distance from the center to either end, so
                                    // all data fits symmetrically: center 50 with data 40 to 80
                                    // gives 20 to 80.
                                    float num7 = Math.Max(Math.Abs((float)(_max - num6)), Math.Abs((float)(num6 - _min)));
                                    _max = num6 + num7;
                                    _min = num6 - num7;
                                    break;
                                }
                            case enumCenteredHeight.eManual:
                                // Ignores the data spread: center 50 with height 30 gives 35 to
                                // 65.
                                _max = num6 + (this.ManualHeight / 2f);
                                _min = num6 - (this.ManualHeight / 2f);
                                break;
                        }
                        break;
                    }
            }
            // Non-finite bounds collapse to 0 and 0, which makes the reciprocal 0 and every
            // forward mapping return 0.
            if (float.IsNaN(_min) || (float.IsInfinity(_min) || (float.IsNaN(_max) || float.IsInfinity(_max))))
            {
                _min = 0f;
                _max = 0f;
            }
            if (!_max.Equals(_min))
            {
                _diffInverse = 1f / (_max - _min);
            }
            else
            {
                _diffInverse = 0f;
            }
        }

        protected void SetMinMaxComparison()
        {
            // Works on the fractional range from CalculateScale: pad as in the arithmetic case,
            // then add another 3% of the padded span on each side. Bounds 0.35 and -0.1 with 2%
            // padding become about 0.3594 and -0.1094, then about 0.3734 and -0.1234.
            _max = _high;
            _min = _low;
            if (this.MaxAddPercent > 0f || this.MinAddPercent > 0f)
            {
                double num = this.MaxAddPercent / 100f;
                double num2 = this.MinAddPercent / 100f;
                double num3 = 1.0 - (num + num2);
                double num4 = _max - _min;
                if (num3 > 0.0)
                {
                    _max = (float)((_max + (num4 * (num / num3))));
                    _min = (float)((_min - (num4 * (num2 / num3))));
                }
            }
            float num5 = _max - _min;
            _max += (num5 * 3f) / 100f;
            _min -= (num5 * 3f) / 100f;
            // When the lower bound is NaN or infinite, both bounds reset to 0.
            if (float.IsNaN(_min) || (float.IsInfinity(_min) || (float.IsNaN(_min) || float.IsInfinity(_min))))
            {
                _min = 0f;
                _max = 0f;
            }
            if (!_max.Equals(_min))
            {
                _diffInverse = 1f / (_max - _min);
            }
            else
            {
                _diffInverse = 0f;
            }
        }

        private void SetMinMaxTimeSpaning()
        {
            // The time-spanning range already has 10% headroom and is symmetric, so it is used as
            // is, without padding.
            _max = _high;
            _min = _low;
           
            if (float.IsNaN(_min) || (float.IsInfinity(_min) || (float.IsNaN(_min) || float.IsInfinity(_min))))
            {
                _min = 0f;
                _max = 0f;
            }
            if (!_max.Equals(_min))
            {
                _diffInverse = 1f / (_max - _min);
            }
            else
            {
                _diffInverse = 0f;
            }
        }

        protected void SetMinMaxLog()
        {
            // Works in log10 space; a high, low or manual value of zero or less becomes
            // log10(0.01) = -2 so the logarithm stays defined. Data from 10 to 1000 gives 1 and 3.
            float num = (_high <= 0f) ? ((float)Math.Log10(0.01)) : ((float)Math.Log10((double)_high));
            float num2 = (_low <= 0f) ? ((float)Math.Log10(0.01)) : ((float)Math.Log10((double)_low));
            switch (this.BoundingMethod)
            {
                case enumScaleBounding.eMaxMin:
                    switch (this.MaxMode)
                    {
                        case enumMaxMinValueMode.eMaxMin:
                            _max = num;
                            break;

                        case enumMaxMinValueMode.eManual:
                            _max = (this.ManualMax <= 0f) ? ((float)Math.Log10(0.01)) : ((float)Math.Log10((double)this.ManualMax));
                            break;
                    }
                    switch (this.MinMode)
                    {
                        case enumMaxMinValueMode.eMaxMin:
                            _min = num2;
                            break;

                        case enumMaxMinValueMode.eManual:
                            _min = (this.ManualMin <= 0f) ? ((float)Math.Log10(0.01)) : ((float)Math.Log10((double)this.ManualMin));
                            break;
                    }
                    // Padding is a share of the log-space axis, so in value terms it acts as a
                    // ratio rather than a fixed amount.
                    if (this.MaxAddPercent > 0f || this.MinAddPercent > 0f)
                    {
                        double num3 = this.MaxAddPercent / 100f;
                        double num4 = this.MinAddPercent / 100f;
                        double num5 = 1.0 - (num3 + num4);
                        double num6 = _max - _min;
                        if (num5 > 0.0)
                        {
                            _max = (float)((_max + (num6 * (num3 / num5))));
                            _min = (float)((_min - (num6 * (num4 / num5))));
                        }
                    }
                    break;

                case enumScaleBounding.eCentered:
                    {
                        float num8 = (this.ManualCenter <= 0f) ? ((float)Math.Log10(0.01)) : ((float)Math.Log10((double)this.ManualCenter));
                        _max = num;
                        _min = num2;
                        if (this.CenterMode == enumCenteredValueMode.eMedian)
                        {
                            // The midpoint of two log10 bounds is the log of their geometric mean.
                            num8 = (_max / 2f) + (_min / 2f);
                        }
                        switch (this.HeightMode)
                        {
                            case enumCenteredHeight.eAuto:
                                {
                                    float num9 = Math.Max(Math.Abs((float)(_max - num8)), Math.Abs((float)(num8 - _min)));
                                    _max = num8 + num9;
                                    _min = num8 - num9;
                                    break;
                                }
                            case enumCenteredHeight.eManual:
                                {
                                    // Manual height is a distance in values around center C =
                                    // 10^c: with k = height / C, num12 is the positive root of x²
                                    // + kx - 1 = 0, so C/x - C·x equals the height. Center 100 and
                                    // height 150 give k 1.5 and x 0.5, so the bounds are log10 200
                                    // and log10 50, which are 150 apart.
                                    float num11 = (float)(ManualHeight / Math.Pow(10.0, (double)num8));
                                    float num12 = (float)(((-1f * num11) + Math.Sqrt((Math.Pow(num11, 2.0) + 4.0))) / 2.0);
                                    float num10 = (float)Math.Log10(num12);
                                    _max = num8 - num10;
                                    _min = num8 + num10;
                                    break;
                                }
                        }
                        break;
                    }
            }
            // The log mappings read _logMax/_logMin, while _max/_min keep the same log10 values.
            _logMax = _max;
            _logMin = _min;
            if (!_logMax.Equals(_logMin))
            {
                _logDiffInverse = 1f / (_logMax - _logMin);
            }
            else
            {
                _logDiffInverse = 0f;
            }
        }

        protected void SetProperty(string aName, string newVal)
        {
            // Overwrites any existing value; callers raise ScalePropertiesChanged themselves.
            _dictionary[aName] = newVal;
        }

        private string GetScaleModeString()
        {
            // The key prefix is the chosen mode's enum name, so renaming an enumScaleMethod member
            // leaves its stored settings under keys nothing reads.
            return this._scaleMode.ToString();
        }

        private bool HasPriceHistory(List<PlotBase> plots, IDateScaler scaler, bool isTimeSpaning)
        {
            // A null or empty list gives no plot to measure from.
            if (!this.ScaleOnlyPrice(plots))
            {
                return false;
            }
            foreach (PlotBase plot in plots)
            {
               if (plot != null && plot.Indicator != null && plot.Indicator.ParentFormula != null)
                {
                   // The first plot whose formula is main, or the first with any formula when time
                   // spanning, supplies the baseline, and the search stops there.
                   if (plot.Indicator.ParentFormula.IsMain || isTimeSpaning)
                   {
                       UpdatePercentBaseline(((LinePlot)plot), scaler);
                       return true;
                   }
                }
            }
            return false;
        }

        private void OnScalePropertiesChanged()
        {
            // Raised only when a handler is attached.
            if (ScalePropertiesChanged != null)
            {
                ScalePropertiesChanged();
            }
        }

        private bool ScaleOnlyPrice(List<PlotBase> plots)
        {
            return plots != null && (plots.Any());
        }

        private void UpdateHighAndLow(IndicatorModel dat, IDateScaler scaler, bool allowOhlc)
        {
            // Widens the pass-wide _high/_low with every point whose date the scaler reports
            // visible, across all plots of the pass.
            if ((dat != null) && ((dat.CalculateDataPoints != null)) && ((dat.CalculateDataPoints.Any ())))
            {
                foreach (var item in dat.CalculateDataPoints)
                {
                    if (scaler.DateVisible(item.Date))
                    {
                        // OHLC points add their High and Low when allowed; the first one seeds the
                        // range straight from them, and later ones skip a NaN High or Low.
                        if (allowOhlc && item is IOHLCDataPoint)
                        {
                            IOHLCDataPoint point = (IOHLCDataPoint)item;
                            if (_flag)
                            {
                                if (!float.IsNaN(point.High))
                                {
                                    _high = Math.Max(_high, point.High);
                                }
                                if (!float.IsNaN(point.Low))
                                {
                                    _low = Math.Min(_low, point.Low);
                                }
                            }
                            else
                            {
                                _low = point.Low;
                                _high = point.High;
                                _flag = true;
                            }
                        }
                        else
                        {
                            // Other points use Value, and a NaN value is skipped entirely.
                            float val = item.Value;
                            if (!float.IsNaN(val))
                            {
                                if (_flag)
                                {
                                    _high = Math.Max(_high, val);
                                    _low = Math.Min(_low, val);
                                }
                                else
                                {
                                    _low = val;
                                    _high = val;
                                    _flag = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void UpdateMaxAndMin(IndicatorModel dat, IDateScaler scaler)
        {
            // Each comparison plot measures from its own first visible point: first 50, then 60
            // gives 0.2 and 45 gives -0.1, and these widen the pass-wide extremes that started at
            // zero.
            var flag = false;
            var startPrice = 0f;
            if ((dat != null) && dat.CalculateDataPoints != null)
            {
                var dataPoints = dat.CalculateDataPoints;
                var i = 0;
                var cdp = dataPoints.Count - 1;
                for (i = 0; i <= cdp; i = i + 1)
                {
                    if (scaler.DateVisible(dataPoints[i].Date))
                    {
                        if (!flag)
                        {
                            startPrice = dataPoints[i].Value;
                            flag = true;
                        }
                        var value = ((dataPoints[i].Value - startPrice) / startPrice);
                        _maxValue = Math.Max(_maxValue, value);
                        _minValue = Math.Min(_minValue, value);
                    }
                }
            }
        }

        private void UpdatePercentBaseline(LinePlot aPlot, IDateScaler scaler)
        {
            // When time spanning, the caller-supplied TimeSpaningLast is the baseline and the data
            // set is not read.
            if (IsTimeSpaning)
            {
                _percentBaseline = this.TimeSpaningLast;
            }
            else
            {
                // Stays 0 when the plot has no points, and the comparison mapping then returns 0
                // for every value.
                _percentBaseline = 0f;
                IndicatorModel datSet = aPlot.GetDataSet();
                if ((datSet == null) || (datSet.CalculateDataPoints == null || (!datSet.CalculateDataPoints.Any()))) 
                {
                    return;
                }
                // The baseline is the first visible point, as comparison plots measure from theirs,
                // using its Close when the point is OHLC and its Value otherwise.
                int num = scaler.FirstVisibleIndexFromData(datSet.CalculateDataPoints);
                ILineDataPoint point = datSet.CalculateDataPoints[num];
                if (point != null)
                {
                    IOHLCDataPoint point2 = point as IOHLCDataPoint;
                    _percentBaseline = (point2 != null) ? point2.Close : point.Value;
                }
            }
        }

        /// <summary>
        /// Set by the caller; only UpdatePercentBaseline reads it, separately from the
        /// isTimeSpaning argument of CalculateScale.
        /// </summary>
        public bool IsTimeSpaning
        {
            get;
            set;
        }

        /// <summary>
        /// Price used as the percent baseline while IsTimeSpaning is true.
        /// </summary>
        public float TimeSpaningLast
        {
            get;
            set;
        }

        // Nested Types
        public enum enumCenteredHeight
        {
            /// <summary>
            /// Settings store these enums as integer strings, so member order is part of the saved
            /// format.
            /// </summary>
            eAuto,
            eManual
        }

        public enum enumCenteredValueMode
        {
            /// <summary>
            /// Stored by integer in the per-mode CenterMode key; eMedian is 0.
            /// </summary>
            eMedian,
            eManual
        }

        public enum enumMaxMinValueMode
        {
            /// <summary>
            /// Stored by integer in the MaxMode and MinMode keys; eMaxMin is 0, which a stored 2
            /// also reads as.
            /// </summary>
            eMaxMin,
            eManual
        }

        public enum enumScaleBounding
        {
            /// <summary>
            /// Stored by integer in the per-mode BoundMethod key; eMaxMin is 0 and is the default.
            /// </summary>
            eMaxMin,
            eCentered
        }

        public enum enumScaleMethod
        {
            /// <summary>
            /// The names are the settings key prefixes and the ScaleMode text that ToXML writes;
            /// ePChangeFromBeginning is applied only by CalculateScale and is not read back by
            /// FromXML.
            /// </summary>
            eArithmetic,
            eLog,
            ePChangeFromBeginning
        }

        public enum enumScaleMode
        {
            AutoScale,
            Manual,
            CenteredAuto,
            CenteredManual,
            AutoMinimum,
            AutoMaximum
        }
    }
}
