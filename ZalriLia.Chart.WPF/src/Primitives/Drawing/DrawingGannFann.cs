// Chart Source

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml.Linq;
using ZalriLia.Chart.Data.EnumTypes;

#nullable disable
namespace ZalriLia.Chart.WPF.Primitives.Drawing
{
    /// <summary> a 2 point drawing tool to create  Gann Fann with variable internal lines</summary>
    public class DrawingGannFann : Drawing2PointBase
    {
        /// <summary>
        /// Centre colour for the dashed main line only; the fan lines use mColor.
        /// </summary>
        private Color CurColor;

        private List<Line> CurLines;

        private Controls.Drawing.ExtendableLine CurExtendableLine;

        /// <summary>
        /// Each ratio produces two lines, one on each side of the main line, so 4 ratios fill the 8
        /// lines built in GetDrawingPlots.
        /// </summary>
        private int[] FannRatios;

        /// <summary> the center line color</summary>
        public Color CenterColor
        {
            get
            {
                return CurColor;
            }

            set
            {
                // Only a real change triggers the restyle and notification.
                if (!value.Equals(CurColor))
                {
                    CurColor = value;
                    ColorChanged();
                    PropertyChanged();
                }
            }
        }


        /// <summary> a 2 point drawing tool to create  Gann Fann with variable internal lines </summary>
        public DrawingGannFann()
        {
            CurColor = Colors.White;
            CurLines = new List<Line>();
            FannRatios = new int[] { 2, 3, 4, 8 };
        }

        /// <summary> returns the type of this drawing tool </summary>
        public override DrawingToolType ToolType()
        {
            return DrawingToolType.GannFann;
        }

        /// <summary> clone this object </summary>
        /// <returns>clone this object</returns>
        public override Primitives.Interfaces.IDrawingTool Clone()
        {
            DrawingGannFann ret = new DrawingGannFann();
            ret.mColor = Colors.Blue;
            return ret;
        }

        protected override List<FrameworkElement> GetDrawingPlots(Chart owner, ScaleLayer aScale, Rect aRect)
        {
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

            // A centre colour too close to the background is inverted and kept, which also changes
            // what gets saved.
            if (!Infrastructure.Helpers.ColorHelper.ColorIsContrasting(CurColor, owner.ChartBackgroundColor))
            {
                CurColor = Infrastructure.Helpers.ColorHelper.InverseColor(CurColor);
                CurExtendableLine.Stroke = new SolidColorBrush(CurColor);
                CurExtendableLine.ExtensionStroke = CurExtendableLine.Stroke;
            }

            var ret = new List<FrameworkElement>();
            CurLines.Clear();
            // Must equal twice the number of ratios; the move step writes CurLines[i] for each
            // positive ratio.
            for (int i = 0; i <= 7; i++)
            {
                var line = new Line()
                {
                    Stroke = new SolidColorBrush(mColor),
                    StrokeThickness = 1.4d
                };
                CurLines.Add(line);
                ret.Add(line);
            }

            MoveDrawingToNewLocations(aRect);
            // main line draw last so not below the other lines
            ret.Add(CurExtendableLine);
            return ret;
        }

        /// <summary> returns rootname </summary>
        /// <value>"DrawGannFan"</value>
        public override string RootName
        {
            get
            {
                return "DrawGannFan";
            }
        }

        /// <summary> gets the description of this drawing tool </summary>
        /// <returns>the description of this drawing tool</returns>
        public override string MenuDescription()
        {
            return Helpers.LanguageManager.FindResource("DrawingTool_Abbreviation_GannFan");
        }

        /// <summary> gets the abbreviation of this drawing tool </summary>
        /// <returns>the abbreviation of this drawing tool</returns>
        public override string Abbreviation()
        {
            return "Gann";
        }

        /// <summary> gives us a overview of this object </summary>
        /// <returns>an overview of this object</returns>
        public override string Description()
        {
            return MenuDescription();
        }

        /// <summary> We add 2 entries to this list, the fann color and the center line color </summary>
        /// <returns>list of color opacity controls</returns>
        public override List<Infrastructure.Utilities.ControlPair> GetPropertyEditors()
        {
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
                var withBlock = new Controls.Editors.ColorOpacityEditor(this, "CenterColor");
                cp.ControlRight = withBlock;
            }

            ed.Add(cp);
            return ed;
        }

        /// <summary> color changed then sets main line color and color for the other lines </summary>
        protected override void ColorChanged()
        {
            CurExtendableLine.Stroke = new SolidColorBrush(CurColor);
            foreach (Line cur in CurLines)
            {
                cur.Stroke = new SolidColorBrush(mColor);
                CurExtendableLine.ExtensionStroke = CurExtendableLine.Stroke;
            }
        }

        /// <summary> this moves the lines to there new locaiton on the rectangle </summary>
        /// <param name="aRect">the plot area</param>
        protected override void MoveDrawingToNewLocations(Rect aRect)
        {
            // The anchors are rounded to whole pixels before the angle is taken.
            var p1 = new Point((int)Math.Round(mDrawP1.X), (int)Math.Round(mDrawP1.Y));
            var p2 = new Point((int)Math.Round(mDrawP2.X), (int)Math.Round(mDrawP2.Y));
            double Qangle;
            // get the angle of the line to be drawn
            // and convert it from radians to degrees
            if (p1.X != p2.X)
            {
                Qangle = Math.Atan2(p2.Y - p1.Y, p2.X - p1.X);
                // Example: a drag of +100 X and +100 Y gives 45 degrees.
                Qangle = Qangle * (180d / Math.PI);
            }
            else if (p1.Y > p2.Y)
            {
                Qangle = 270d;
            }
            else
            {
                Qangle = 90d;
            }

            CurExtendableLine.SetPosition(mDrawP1, mDrawP2, mDrawP1.X > mDrawP2.X, mDrawP1.X < mDrawP2.X, aRect);
            // this constructs 8 lines to fasion the gannfann

            int i = 0;
            for (int divide = 0, loopTo = unchecked(Enumerable.Count(FannRatios) - 1); divide <= loopTo; divide++)
            {
                // Ratios of zero or less are skipped and write no lines, so any later lines keep
                // their old coordinates.
                if (FannRatios[divide] > 0)
                {
                    var p13a = new Point();
                    // Width plus height is longer than the rect's diagonal, so the far point
                    // always falls outside the rect before clipping.
                    float length = (float)(aRect.Width + aRect.Height); // it has to cover the whole rectangle
                    float angle = (float)(Math.Atan2(FannRatios[divide], 1d) * (180d / Math.PI)); // compute the angle to be drawn
                    // The ratio angle is measured against 45 degrees, so a ratio of 1 would lie on
                    // the main line. For ratio 2, atan(2) is 63.43, which gives an offset of
                    // +18.43 from Qangle.
                    angle = (float)(angle - 45f + Qangle);
                    angle = (float)(angle * Math.PI / 180d);     // convert it to radians
                    p13a.X = (int)Math.Round(p1.X + length * Math.Cos(angle));
                    p13a.Y = (int)Math.Round(p1.Y + length * Math.Sin(angle));
                    var p1a = new Point();
                    var p2a = new Point();
                    PointOfLineAtRectangleCalculator(ref p1a, ref p2a, p1, p13a, aRect);
                    CurLines[i].X1 = p1a.X;
                    CurLines[i].Y1 = p1a.Y;
                    CurLines[i].X2 = p2a.X;
                    CurLines[i].Y2 = p2a.Y;
                    i += 1;
                    // The mirror line: atan(1/2) is 26.57, which gives an offset of -18.43, the
                    // same amount on the other side of the main line.
                    angle = (float)(Math.Atan2(1d, FannRatios[divide]) * (180d / Math.PI));
                    angle = (float)(angle - 45f + Qangle);
                    angle = (float)(angle * Math.PI / 180d);     // convert it to radians
                    p13a.X = (int)Math.Round(p1.X + length * Math.Cos(angle));
                    p13a.Y = (int)Math.Round(p1.Y + length * Math.Sin(angle));
                    PointOfLineAtRectangleCalculator(ref p1a, ref p2a, p1, p13a, aRect);
                    CurLines[i].X1 = p1a.X;
                    CurLines[i].Y1 = p1a.Y;
                    CurLines[i].X2 = p2a.X;
                    CurLines[i].Y2 = p2a.Y;
                    i += 1;
                }
            }
        }

        /// <summary> reads data from xml </summary>
        protected override void AddFromXml(XElement xml)
        {
            // The attribute is optional; when it is missing, the constructor colour stays.
            if (xml.Attribute("CClr") != null)
            {
                CurColor = Infrastructure.Helpers.ColorHelper.ColorFromString(xml.Attribute("CClr").Value);
            }
        }

        /// <summary> writes data to xml </summary>
        protected override void AddToXml(XElement xml, List<object> args)
        {
            xml.Add(new XAttribute("CClr", CurColor.ToString()));
        }

        /// <summary> reads data from info </summary>
        protected override void AddFromInfo(Data.DrawingToolInfo info)
        {
            base.AddFromInfo(info);
            try
            {
                // Parse errors are swallowed, leaving the current centre colour unchanged.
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

        /// <summary> writes data to info </summary>
        protected override void AddToInfo(Data.DrawingToolInfo info)
        {
            base.AddToInfo(info);
            var xml = new XElement("Root");
            // Integer form here against a colour string in AddToXml; each reader expects its own
            // writer's format.
            xml.Add(new XAttribute("Color1", Infrastructure.Helpers.ColorHelper.ColorToInt(CurColor)));
            info.XML = xml.ToString();
        }

        /// <summary> Returns the Icon associated this Drawing Tool</summary>
        /// <returns> Image</returns>
        public override ImageSource Icon()
        {
            try
            {
                return Infrastructure.Helpers.ImageHelper.GetImage("FibFan.png");
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected override bool CanExtendLeft()
        {
            return false;
        }

        protected override bool CanExtendRight()
        {
            return false;
        }
    }
}
