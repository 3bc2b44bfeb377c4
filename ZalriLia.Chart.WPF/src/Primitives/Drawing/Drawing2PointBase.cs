/*
 * Provides the shared logic for chart drawing tools anchored on two points, each stored as a date
 * plus a value and turned back into pixels on every GetPlots call. GetPlots stores the chart,
 * scale layer and rectangle it receives, computes the draw points and hands off to the subclass's
 * GetDrawingPlots. The indexer setter and MovePlot turn dragged pixel positions back into dates
 * and values through that stored scale and rectangle, so a draw or InitPoint must come before any
 * drag. State round-trips through DrawingToolInfo and XML attributes, and property setters report
 * changes to the owning spec.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using ZalriLia.Chart.WPF.Primitives.Interfaces;

using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.Data;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Infrastructure.Utilities;
using System.Windows.Controls;
using ZalriLia.Chart.Infrastructure;
using ZalriLia.Chart.WPF.Helpers;
using System.Xml.Linq;
using System.Windows.Input;
using ZalriLia.Chart.Infrastructure.Controls;
using ZalriLia.Chart.WPF.Controls.Editors;

namespace ZalriLia.Chart.WPF.Primitives.Drawing
{
    public abstract class Drawing2PointBase : IDrawingTool, IXmlSavable
    {

        #region properties

        /// <summary>
        /// Set by GetPlots; ShowEditor and the indexer setter rely on it, and GetChartFontSize
        /// falls back to 12 while it is null.
        /// </summary>
        public Chart Chart { get; set; }
        /// <summary>
        /// Scale layer from the last GetPlots or InitPoint; the indexer setter converts a pixel Y
        /// back to a value through its right value scaler.
        /// </summary>
        public ScaleLayer mLastScale = new ScaleLayer();

        /// <summary>
        /// Pixel anchors computed in GetPlots before CheckLineExtents adjusts the draw points;
        /// PrepareToMove snapshots these as the drag origin.
        /// </summary>
        protected Point mActualP1;
        protected Point mActualP2;
        /// <summary>
        /// Pixel anchors after CheckLineExtents; these are what the indexer returns and what the
        /// indexer setter overwrites.
        /// </summary>
        protected Point mDrawP1;
        protected Point mDrawP2;
        protected Color mColor;

        protected Color mExtensionColor;

        /// <summary>
        /// Anchor dates; XML stores them as DateTime ticks.
        /// </summary>
        protected DateTime P1Date;
        protected DateTime P2Date;
        

        
        /// <summary>
        /// Extension flags; DrawingToolInfo maps Bool1 to right and Bool2 to left.
        /// </summary>
        protected bool mExtendLeft;
        protected bool mExtendRight;

        /// <summary>
        /// Anchor prices on the right value scale.
        /// </summary>
        protected float P1Val;
        protected float P2Val;

        /// <summary>
        /// Rectangle from the last GetPlots or InitPoint; the extension setters relayout into it
        /// and the indexer setter divides by its height.
        /// </summary>
        protected Rect mLastRect;

        /// <summary>
        /// Owning spec, may be null; it receives change notifications and delete requests.
        /// </summary>
        private IDrawingToolSpec _drawingToolSpec;

        private bool _plotOnAllSymbols = false;

        public Color Color
        {
            get { return mColor; }
            set
            {
                // Only a real change recolors the subclass and notifies the spec, so assigning the
                // same color does nothing.
                if (!mColor.Equals(value))
                {
                    mColor = value;
                    ColorChanged();
                    PropertyChanged();
                }

            }
        }

        public DateTime DrawingDate1
        {
            get { return P1Date; }
            // Anchor setters notify the spec on every assignment, even with an equal value, and do
            // not trigger a relayout.
            set { P1Date = value; PropertyChanged(); }
        }

        public DateTime DrawingDate2
        {
            get { return P2Date; }
            set { P2Date = value; PropertyChanged(); }
        }


        public float DrawingValue1
        {
            get { return P1Val; }
            set { P1Val = value; PropertyChanged(); }
        }

        public float DrawingValue2
        {
            get { return P2Val; }
            set { P2Val = value; PropertyChanged(); }
        }

        public Boolean ExtendLeft
        {
            get { return mExtendLeft; }
            set
            {
                if (mExtendLeft != value)
                {
                    mExtendLeft = value;
                    PropertyChanged();
                    // Relayout runs against the last stored rectangle so the extension appears or
                    // disappears without waiting for a redraw.
                    MoveDrawingToNewLocations(mLastRect);
                }
            }
        }

        public Boolean ExtendRight
        {
            get { return mExtendRight; }
            set
            {
                if (mExtendRight != value)
                {
                    mExtendRight = value;
                    PropertyChanged();
                    MoveDrawingToNewLocations(mLastRect);
                }
            }
        }

        public Color ExtensionColor
        {
            get { return mExtensionColor; }
            set
            {
                if (!mExtensionColor.Equals(value))
                {
                    mExtensionColor = value;
                    ColorChanged();
                    PropertyChanged();
                }
                
            }
        }

        public IDrawingToolSpec OwnerSpec
        {
            get
            {
                return _drawingToolSpec;
            }
            set
            {
                _drawingToolSpec = value;
            }
        }

        public bool PlotOnAllSymbols
        {
            get
            {
                return _plotOnAllSymbols;
            }
            set
            {
                if (value != _plotOnAllSymbols)
                {
                    _plotOnAllSymbols = value;
                    PropertyChanged();
                }
            }
        }
        #endregion

        /// <summary>
        /// Index 0 is the first draw point, index 1 the second, and any other index reads as (0,0)
        /// and is ignored on write.
        /// </summary>
        public Point this[int aIndex]
        {
            get
            {
                if (aIndex == 0)
                {
                    return new Point(mDrawP1.X, mDrawP1.Y);
                }



                if (aIndex == 1)
                {
                    return new  Point(mDrawP2.X, mDrawP2.Y);
                }

                return new Point();
            }


            set
            {
               // The date scaler works in coordinates that include the panel offset, so the offset
               // is added to the panel-relative X before converting to a date.
               double offset = Chart.GetChartPanelOffset();


                DateTime newX = Chart.DateScaler.OriginalDateFromX((float)(value.X+offset)) ;

                //check if the point lies at least halfway past the previous bar.
                //if so, keep the date at its own position

                //if not, then snap it to the previous bar.
                int index =Chart.DateScaler.IndexFromDate(newX);
                // Snaps to bars: with the previous bar at preX 100 and this bar at posX 110, span
                // is 10; a drop at X 104 gives distPrev 4, under half the span, so the date comes
                // from the previous bar, while X 106 keeps its own date.
                DateTime DatePrev =Chart.DateScaler.DateValue(index - 1);

                float preX = Chart.DateScaler.XforDate(DatePrev);
                float posX = Chart.DateScaler.XforDate(newX);
                double distPrev = value.X - preX;
                double span = posX - preX;
                    if (distPrev >= span /2)
                    {
                        newX = Chart.DateScaler.OriginalDateFromX((float)(value.X + offset));
                    }
                    else if (distPrev < span / 2)
                    {
                        newX = Chart.DateScaler.OriginalDateFromX(preX + (float)offset);
                    }


                // Pixel Y grows downward, so 1 - Y/height is the fraction from the bottom: Y 25 in
                // a 100-pixel rect gives 0.75 of the value range.
                float newValue = this.mLastScale.GetRightValueScaler().ValueFromPercent((float)(1 - (value.Y / mLastRect.Height)));

                // Stores the new anchor, keeps the raw pixel as the draw point, then recomputes
                // derived values and relayouts so the drag shows at once.
                if (aIndex == 0)
                {
                    P1Date = newX;
                    P1Val = newValue;

                    mDrawP1.X = value.X;
                    mDrawP1.Y = value.Y;
                    CalculateValues();
                    MoveDrawingToNewLocations(mLastRect);
                    return;

                }

                if (aIndex == 1)
                {
                    P2Date = newX;
                    P2Val = newValue;

                    mDrawP2.X = value.X;
                    mDrawP2.Y = value.Y;
                    CalculateValues();
                    MoveDrawingToNewLocations(mLastRect);
                    return;
                }

            }
        }

        /// <summary>
        /// Defaults are red lines, yellow extensions and no extension on either side.
        /// </summary>
        protected Drawing2PointBase()
        {


            mColor = Colors.Red;
            mExtensionColor= Colors.Yellow;
            mExtendRight = false;
            mExtendLeft= false;
        }

        #region abstract

        /// <summary>
        /// Used as the XML element name by ToXml.
        /// </summary>
        public abstract string RootName { get; }

        public abstract string Abbreviation();
        public abstract IDrawingTool Clone();
        public abstract string Description();
        public abstract ImageSource Icon();
        public abstract string MenuDescription();
        public abstract DrawingToolType ToolType();

        /// <summary>
        /// GetPropertyEditors shows extension editors only when at least one of these returns true.
        /// </summary>
        protected abstract bool CanExtendLeft();

        protected abstract bool CanExtendRight();

        /// <summary>
        /// Called from the Color and ExtensionColor setters only; FromInfo, FromXml and the
        /// contrast inversion in GetPlots assign colors without it.
        /// </summary>
        protected abstract void ColorChanged();
        /// <summary>
        /// Called by GetPlots once the draw points and CalculateValues are up to date; its elements
        /// are the tool's whole visual output.
        /// </summary>
        protected abstract List<FrameworkElement> GetDrawingPlots(Chart owner, ScaleLayer aScale,
                                                                 Rect aRect);
        /// <summary>
        /// Called with the last rectangle after extension flags change or an anchor is dragged.
        /// </summary>
        protected abstract void MoveDrawingToNewLocations(Rect aRect);
        #endregion
     
        #region public methods
        public double GetChartFontSize()
        {
            if (Chart != null)
                return Chart.ChartFontSize;
            else
                return 12;
        }

        /// <summary>
        /// Null means none; GetPropertyEditors inserts any returned rows between the color row and
        /// the extension rows.
        /// </summary>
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
        public DateTime aP2Date()
        {
            return P2Date;
        }
        public float aP2Val()
        {
            return P2Val;
        }


        /// <summary>
        /// Hook run after every anchor change and in GetPlots before the subclass draws.
        /// </summary>
        public virtual void CalculateValues()
        {

        }


        public virtual bool CanPlotOnAllSymbols()
        {
            return false;
        }

        /// <summary>
        /// Does nothing when no spec owns the tool.
        /// </summary>
        public void Delete()
        {
            if (_drawingToolSpec != null)
            {
                _drawingToolSpec.DeleteTool();
            }
        }
        /// <summary>
        /// Only fields that carry a value overwrite current state, except DrawOnAllSymbols, which
        /// is always copied. Fields are assigned directly, so no ColorChanged, notification or
        /// relayout occurs; the subclass hook runs last.
        /// </summary>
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

            if (info.P2Date.HasValue)
            {
                P2Date = info.P2Date.Value;
            }

            if (info.P2Val.HasValue)
            {
                P2Val = info.P2Val.Value;
            }

            if (info.Color1.HasValue)
            {
                mColor = ZalriLia.Chart.Infrastructure.Helpers.ColorHelper.ColorFromInt(info.Color1.Value);
            }

            if (info.Color2.HasValue)
            {
                mExtensionColor = ZalriLia.Chart.Infrastructure.Helpers.ColorHelper.ColorFromInt(info.Color2.Value);
            }
            if (info.Bool1.HasValue)
            {
                mExtendRight = info.Bool1.Value;
            }
            if (info.Bool2.HasValue)
            {
                mExtendLeft = info.Bool2.Value;
            }
            _plotOnAllSymbols = info.DrawOnAllSymbols;
            AddFromInfo(info);
        }

        protected virtual void AddFromInfo(DrawingToolInfo info)
        {
        }

        /// <summary>
        /// Absent attributes leave current state unchanged; D1 and D2 must be tick counts, and
        /// long.Parse throws on anything else.
        /// </summary>
        public void FromXml(XElement node)
        {

            if (node.Attribute("D1") != null)
            {
                P1Date = new DateTime(long.Parse(node.Attribute("D1").Value));
            }

            if (node.Attribute("D2") != null)
            {
                P2Date = new DateTime(long.Parse(node.Attribute("D2").Value));
            }

            if (node.Attribute("V1") != null)
            {
                P1Val = XMLHelp.ParseSingle(node.Attribute("V1").Value);
            }

            if (node.Attribute("V2") != null)
            {
                P2Val = XMLHelp.ParseSingle(node.Attribute("V2").Value);
            }
            if (node.Attribute("Clr") != null)
            {
                mColor = ColorHelper.ColorFromString(node.Attribute("Clr").Value);
            }
            if (node.Attribute("ALS") != null)
            {
                _plotOnAllSymbols = bool.Parse(node.Attribute("ALS").Value);
            }
            if (node.Attribute("EClr") != null)
            {
                mExtensionColor = ColorHelper.ColorFromString(node.Attribute("EClr").Value);
            }
            // ER and EL count by presence alone and can only turn extension on, matching ToXml,
            // which writes them only when true.
            if (node.Attribute("ER") != null)
            {
                mExtendRight = true;
            }
            if (node.Attribute("EL") != null)
            {
                mExtendLeft = true;
            }
            AddFromXml(node);
        }

        /// <summary>
        /// Mirrors FromInfo field for field so a save and reload keeps anchors, colors, extension
        /// flags and the all-symbols flag, then the subclass adds its own fields.
        /// </summary>
        public void GetDrawingInfo(DrawingToolInfo info)
        {

            info.P1Date = P1Date;
            info.P1Val = P1Val;

            info.P2Date = P2Date;
            info.P2Val = P2Val;
            info.Color1 = ZalriLia.Chart.Infrastructure.Helpers.ColorHelper.ColorToInt(mColor);
            info.Color2 = ZalriLia.Chart.Infrastructure.Helpers.ColorHelper.ColorToInt(mExtensionColor);
            info.Bool1 = mExtendRight;
            info.Bool2 = mExtendLeft;

            info.DrawOnAllSymbols = _plotOnAllSymbols;

            AddToInfo(info);
        }

        /// <summary>
        /// Stores its inputs for later pixel-to-value conversion, so every draw refreshes the state
        /// the drag code depends on.
        /// </summary>
        public List<FrameworkElement> GetPlots(Chart owner,ScaleLayer aScale, Rect aRect,bool DrawHandles)
        {
            Chart = owner;
            mLastScale = aScale;
            mLastRect = aRect;
            // if color is not right, change it

            if (!ColorHelper.ColorIsContrasting(this.mColor,
                                            ColorHelper.GetBrushColor(owner.ChartBackground)))
            {
                // Inverts the stored color itself when it lacks contrast with the chart
                // background, without ColorChanged or a spec notification.
                mColor = ColorHelper.InverseColor(mColor);
            }
            
            List<FrameworkElement> retVal = new List<FrameworkElement>();
            
            IDateScaler dates = owner.DateScaler;

            /* draws nothing if its too short to show
            */
            if (IsTooSmallToShow(owner, aScale) == false)
            {
                mDrawP1.X = dates.XforDate(P1Date);
                mDrawP1.Y = (aScale.GetRightValueScaler().ScaledY(P1Val, aRect));

                mDrawP2.X = dates.XforDate(P2Date);
                mDrawP2.Y = (aScale.GetRightValueScaler().ScaledY(P2Val, aRect));

                // Copies are kept before CheckLineExtents may change the draw points, so drags
                // start from the true anchor positions.
                mActualP1 = new Point(mDrawP1.X, mDrawP1.Y);
                mActualP2 = new Point(mDrawP2.X, mDrawP2.Y);

                ZalriLia.Chart.Infrastructure.Helpers.GeometryHelper.CheckLineExtents(ref mDrawP1, ref mDrawP2);


                CalculateValues();



                retVal.AddRange(GetDrawingPlots(owner, aScale, aRect));
            }
            return retVal;

        }

        /// <summary>
        /// Row order is the color row, subclass rows, the extension color row when allowed, and one
        /// row holding the left and right extension toggles.
        /// </summary>
        public virtual List<ControlPair> GetPropertyEditors()
        {

            List<ControlPair> b = new List<ControlPair>();
            b.Add(new ControlPair()
                {
                    ControlLeft = new TextBlock() { Text =LanguageManager.FindResource("DrawingTool_Edit_Color")},
                    ControlRight = new ColorOpacityEditor(this, "Color")
                });



            List<ControlPair> otherEditors = AdditionalEditors();
            if (otherEditors != null)
            {
                b.AddRange(otherEditors);
            }
            if ((CanExtendLeft() || CanExtendRight()))
            {
                if (AllowExtensionColorEdit())
                {
                    b.Add(new ControlPair()
                        {
                            ControlLeft = new TextBlock() { Text = LanguageManager.FindResource("DrawingTool_Edit_ExtensionColor") },
                            ControlRight = new ColorOpacityEditor(this, "ExtensionColor")
                        });
                }

                // A side the tool cannot extend leaves that half of the row empty.
                ControlPair cp = new ControlPair();
                if (CanExtendLeft())
                {
                    cp.ControlLeft = new BooleanEditor(this, "ExtendLeft",LanguageManager.FindResource("DrawingTool_Edit_ExtendLeft")) { HorizontalAlignment = System.Windows.HorizontalAlignment.Left };
                }
                if (CanExtendRight())
                {
                    cp.ControlRight = new BooleanEditor(this, "ExtendRight", LanguageManager.FindResource("DrawingTool_Edit_ExtendRight")) { HorizontalAlignment = System.Windows.HorizontalAlignment.Left };
                }

                b.Add(cp);
            }
            return b;

        }

        public void InitDone(MouseEventArgs e)
        {

        }

        /// <summary>
        /// Sets only the first anchor and stores the scale and rectangle so later pixel edits can
        /// be converted before the first full draw.
        /// </summary>
        public void InitPoint(DateTime aDate, float aVal, ScaleLayer aScale, Rect aRect, Point p)
        {
            mLastRect = aRect;
            mLastScale = aScale;
            P1Date = aDate;
            P1Val = aVal;

            
            CalculateValues();
        }

        /// <summary>
        /// When checking a drawing for span, always check using the vertical span
        /// because any drawing can be drawn perfectly vertically, making it
        /// thin horizontally
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="aScale"></param>
        /// <returns></returns>
        public bool IsTooSmallToShow(ZalriLia.Chart.WPF.Chart owner, ScaleLayer aScale,
            DrawingToolInfo Info)
        {
            // Missing info means always shown, and a drawing whose TimeFrame is at least the
            // chart's current timeframe in ticks is always shown.
            if (Info == null)
            {
                return false;
            }
            if (Info.TimeFrame >= owner.CurrentTimeFrame.Ticks)
            {
                return false;
            }

            // Hides only when both spans fall under the threshold: with 40 pixels allowed on X and
            // 20 on Y, spans of 30 and 10 hide it, while an X span of 50 alone shows it.
            if (owner.LimitDrawingsBySpan &&
                aScale.GetChartPane() != null)
            {
                // get the X span

                IDateScaler dates = owner.DateScaler;
                System.Windows.Rect lastChartRect = aScale.GetChartPane().LastDrawnRect();

                float P1X = dates.XforDate(P1Date);
                float P2X = dates.XforDate(P2Date);


                if (Math.Abs(P1X - P2X) > lastChartRect.Width * (owner.DrawingMinChartSpanPercent / 100))
                {
                    //span is too great, so the drawing will be drawn.
                    return false;
                }


                // same with Y
                IValueScaler values = aScale.GetRightValueScaler();
                float P1Y = values.ScaledY(P1Val, lastChartRect);
                float P2Y = values.ScaledY(P2Val, lastChartRect);

                if (Math.Abs(P1Y - P2Y) > lastChartRect.Height * (owner.DrawingMinChartSpanPercent / 100))
                {
                    //span is too great, so the drawing will be drawn.
                    return false;
                }

                return true;

            }
            return false;
        }

        public bool IsTooSmallToShow(ZalriLia.Chart.WPF.Chart owner, ScaleLayer aScale)
        {
            // Drawings owned by a spec other than a SharedDrawingToolSpec are never hidden by
            // span.
            if (!(_drawingToolSpec is SharedDrawingToolSpec))
            {
                // only check if its shared
                return false;
            }
            SharedDrawingToolSpec sharedDrawingToolSpec = (SharedDrawingToolSpec)_drawingToolSpec;
            return IsTooSmallToShow(owner, aScale, sharedDrawingToolSpec.GetDrawingInfo());
        }

        /// <summary>
        /// Shifts the PrepareToMove snapshot by the mouse delta and clamps at zero: snapshot
        /// (100,50) with delta (-120,10) gives (0,60). Each indexer write converts, recomputes and
        /// relayouts, so both anchors update in turn.
        /// </summary>
        public void MovePlot(Point initialPosition, Point currentPosition)
        {
            double XChange = currentPosition.X - initialPosition.X;
            double YChange = currentPosition.Y - initialPosition.Y;

            Point pt1 = new Point(_p1X + XChange, _p1Y + YChange);

            Point pt2 = new Point(_p2X + XChange, _p2Y + YChange);

            pt1.X = Math.Max(0, pt1.X);
            pt1.Y = Math.Max(0, pt1.Y);

            pt2.X = Math.Max(0, pt2.X);
            pt2.Y = Math.Max(0, pt2.Y);

            this[0] = pt1;
            this[1] = pt2;
        }

        /// <summary>
        /// Same as the two-argument form but also clamps each coordinate to maxPoint, keeping both
        /// anchors inside the range 0 to maxPoint.
        /// </summary>
        public void MovePlot(Point initialPosition, Point currentPosition,Point maxPoint)
        {
            double XChange = currentPosition.X - initialPosition.X;
            double YChange = currentPosition.Y - initialPosition.Y;

            Point pt1 = new Point(_p1X + XChange, _p1Y + YChange);

            Point pt2 = new Point(_p2X + XChange, _p2Y + YChange);

            pt1.X = Math.Max(0, pt1.X);
            pt1.X = Math.Min(maxPoint.X, pt1.X);
            pt1.Y = Math.Max(0, pt1.Y);
            pt1.Y = Math.Min(maxPoint.Y, pt1.Y);

            pt2.X = Math.Max(0, pt2.X);
            pt2.X = Math.Min(maxPoint.X, pt2.X);
            pt2.Y = Math.Max(0, pt2.Y);
            pt2.Y = Math.Min(maxPoint.Y, pt2.Y);

            this[0] = pt1;
            this[1] = pt2;
        }



        /// <summary>
        /// Sets the second anchor from a date and value with no relayout and no spec notification.
        /// </summary>
        public void MoveSecondPoint(DateTime aDate, float aVal, Point p)
        {
            P2Date = aDate;
            P2Val = aVal;

            CalculateValues();


        }
        /// <summary>
        /// Drag origin captured by PrepareToMove; MovePlot offsets from these, so without a fresh
        /// snapshot a move starts from zero or an older position.
        /// </summary>
        private double _p1X;

        private double _p1Y;

        private double _p2X;

        private double _p2Y;
        /// <summary>
        /// Must run at the start of a drag so each MovePlot call measures its delta from the same
        /// origin.
        /// </summary>
        public void PrepareToMove()
        {
            _p1X = mActualP1.X;
            _p1Y = mActualP1.Y;

            _p2X = mActualP2.X;
            _p2Y = mActualP2.Y;
        }

        /// <summary>
        /// Forwards every change to the owning spec, if any.
        /// </summary>
        public void PropertyChanged()
        {
            if(_drawingToolSpec!=null)
            {
                _drawingToolSpec.ToolChanged(this);
            }
        }

        public void ShowEditor(MouseEventArgs Mouseargs)
        {
            // The editor opens only after at least one GetPlots has set the chart.
            if (Chart != null)
            {
                Controls.Editors.DrawingToolEditor editor = new Controls.Editors.DrawingToolEditor(this);
                editor.Show(Mouseargs);

            }

        }
        #endregion

        protected virtual void AddToInfo(DrawingToolInfo info)
        {

        }
        #region protected methods

        protected virtual void AddFromXml(XElement xml)
        {

        }
        protected virtual void AddToXml(XElement xml, List<object> args)
        {

        }

        protected virtual bool AllowExtensionColorEdit()
        {
            return true;
        }
        /// <summary>
        /// The SAVEDEF marker makes ToXml leave out anchor dates, values and the all-symbols flag,
        /// so the result holds only style settings.
        /// </summary>
        public string GetXmlForDefault()
        {
            List<Object> args = new List<object>();
            args.Add("SAVEDEF");

            return ToXml(args).ToString();
        }

        /// <summary>
        /// returns the point at a line equal to the line formed by the two input points 
        /// but at the edge of a provided Rect.
        /// the return is provided by reference.
        /// In cases where the return line is less than the full length of the Rect
        /// the pointA is modified.
        /// </summary>
        /// <param name="pointA"></param>
        /// <param name="pointB"></param>
        /// <param name="oldPointA"></param>
        /// <param name="oldPointB"></param>
        /// <param name="aRect"></param>
        public void PointOfLineAtRectangleCalculator(ref Point pointA, ref Point pointB, Point oldPointA, Point oldPointB, Rect aRect)
        {
            // Clamps B first along the line through A, then A along the line through B, using the
            // slope of the original points; each later check can override an earlier one, and the
            // right bound used is aRect.Width.
            pointA = oldPointA;
            pointB = oldPointB;
            double slope = GeometryHelper.LineSlope(ref oldPointA, ref oldPointB);
            if (pointB.Y < aRect.Top)
            {
                pointB = new Point(GeometryHelper.XFromLine(oldPointA, slope, aRect.Top), aRect.Top);
            }
            if (pointB.Y > aRect.Bottom)
            {
                pointB = new Point(GeometryHelper.XFromLine(oldPointA, slope, aRect.Bottom), aRect.Bottom);
            }
            if (pointB.X < aRect.Left)
            {
                pointB = new Point(aRect.Left, GeometryHelper.YFromLine(oldPointA, slope, aRect.Left));
            }
            if (pointB.X > aRect.Width)
            {
                pointB = new Point(aRect.Width, GeometryHelper.YFromLine(oldPointA, slope, aRect.Width));
            }
            if (pointA.Y < aRect.Top)
            {
                pointA = new Point(GeometryHelper.XFromLine(oldPointB, slope, aRect.Top), aRect.Top);
            }
            if (pointA.Y > aRect.Bottom)
            {
                pointA = new Point(GeometryHelper.XFromLine(oldPointB, slope, aRect.Bottom), aRect.Bottom);
            }
            if (pointA.X < aRect.Left)
            {
                pointA = new Point(aRect.Left, GeometryHelper.YFromLine(oldPointB, slope, aRect.Left));
            }
            if (pointA.X > aRect.Width)
            {
                pointA = new Point(aRect.Width, GeometryHelper.YFromLine(oldPointB, slope, aRect.Width));
            }
        }

        /// <summary>
        /// returns the point at a line equal to the line formed by the two input points 
        /// but at the edge of a provided Rect.
        /// the return is provided by reference.
        /// the pointA is not modified.
        /// </summary>
        /// <param name="pointA"></param>
        /// <param name="pointB"></param>
        /// <param name="oldPointA"></param>
        /// <param name="DirectionPoint"></param>
        /// <param name="aRect"></param>
        /// <param name="Direction"></param>
        public void PointOfLineAtRectangleExtAllCalculator(ref Point pointA, ref Point pointB, Point oldPointA, Point DirectionPoint, Rect aRect,int Direction=0)
        {
            // Pushes B one pixel past an edge chosen by the quadrant and Direction, then pulls it
            // back onto the edge along the line. For A (10,10) and direction point (20,30),
            // Direction 0 sets B.X to Width+1, so the last check places B on the right bound.
            pointA = oldPointA;
            pointB = DirectionPoint;

            // Screen Y grows downward, so this branch covers a direction point below and to the
            // right of A; if A and the direction point share an X or Y, no branch matches and B
            // stays at the direction point.
            if (oldPointA.X <DirectionPoint.X && oldPointA.Y <DirectionPoint.Y)
            {
                if (Direction == 0)
                {
                    pointB.X = aRect.Width + 1;
                }
                else if (Direction == 1)
                {
                    pointB.Y = -1;
                }
            }
            else if (oldPointA.X < DirectionPoint.X && oldPointA.Y > DirectionPoint.Y)
            {
                if (Direction == 0)
                {
                    pointB.Y = -1;
                }
                else if (Direction == 1)
                {
                    pointB.X = aRect.Width + 1;
                }
            }
            else if (oldPointA.X > DirectionPoint.X && oldPointA.Y <DirectionPoint.Y)
            {
                if (Direction == 0)
                {
                    pointB.X = -1;
                }
                else if (Direction == 1)
                {
                    pointB.Y = aRect.Bottom + 1;
                }
            }
            else if (oldPointA.X > DirectionPoint.X && oldPointA.Y > DirectionPoint.Y)
            {
                if (Direction == 0)
                {
                    pointB.X = -1;
                }
                else if (Direction == 1)
                {
                    pointB.Y = -1;
                }
            }

            double slope = GeometryHelper.LineSlope(ref oldPointA, ref DirectionPoint);
            if (pointB.Y < aRect.Top)
            {
                pointB = new Point(GeometryHelper.XFromLine(oldPointA, slope, aRect.Top), aRect.Top);
            }
            if (pointB.Y > aRect.Bottom)
            {
                pointB = new Point(GeometryHelper.XFromLine(oldPointA, slope, aRect.Bottom), aRect.Bottom);
            }
            if (pointB.X < aRect.Left)
            {
                pointB = new Point(aRect.Left, GeometryHelper.YFromLine(oldPointA, slope, aRect.Left));
            }
            if (pointB.X > aRect.Width)
            {
                pointB = new Point(aRect.Width, GeometryHelper.YFromLine(oldPointA, slope, aRect.Width));
            }
        }
        #endregion
        /// <summary>
        /// The colors are written with Color.ToString, which FromXml reads back through
        /// ColorFromString; the subclass hook receives the same args, including any SAVEDEF marker.
        /// </summary>
        public XElement ToXml(List<Object> args)
        {
            XElement b = new XElement(RootName);

            if (args == null || !args.Contains("SAVEDEF") )
            {
                b.Add(new XAttribute("D1", P1Date.Ticks.ToString()));

                b.Add(new XAttribute("D2", P2Date.Ticks.ToString()));

                b.Add(new XAttribute("V1", ZalriLia.Chart.Infrastructure.Helpers.XMLHelp.NumToString(P1Val)));

                b.Add(new XAttribute("V2", ZalriLia.Chart.Infrastructure.Helpers.XMLHelp.NumToString(P2Val)));
                b.Add(new XAttribute("ALS", _plotOnAllSymbols.ToString()));

            } 

                b.Add(new XAttribute("Clr", mColor.ToString()));

                b.Add(new XAttribute("EClr", mExtensionColor.ToString()));

                

            
            if (mExtendRight)
            {
                b.Add(new XAttribute("ER", "1"));
            }
            if (mExtendLeft)
            {
                b.Add(new XAttribute("EL", "1"));
            }



            AddToXml(b, args);

            return b;
        }

        
    }
}
