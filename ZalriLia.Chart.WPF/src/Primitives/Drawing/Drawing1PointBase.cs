/*
 * Base for chart drawing tools anchored at one point, kept both as a date/value pair and as
 * fractions of the plot rectangle. GetPlots is the render entry: it records the chart, scale layer
 * and rectangle, maps the anchor to pixels (or, in percent mode, pixels back to date and value),
 * then asks the subclass for its elements plus selection handles. Dragging runs PrepareToMove,
 * then MovePlot, which writes through the indexer; the indexer converts pixels back to date and
 * value and calls MoveDrawingToNewLocations. State is saved and restored through DrawingToolInfo
 * or XML, with virtual hooks for subclass extras.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows;
using ZalriLia.Chart.WPF.Primitives.Interfaces;
using ZalriLia.Chart.Infrastructure.Utilities;
using ZalriLia.Chart.Data;
using System.Windows.Media;
using ZalriLia.Chart.Infrastructure.Helpers;
using System.Windows.Controls;
using ZalriLia.Chart.WPF.Helpers;
using System.Windows.Input;



namespace ZalriLia.Chart.WPF.Primitives.Drawing
{
    public abstract class Drawing1PointBase : IDrawingTool, IXmlSavable
    {
        public Chart Chart { get; set; }
        protected DrawingSelectionArea SelectionArea;
        protected object mAnchorByPercent = null;
        protected Color mColor;
        /// <summary>
        /// Scale layer, rectangle and pixel anchor from the latest GetPlots, InitPoint or move;
        /// YValue and the indexer convert with these.
        /// </summary>
        protected ScaleLayer mLastScale = null;
        protected Rect mLastRect;
        protected double mLastX1 = 0;
        protected double mLastY1 = 0;

        protected float P1Val;
        protected DateTime P1Date;

        /// <summary>
        /// Anchor as a fraction of the plot rectangle. With mSaveByPercent set, GetPlots derives
        /// the pixel, date and value from these instead of from P1Date and P1Val.
        /// </summary>
        protected double P1XPercent = 0;
        protected double P1YPercent = 0;
        protected bool mSaveByPercent = false;

        public Color Color
        {
            get { return mColor; }
            set
            {
                // ColorChanged is raised only on an actual change, so assigning the same colour
                // does not redraw.
                if (!mColor.Equals(value))
                {
                    mColor = value;
                    ColorChanged();
                }
            }
        }
        protected Drawing1PointBase()
        {
            P1XPercent = 0;
            P1YPercent = 0;
            mSaveByPercent = false;
            mColor = Colors.Red;
            _plotOnAllSymbols = false;
        }

        #region IDrawingTool Members

        public float YValue
        {
            get { return P1Val; }
            set
            {
                // Recomputes the pixel anchor and Y fraction from the stored scale and rectangle,
                // so Chart, mLastScale and mLastRect must already be set by GetPlots or InitPoint.
                // It then moves the elements and notifies the owner spec.
                if (P1Val != value)
                {
                    P1Val = value;
                    var scaler = Chart.DateScaler;
                    mLastX1 = scaler.XforDate(P1Date);
                    mLastY1 =
                        mLastScale.GetRightValueScaler().ScaledY(P1Val, mLastRect);
                    P1YPercent = (mLastY1 - mLastRect.Top) / mLastRect.Height;
                    MoveDrawingToNewLocations(mLastRect);
                    PropertyChanged();
                }

            }
        }

        /// <summary>
        /// Sets the value without recomputing pixels, moving elements or notifying the owner.
        /// </summary>
        internal float TheYVal
        {
            get { return P1Val; }
            set { P1Val = value; }
        }


        private IDrawingToolSpec _drawingToolSpec;
        public IDrawingToolSpec OwnerSpec { get { return _drawingToolSpec; } set { _drawingToolSpec = value; } }

        public virtual List<ControlPair> AdditionalEditors()
        {
            return null;
        }
        public DateTime aP1Date()
        {
            return P1Date;
        }
        public float aP1Val()
        {
            return P1Val;
        }
        public float aP1XPercent()
        {
            return (float)P1XPercent;
        }
        public float aP1YPercent()
        {
            return (float)P1YPercent;
        }
        public void Delete()
        {
            // Deletion is handed to the owning spec; with no spec this does nothing.
            if (_drawingToolSpec != null) _drawingToolSpec.DeleteTool();
        }
        public void FromInfo(DrawingToolInfo info)
        {
            if (info.P1Date.HasValue)
            {
                P1Date = info.P1Date.Value;
            }
            if (info.P1Val.HasValue)
            {
                P1Val = info.P1Val.Value;
            }

            if (info.Color1.HasValue)
            {
                mColor = ColorHelper.ColorFromInt(info.Color1.Value);
            }

            // P2Val and P3Val carry the X and Y fractions, and percent mode is restored only when
            // both are present. For example, P2Val 0.25 and P3Val 0.6 give an anchor a quarter
            // across and 60% down the rectangle.
            if (info.P2Val.HasValue && info.P3Val.HasValue)
            {
                mSaveByPercent = true;
                P1XPercent = info.P2Val.Value;
                P1YPercent = info.P3Val.Value;
            }
            else
            {
                mSaveByPercent = false;
            }

            _plotOnAllSymbols = info.DrawOnAllSymbols;

            AddFromInfo(info);
        }
        public void FromXml(XElement node)
        {
            // Each attribute is optional, and a missing one keeps the current value. D1 holds
            // DateTime ticks. The percent fields and mode are not read here.
            if (node.Attribute("D1") != null) P1Date = new DateTime(Int64.Parse(node.Attribute("D1").Value));
            if (node.Attribute("V1") != null) P1Val = XMLHelp.ParseSingle(node.Attribute("V1").Value);
            if (node.Attribute("Clr") != null) mColor = ColorHelper.ColorFromString(node.Attribute("Clr").Value);
            if (node.Attribute("ALS") != null) _plotOnAllSymbols = Boolean.Parse(node.Attribute("ALS").Value);

            AddFromXml(node);
        }

        public void GetDrawingInfo(DrawingToolInfo info)
        {
            info.P1Date = P1Date;
            info.P1Val = P1Val;
            info.Color1 = ColorHelper.ColorToInt(mColor);
            info.DrawOnAllSymbols = _plotOnAllSymbols;

            // Mirrors FromInfo: the fractions go out in P2Val/P3Val only in percent mode,
            // otherwise both are cleared so a reload stays in date/value mode.
            if (mSaveByPercent)
            {
                info.P2Val = (float)P1XPercent;
                info.P3Val = (float)P1YPercent;
            }
            else
            {
                info.P2Val = null;
                info.P3Val = null;
            }
            AddToInfo(info);
        }

        protected abstract void MoveDrawingToNewLocations(Rect aRect);
        protected abstract List<FrameworkElement> GetDrawingPlots(Chart owner, ScaleLayer aScale, Rect aRect);
        public void InitDone(MouseEventArgs e)
        {

        }
        public abstract bool CanSaveByPercent();
        public bool SaveByPercent
        {
            get { return mSaveByPercent; }
            set
            {
                // Only flips the mode flag; there is no owner notification and no recomputation
                // until the next GetPlots.
                if (value != mSaveByPercent)
                {
                    mSaveByPercent = value;
                }
            }
        }
        public abstract ZalriLia.Chart.Data.EnumTypes.DrawingToolType ToolType();

        public List<FrameworkElement> GetPlots(Chart owner, ScaleLayer aScale, Rect aRect, bool DrawHandles)
        {
            Chart = owner;

            mLastScale = aScale;
            mLastRect = aRect;
            // When the tool colour does not contrast with the chart background, the stored colour
            // itself is inverted, so the change carries into later saves.
            if (!ColorHelper.ColorIsContrasting(mColor, ColorHelper.GetBrushColor(owner.ChartBackground)))
            {
                mColor = ColorHelper.InverseColor(mColor);
            }
            var retval = new List<FrameworkElement>();

            if (IsTooSmallToShow(owner, aScale))
            {
                return retval;
            }
            var scaler = owner.DateScaler;
            // Date/value mode: the pixel comes from the scalers, then the fractions are refreshed.
            // For example, Left 10, Width 200 and X 110 give P1XPercent 0.5.
            if (!mSaveByPercent)
            {
                mLastX1 = scaler.XforDate(P1Date);
                mLastY1 = aScale.GetRightValueScaler().ScaledY(P1Val, aRect);
                P1XPercent = (mLastX1 - mLastRect.Left) / (mLastRect.Width);
                P1YPercent = (mLastY1 - mLastRect.Top) / (mLastRect.Height);
            }
            else
            {
                // Percent mode: the pixel comes from the fractions, then date and value are read
                // back so the pair follows the rectangle. For example, Left 0, Width 400 and
                // P1XPercent 0.5 give X 200.
                mLastX1 = (aRect.Left + ((aRect.Width) * (P1XPercent)));
                mLastY1 = (aRect.Top + ((aRect.Height) * (P1YPercent)));
                DateTime newDate = Chart.DateScaler.DateFromX((float)mLastX1);
                float val1 = mLastScale.GetRightValueScaler().ValueFromPercent((float)(1d - mLastY1 / mLastRect.Height));
                P1Date = newDate;

                P1Val = val1;
               
            }
            // An anchor beyond ±30000 pixels on either axis yields an empty list, and no subclass
            // elements are requested.
            if (mLastX1 > 30000 || mLastX1 < -30000 || mLastY1 > 30000 || mLastY1 < -30000)
            {
                return retval;
            }
            // The selection area is created once and reused across redraws.
            if (SelectionArea == null)
            {
                SelectionArea = new DrawingSelectionArea(this, owner);
            }
            
            retval.AddRange(GetDrawingPlots(owner, aScale, aRect));
            // Handles are added only when the caller asks for them and the subclass allows it.
            if (DrawHandles && ShowDragHandle())
            {
                retval.AddRange(SelectionArea.GetControls());
            }
            return retval;
        }

        /// <summary>
        /// Subclasses override this to suppress the drag handle.
        /// </summary>
        protected virtual bool ShowDragHandle()
        {
            return true;
        }

        /// <summary>
        /// The colour editor comes first, then any subclass editors, then the percent toggle only
        /// for tools that support it.
        /// </summary>
        public virtual List<ControlPair> GetPropertyEditors()
        {
            var retval = new List<ControlPair>() 
                    { 
                        new ControlPair()
                            {
                                ControlLeft = new TextBlock()
                                            {
                                                Text = LanguageManager.FindResource("DrawingTool_Edit_Color")
                                            },
                                ControlRight = new Controls.Editors.ColorOpacityEditor(this, "Color", "", "")
                            }
                        };

            var addtlEditors = AdditionalEditors();
            if (addtlEditors != null)
            {
                retval.AddRange(addtlEditors);
            }

            if (CanSaveByPercent())
            {
                retval.Add(new ControlPair()
                {
                    ControlLeft = new Infrastructure.Controls.BooleanEditor(this, "SaveByPercent", LanguageManager.FindResource("DrawingTool_Edit_SaveByPercent"))
                });
            }
            return retval;
        }
        /// <summary>
        /// Seeds the anchor and the scale and rectangle later conversions use. It leaves
        /// mLastX1/mLastY1 alone, so the pixel anchor comes from the next GetPlots.
        /// </summary>
        public void InitPoint(DateTime aDate, float aVal, ScaleLayer aScale, Rect aRect, Point p)
        {
            mLastRect = aRect;
            mLastScale = aScale;
            P1Date = aDate;
            P1Val = aVal;
            P1XPercent = (p.X - mLastRect.Top) / (mLastRect.Width);
            P1YPercent = (p.Y - mLastRect.Left) / (mLastRect.Height);
        }
        public bool IsTooSmallToShow(Chart owner, ScaleLayer aScale, DrawingToolInfo Info)
        {
            return false;
        }
        public bool IsTooSmallToShow(Chart owner, ScaleLayer aScale)
        {
            return false;
        }
        /// <summary>
        /// Offsets from the anchor captured by PrepareToMove, not from the current one, so repeated
        /// calls during a drag don't accumulate. For example, a captured X of 100 and a drag from
        /// 50 to 30 set X to 80. Both axes are floored at 0.
        /// </summary>
        public void MovePlot(Point initialPosition, Point currentPosition)
        {
            double deltaX = currentPosition.X - initialPosition.X;
            double deltaY = currentPosition.Y - initialPosition.Y;
            var deltaPoint = new Point(_lastX1 + deltaX,
                                        _lastY1 + deltaY);

            deltaPoint.X = Math.Max(0, deltaPoint.X);
            deltaPoint.Y = Math.Max(0, deltaPoint.Y);

            this[0] = deltaPoint;
        }
        /// <summary>
        /// Same as the two-argument overload, but each axis is also capped at maxPoint.
        /// </summary>
        public void MovePlot(Point initialPosition, Point currentPosition, Point maxPoint)
        {
            double deltaX = currentPosition.X - initialPosition.X;
            double deltaY = currentPosition.Y - initialPosition.Y;
            var deltaPoint = new Point(_lastX1 + deltaX,
                                        _lastY1 + deltaY);

            deltaPoint.X = Math.Max(0, deltaPoint.X);
            deltaPoint.X = Math.Min(maxPoint.X, deltaPoint.X);
            deltaPoint.Y = Math.Max(0, deltaPoint.Y);
            deltaPoint.Y = Math.Min(maxPoint.Y, deltaPoint.Y);

            this[0] = deltaPoint;
        }
        public Point this[int aIndex]
        {
            get
            {
                // Only index 0 exists. Any other index reads as (0,0), and writes to it store
                // nothing.
                if (aIndex == 0)
                {
                    var retval = new Point(mLastX1, mLastY1);
                    return retval;
                }
                return new Point();
            }
            set
            {
                // The panel offset is added when turning X into a date and into the X fraction,
                // while mLastX1 keeps the unshifted pixel. Y becomes a value through 1 − Y /
                // rectangle height.
                var panelOffset = Chart.GetChartPanelOffset();
                var newDate = Chart.DateScaler.OriginalDateFromX((float)value.X + (float)panelOffset);
                float newVal = mLastScale.GetRightValueScaler().ValueFromPercent((float)(1d - value.Y / mLastRect.Height));

                if (aIndex == 0)
                {
                    P1Date = newDate;
                    P1Val = newVal;
                    mLastX1 = value.X;
                    mLastY1 = value.Y;
                    P1XPercent = (value.X + panelOffset - mLastRect.Left) / (mLastRect.Width);
                    P1YPercent = (value.Y - mLastRect.Top) / (mLastRect.Height);

                    MoveDrawingToNewLocations(mLastRect);
                }
            }
        }

        protected abstract void ColorChanged();
        /// <summary>
        /// For a one-point tool this replaces the single anchor's date, value and fractions, like
        /// InitPoint but without changing the scale or rectangle.
        /// </summary>
        public void MoveSecondPoint(DateTime aDate, float aVal, Point p)
        {
            P1Date = aDate;
            P1Val = aVal;
            P1XPercent = (p.X - mLastRect.Top) / (mLastRect.Width);
            P1YPercent = (p.Y - mLastRect.Left) / (mLastRect.Height);
        }
        private double _lastX1;
        private double _lastY1;
        /// <summary>
        /// Snapshots the pixel anchor that MovePlot offsets from; call it once before a drag.
        /// </summary>
        public void PrepareToMove()
        {
            _lastX1 = mLastX1;
            _lastY1 = mLastY1;
        }
        /// <summary>
        /// Notifies the owning spec so it can react to the change; without a spec nothing happens.
        /// </summary>
        public void PropertyChanged()
        {
            if (_drawingToolSpec != null)
            {
                _drawingToolSpec.ToolChanged(this);
            }
        }
        public void ShowEditor(MouseEventArgs mouseargs)
        {
            // The editor opens only once a chart is attached, which GetPlots does.
            if (Chart != null)
            {
                var editor = new Controls.Editors.DrawingToolEditor(this);
                editor.Show(mouseargs);
            }
        }

        public abstract System.Windows.Media.ImageSource Icon();
        public XElement ToXml(List<object> args)
        {
            XElement retval = new XElement(RootName);
            // The SAVEDEF marker leaves out the position, so the XML keeps only colour, the
            // all-symbols flag and subclass extras; GetXmlForDefault relies on this.
            if (args == null || !args.Contains("SAVEDEF"))
            {
                retval.Add(new XAttribute("D1", P1Date.Ticks.ToString()));
                retval.Add(new XAttribute("V1", XMLHelp.NumToString(P1Val)));
            }
            // The colour is written with Color.ToString and read back by FromXml through
            // ColorHelper.ColorFromString.
            retval.Add(new XAttribute("Clr", mColor.ToString()));
            retval.Add(new XAttribute("ALS", _plotOnAllSymbols.ToString()));
            AddToXml(retval,args);
            return retval;
        }

        public string GetXmlForDefault()
        {
            var argList = new List<object>() { "SAVEDEF" };
            return ToXml(argList).ToString();
        }

        /// <summary>
        /// Hooks for subclasses to read and write their own fields after the base fields are
        /// handled.
        /// </summary>
        protected virtual void AddFromXml(XElement xml)
        {

        }

        protected virtual void AddToXml(XElement xml, List<object> args)
        {

        }
        protected virtual void AddFromInfo(DrawingToolInfo info)
        {

        }
        protected virtual void AddToInfo(DrawingToolInfo info)
        {

        }

        private bool _plotOnAllSymbols;
        public bool PlotOnAllSymbols
        {
            get { return _plotOnAllSymbols; }
            set
            {
                // The owner is notified only on an actual change.
                if (value != _plotOnAllSymbols)
                {
                    _plotOnAllSymbols = value;
                    PropertyChanged();
                }
            }
        }


        #endregion

        public abstract string Abbreviation();
        public abstract string MenuDescription();
        public abstract string Description();

        public double GetChartFontSize()
        {
            // Falls back to 12 when no chart is attached.
            if (Chart != null)
            {
                return Chart.ChartFontSize;
            }
            return 12;
        }

        public abstract IDrawingTool Clone();
        public abstract bool CanPlotOnAllSymbols();
        /// <summary>
        /// Element name ToXml uses for the root node.
        /// </summary>
        public abstract string RootName { get; }
    }
}
