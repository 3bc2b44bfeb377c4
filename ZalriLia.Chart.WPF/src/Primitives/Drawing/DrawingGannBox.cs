// Chart Source

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml.Linq;
using ZalriLia.Chart.Data.EnumTypes;

#nullable disable
namespace ZalriLia.Chart.WPF.Primitives.Drawing
{
    /// <summary> a 2 point drawing tool to create a Gann Box with 17 internal lines there is no user entered values </summary>
    public class DrawingGannBox : Drawing2PointBase
    {
        /// <summary>
        /// Color of the dashed center line between the two anchors, kept apart from mColor, which
        /// strokes the 17 grid and diagonal lines; it is saved under "CClr" in XML and "Color1" in
        /// the info record.
        /// </summary>
        private Color CurColor;

        /// <summary>
        /// Holds the 17 grid shapes, rebuilt on each GetDrawingPlots call; indices 0–4 are the
        /// horizontal quarter lines, 5–9 the vertical ones, and 11–13 and 14–16 the two sets of
        /// diagonals placed by MoveDrawingToNewLocations.
        /// </summary>
        private List<Line> CurLines;

        /// <summary>
        /// Created once, on the first GetDrawingPlots call, and reused after that; ColorChanged and
        /// MoveDrawingToNewLocations use it with no null check, so they rely on that call having
        /// already happened.
        /// </summary>
        private Controls.Drawing.ExtendableLine CurExtendableLine;

        /// <summary> the center line color</summary>
        public Color CenterColor
        {
            get
            {
                return CurColor;
            }

            set
            {
                // An equal value returns early, so setting the same color causes no restyle and no
                // change notification.
                if (!value.Equals(CurColor))
                {
                    CurColor = value;
                    // ColorChanged runs before PropertyChanged, so the brushes already hold the
                    // new color when listeners are notified.
                    ColorChanged();
                    PropertyChanged();
                }
            }
        }


        /// <summary> a 2 point drawing tool to create a Gann Box with 17 internal lines there is no user entered values</summary>
        public DrawingGannBox()
        {
            // Yellow is the center-line default until AddFromXml or AddFromInfo restores a saved
            // color.
            CurColor = Colors.Yellow;
            CurLines = new List<Line>();
        }

        /// <summary> returns the type of this drawing tool</summary>
        public override DrawingToolType ToolType()
        {
            return DrawingToolType.GannBox;
        }

        /// <summary> clone this object </summary>
        /// <returns>clone this object</returns>
        public override Primitives.Interfaces.IDrawingTool Clone()
        {
            // Returns a fresh default instance: the anchors and CurColor of this tool are not
            // carried over, and the fan color is set to yellow.
            DrawingGannBox ret = new DrawingGannBox();
            ret.mColor = Colors.Yellow;
            return ret;
        }

        protected override List<FrameworkElement> GetDrawingPlots(Chart owner, ScaleLayer aScale, Rect aRect)
        {
            // The 10-on, 10-off dash pattern and the 1.4 thickness are applied only here, at
            // creation; later color changes replace only the brushes.
            if (CurExtendableLine is null)
            {
                CurExtendableLine = new Controls.Drawing.ExtendableLine(this, owner);
                CurExtendableLine.Stroke = new SolidColorBrush(CurColor);
                CurExtendableLine.StrokeThickness = 1.4d;
                var dashes = new DoubleCollection();
                dashes.Add(10d);
                dashes.Add(10d);
                CurExtendableLine.SetMainStrokeDash(dashes);
                CurExtendableLine.ExtensionStroke = CurExtendableLine.Stroke;
            }

            // When ColorIsContrasting reports that the center color does not stand out against the
            // chart background, it is replaced by InverseColor's result and stored in CurColor, so
            // the swap persists and is what AddToXml and AddToInfo later write.
            if (!Infrastructure.Helpers.ColorHelper.ColorIsContrasting(CurColor, owner.ChartBackgroundColor))
            {
                CurColor = Infrastructure.Helpers.ColorHelper.InverseColor(CurColor);
                // The main and extension strokes share the new brush, so the whole center line
                // switches together.
                CurExtendableLine.Stroke = new SolidColorBrush(CurColor);
                CurExtendableLine.ExtensionStroke = CurExtendableLine.Stroke;
            }

            // Shapes from an earlier call are dropped so that CurLines holds only the set returned
            // now; the loop runs for i = 0 through 16 and makes exactly 17 lines stroked with
            // mColor.
            CurLines.Clear();
            var ret = new List<FrameworkElement>();
            for (int i = 0, loopTo = 16; i <= loopTo; i++)
            {
                var line = new Line()
                {
                    Stroke = new SolidColorBrush(mColor),
                    StrokeThickness = 1.4d
                };
                CurLines.Add(line);
                ret.Add(line);
            }

            // The new shapes are positioned before they are returned, so the caller receives lines
            // already placed for aRect.
            MoveDrawingToNewLocations(aRect);
            // main line draw last so not below the other lines
            ret.Add(CurExtendableLine);
            return ret;
        }

        public override string RootName
        {
            get
            {
                return "DrawGannBox";
            }
        }

        /// <summary> gets the description of this drawing tool </summary>
        /// <returns>the description of this drawing tool</returns>
        public override string MenuDescription()
        {
            // The text is looked up by resource key, so the menu text follows the current
            // language; Description returns the same text.
            return Helpers.LanguageManager.FindResource("DrawingTool_Abbreviation_GannBox");
        }

        public override string Abbreviation()
        {
            // A fixed literal, not looked up through LanguageManager as MenuDescription is.
            return "Gann";
        }

        /// <summary> gives us a overview of this object </summary>
        /// <returns>an overview of this object</returns>
        public override string Description()
        {
            return MenuDescription();
        }

        public override List<Infrastructure.Utilities.ControlPair> GetPropertyEditors()
        {
            // Builds two label/editor rows, one for each color; each editor finds the property it
            // edits by the name string passed to it.
            var ed = new List<Infrastructure.Utilities.ControlPair>();
            // color title
            var cp = new Infrastructure.Utilities.ControlPair();
            var tb = new TextBlock();
            tb.Text = "Fann Color";
            cp.ControlLeft = tb;
            {
                var withBlock = new Controls.Editors.ColorOpacityEditor(this, "Color");
                cp.ControlRight = withBlock;
            }

            ed.Add(cp);
            cp = new Infrastructure.Utilities.ControlPair();
            tb = new TextBlock();
            tb.Text = "Center Line Color";
            cp.ControlLeft = tb;
            {
                // This string must match the CenterColor property above, so renaming that property
                // breaks this row.
                var withBlock = new Controls.Editors.ColorOpacityEditor(this, "CenterColor");
                cp.ControlRight = withBlock;
            }

            ed.Add(cp);
            return ed;
        }

        protected override void ColorChanged()
        {
            // New brushes are created rather than changing existing ones; the center line and its
            // extension take CurColor, and every grid line takes mColor.
            CurExtendableLine.Stroke = new SolidColorBrush(CurColor);
            foreach (Line cur in CurLines)
            {
                cur.Stroke = new SolidColorBrush(mColor);
                CurExtendableLine.ExtensionStroke = CurExtendableLine.Stroke;
            }
        }

        protected override void MoveDrawingToNewLocations(Rect aRect)
        {
            // The two flags are opposite comparisons of the anchor X values, so both are false
            // when the anchors share an X.
            CurExtendableLine.SetPosition(mDrawP1, mDrawP2, mDrawP1.X > mDrawP2.X, mDrawP1.X < mDrawP2.X, aRect);
            // The lines will go from left to right so p1 is the left anchor of the lines
            // it needs the lines to follow the real world so if moving from the top left to bottom right then
            // we need to start with the lines at the top right and bottom left
            if (mDrawP1.X != mDrawP2.X && mDrawP1.Y != mDrawP2.Y)
            {
                // A box with zero width or zero height skips this block, so the grid lines keep
                // their current coordinates and only the center line is placed; a fresh set from
                // GetDrawingPlots stays at the Line defaults. P1 and P2 are local copies of the
                // struct anchors, so the ref arguments passed to LineSlope below act on the copies
                // and never on mDrawP1 or mDrawP2.
                var P1 = new Point(mDrawP1.X, mDrawP1.Y);
                var P2 = new Point(mDrawP2.X, mDrawP2.Y);
                {
                    var withBlock = P1;
                    // The six values below turn the anchors into an axis-aligned box whatever the
                    // drag direction; P1 = (300, 250) and P2 = (100, 50) give width 200, height
                    // 200, left 100, top 50, right 300 and bottom 250.
                    double width;
                    if (withBlock.X > P2.X)
                    {
                        width = withBlock.X - P2.X;
                    }
                    else
                    {
                        width = P2.X - withBlock.X;
                    }

                    {
                        var withBlock1 = P1;
                        double height;
                        if (withBlock1.Y > P2.Y)
                        {
                            height = withBlock1.Y - P2.Y;
                        }
                        else
                        {
                            height = P2.Y - withBlock1.Y;
                        }

                        {
                            var withBlock2 = P1;
                            double left;
                            if (withBlock2.X > P2.X)
                            {
                                left = P2.X;
                            }
                            else
                            {
                                left = P1.X;
                            }

                            {
                                var withBlock3 = P1;
                                double top;
                                if (withBlock3.Y > P2.Y)
                                {
                                    top = P2.Y;
                                }
                                else
                                {
                                    top = P1.Y;
                                }

                                {
                                    var withBlock4 = P1;
                                    double right;
                                    if (withBlock4.X > P2.X)
                                    {
                                        right = P1.X;
                                    }
                                    else
                                    {
                                        right = P2.X;
                                    }

                                    {
                                        var withBlock5 = P1;
                                        double bottom;
                                        if (withBlock5.Y > P2.Y)
                                        {
                                            bottom = P1.Y;
                                        }
                                        else
                                        {
                                            bottom = P2.Y;
                                        }

                                        // Quarter steps: index 0 spaces the horizontal lines over
                                        // the height, and index 1 spaces the vertical lines over
                                        // the width.
                                        double[] FiboDivide = new[] { 0.25d, 0.25d, 0.25d };

                                        // this constructs the lines to fashion the gann box
                                        for (int fan = 0; fan <= 4; fan++)
                                        {
                                            var w = fan * FiboDivide[0] * height + top;
                                            CurLines[fan].X1 = left;
                                            CurLines[fan].Y1 = w;
                                            CurLines[fan].X2 = right;
                                            CurLines[fan].Y2 = w;
                                            var h = fan * FiboDivide[1] * width + left;
                                            CurLines[fan + 5].X1 = h;
                                            CurLines[fan + 5].Y1 = top;
                                            CurLines[fan + 5].X2 = h;
                                            CurLines[fan + 5].Y2 = bottom;
                                            // Only the three inner quarter marks get diagonals, so
                                            // fan 1, 2 and 3 fill indices 11–13 and 14–16.
                                            if (fan > 0 && fan < 4)
                                            {
                                                // the diagonal lines are extended to the edge of the plot area
                                                var p1a = new Point();
                                                var p2a = new Point();
                                                var p3a = new Point();
                                                var p4a = new Point();
                                                var slope = 0d;
                                                // The outer guard rules out equal X and equal Y, so
                                                // exactly one of these four branches runs, chosen by
                                                // the direction from P1 to P2 in screen coordinates,
                                                // where Y grows downward.
                                                if (P1.X < P2.X && P1.Y < P2.Y)
                                                {
                                                    // Down-right drag: one ray goes from P1 through the
                                                    // point on the right edge at height w and is
                                                    // continued to y = aRect.Height; the other goes
                                                    // through the point on the bottom edge at x = h and
                                                    // is continued to x = aRect.Width.
                                                    p2a = new Point(right, w);
                                                    slope = Infrastructure.Helpers.GeometryHelper.LineSlope(ref P1, ref p2a);
                                                    p1a = new Point(Infrastructure.Helpers.GeometryHelper.XFromLine(p2a, slope, aRect.Height), aRect.Height);
                                                    p3a = new Point(h, bottom);
                                                    slope = Infrastructure.Helpers.GeometryHelper.LineSlope(ref P1, ref p3a);
                                                    p4a = new Point(aRect.Width, Infrastructure.Helpers.GeometryHelper.YFromLine(p3a, slope, aRect.Width));
                                                }
                                                else if (P1.X < P2.X && P1.Y > P2.Y)
                                                {
                                                    // Up-right drag: the rays pass through (right, w)
                                                    // and (h, top) and are continued to the plot width
                                                    // and to aRect.Top.
                                                    p2a = new Point(right, w);
                                                    slope = Infrastructure.Helpers.GeometryHelper.LineSlope(ref P1, ref p2a);
                                                    p1a = new Point(aRect.Width, Infrastructure.Helpers.GeometryHelper.YFromLine(p2a, slope, aRect.Width));
                                                    p3a = new Point(h, top);
                                                    slope = Infrastructure.Helpers.GeometryHelper.LineSlope(ref P1, ref p3a);
                                                    p4a = new Point(Infrastructure.Helpers.GeometryHelper.XFromLine(p3a, slope, aRect.Top), aRect.Top);
                                                }
                                                else if (P1.X > P2.X && P1.Y < P2.Y)
                                                {
                                                    // Down-left drag: the rays pass through (left, w)
                                                    // and (h, bottom) and are continued to aRect.Left
                                                    // and aRect.Bottom.
                                                    p2a = new Point(left, w);
                                                    slope = Infrastructure.Helpers.GeometryHelper.LineSlope(ref P1, ref p2a);
                                                    p1a = new Point(aRect.Left, Infrastructure.Helpers.GeometryHelper.YFromLine(p2a, slope, aRect.Left));
                                                    p3a = new Point(h, bottom);
                                                    slope = Infrastructure.Helpers.GeometryHelper.LineSlope(ref P1, ref p3a);
                                                    p4a = new Point(Infrastructure.Helpers.GeometryHelper.XFromLine(p3a, slope, aRect.Bottom), aRect.Bottom);
                                                }
                                                else if (P1.X > P2.X && P1.Y > P2.Y)
                                                {
                                                    // Up-left drag: the rays pass through (left, w) and
                                                    // (h, top) and are continued to aRect.Left and
                                                    // aRect.Top.
                                                    p2a = new Point(left, w);
                                                    slope = Infrastructure.Helpers.GeometryHelper.LineSlope(ref P1, ref p2a);
                                                    p1a = new Point(aRect.Left, Infrastructure.Helpers.GeometryHelper.YFromLine(p2a, slope, aRect.Left));
                                                    p3a = new Point(h, top);
                                                    slope = Infrastructure.Helpers.GeometryHelper.LineSlope(ref P1, ref p3a);
                                                    p4a = new Point(Infrastructure.Helpers.GeometryHelper.XFromLine(p3a, slope, aRect.Top), aRect.Top);
                                                }

                                                {
                                                    var withBlock10 = P1;
                                                    var withBlock11 = p1a;
                                                    var w1 = new Point();
                                                    var p2a1 = new Point();
                                                    // Clips the ray from P1 to its far point against
                                                    // aRect, writing the two visible endpoints into w1
                                                    // and p2a1; the result becomes the diagonal at index
                                                    // fan + 10.
                                                    PointOfLineAtRectangleCalculator(ref w1, ref p2a1, withBlock10, withBlock11, aRect);
                                                    CurLines[fan + 10].X1 = w1.X;
                                                    CurLines[fan + 10].Y1 = w1.Y;
                                                    CurLines[fan + 10].X2 = p2a1.X;
                                                    CurLines[fan + 10].Y2 = p2a1.Y;
                                                }

                                                {
                                                    var withBlock12 = P1;
                                                    var withBlock13 = p4a;
                                                    var w2 = new Point();
                                                    var p2a2 = new Point();
                                                    PointOfLineAtRectangleCalculator(ref w2, ref p2a2, withBlock12, withBlock13, aRect);
                                                    CurLines[fan + 13].X1 = w2.X;
                                                    CurLines[fan + 13].Y1 = w2.Y;
                                                    CurLines[fan + 13].X2 = p2a2.X;
                                                    CurLines[fan + 13].Y2 = p2a2.Y;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary> reads data from xml</summary>
        protected override void AddFromXml(XElement xml)
        {
            // A missing "CClr" attribute leaves CurColor unchanged, which on a new instance is the
            // yellow default.
            if (xml.Attribute("CClr") != null)
            {
                CurColor = Infrastructure.Helpers.ColorHelper.ColorFromString(xml.Attribute("CClr").Value);
            }
        }

        /// <summary> writes data to xml</summary>
        protected override void AddToXml(XElement xml, List<object> args)
        {
            // Written under the same "CClr" name that AddFromXml reads, as the text form of the
            // WPF color.
            xml.Add(new XAttribute("CClr", CurColor.ToString()));
        }

        /// <summary> read data from info</summary>
        protected override void AddFromInfo(Data.DrawingToolInfo info)
        {
            // The base fields are read first; then the color is taken from the integer "Color1"
            // attribute of an element named "Root".
            base.AddFromInfo(info);
            // Any failure here, such as a null or malformed XML string or a Color1 value that is
            // not an integer, is swallowed, and CurColor keeps its previous value.
            try
            {
                var xml = XElement.Parse(info.XML);
                if (xml.Name == "Root")
                {
                    if (xml.Attribute("Color1") != null)
                    {
                        CurColor = Infrastructure.Helpers.ColorHelper.ColorFromInt(int.Parse(xml.Attribute("Color1").Value));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary> write data to info</summary>
        protected override void AddToInfo(Data.DrawingToolInfo info)
        {
            // After the base writes its fields, info.XML is replaced by a new Root element that
            // carries only Color1, the form AddFromInfo parses.
            base.AddToInfo(info);
            var xml = new XElement("Root");
            xml.Add(new XAttribute("Color1", Infrastructure.Helpers.ColorHelper.ColorToInt(CurColor)));
            info.XML = xml.ToString();
        }

        /// <summary> Returns the Icon associated this Drawing Tool</summary>
        /// <returns> Returns the Icon associated this Drawing Tool</returns>
        public override ImageSource Icon()
        {
            try
            {
                // Uses the same icon image as the fan tool; any exception while loading returns
                // null, so callers must accept a null icon.
                return Infrastructure.Helpers.ImageHelper.GetImage("FibFan.png");
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected override bool CanExtendLeft()
        {
            // Both extension hooks return false for this tool.
            return false;
        }

        protected override bool CanExtendRight()
        {
            return false;
        }
    }
}
