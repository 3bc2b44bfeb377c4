/*
 * Draws an axis-aligned rectangle between two anchor points, with a colored outline and an
 * optional translucent fill. GetDrawingPlots builds a new Rectangle on each call plus an invisible
 * ExtendableLine kept from the first call. It then runs MoveDrawingToNewLocations to place the
 * rectangle from the two draw points and ColorChanged to paint it. The fill properties hold color,
 * opacity and an on/off switch, and each change reapplies the brushes before raising
 * PropertyChanged. AdditionalEditors exposes all three through one color/opacity editor.
 */
#region { - Using Statements - }

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using ZalriLia.Chart.WPF.Helpers;
using System.Xml.Linq;

using ZalriLia.Chart.WPF.Primitives.Interfaces;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data;
using ZalriLia.Chart.Infrastructure.Utilities;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.WPF.Controls.Editors;
using ZalriLia.Chart.WPF.Controls.Drawing;
using System.Windows.Media.Effects;

#endregion

namespace ZalriLia.Chart.WPF.Primitives.Drawing
{
                /// <summary>
                /// A plain two-point tool that cannot be extended to the left or right.
                /// </summary>
                public class DrawingRectangle : Drawing2PointBase
                {


                                #region { - Private Fields - }

                                /// <summary>
                                /// Kept from the first GetDrawingPlots call onward with a
                                /// transparent stroke. It is positioned on the line between the two
                                /// draw points and returned next to the rectangle.
                                /// </summary>
                                private ExtendableLine _extendableLine;

                                private bool _doFill;
                                /// <summary>
                                /// Fill opacity as a fraction from 0 to 1. ColorChanged scales it
                                /// to an alpha byte and clamps values outside that range.
                                /// </summary>
                                private double _fillOpacity;
                                private Color _fillColor;
                                /// <summary>
                                /// Replaced by a new Rectangle on every GetDrawingPlots call. It is
                                /// null before the first call, and ColorChanged and
                                /// MoveDrawingToNewLocations both check for that.
                                /// </summary>
                                private Rectangle _rectangle;

                                #endregion

                                #region { - Constructor - }

                                public DrawingRectangle()
                                                : base()
                                {
                                                // The fill starts on, in gray, at 0.3 opacity; with
                                                // these defaults the alpha from ColorChanged comes
                                                // out near 76 of 255.
                                                _doFill = true;
                                                _fillOpacity = 0.3;
                                                _fillColor = Colors.Gray;
                                }

                                #endregion

                                /// <summary>
                                /// Each fill setter ignores an equal value. Otherwise it stores the
                                /// value, repaints through ColorChanged and then raises
                                /// PropertyChanged, in that order.
                                /// </summary>
                                public Color FillColor
                                {
                                                get { return _fillColor; }
                                                set
                                                {
                                                                if (!_fillColor.Equals(value))
                                                                {
                                                                                _fillColor = value;
                                                                                ColorChanged();
                                                                                PropertyChanged();
                                                                }
                                                }
                                }
                                public bool DoFill
                                {
                                                get { return _doFill; }
                                                // Turning the fill off clears the brush in
                                                // ColorChanged. Turning it back on rebuilds the
                                                // brush from the stored color and opacity, which are
                                                // kept while the fill is off.
                                                set
                                                {
                                                                if (_doFill != value)
                                                                {
                                                                                _doFill = value;
                                                                                ColorChanged();
                                                                                PropertyChanged();
                                                                }
                                                }
                                }
                                public double FillOpacity
                                {
                                                get { return _fillOpacity; }
                                                set
                                                {
                                                                if (!_fillOpacity.Equals(value))
                                                                {
                                                                                _fillOpacity = value;
                                                                                ColorChanged();
                                                                                PropertyChanged();
                                                                }
                                                }
                                }


                                #region { - Public Methods - }

                                #region { - Override - }

                                public override string RootName
                                {
                                                get { return "DrawRectangle"; }
                                }


                                public override string Abbreviation()
                                {
                                                return LanguageManager.FindResource("DrawingTool_Abbreviation_Rectangle");
                                }

                                /// <summary>
                                /// Builds one editor row: a localized label and a
                                /// ColorOpacityEditor given the names of the FillColor, FillOpacity
                                /// and DoFill properties. Renaming those properties therefore means
                                /// changing these strings too.
                                /// </summary>
                                public override List<ControlPair> AdditionalEditors()
                                {
                                                List<ControlPair> controls = new List<ControlPair>();

                                                ControlPair cp1 = new ControlPair();

                                                cp1.ControlLeft = new TextBlock() { Text = LanguageManager.FindResource("DrawingTool_Edit_Fill") };
                                                cp1.ControlRight = new ColorOpacityEditor(this, "FillColor", "FillOpacity", "DoFill");

                                                controls.Add(cp1);

                                                return controls;
                                }

                                /// <summary>
                                /// Produces a fresh, unplaced rectangle with a white outline and
                                /// the default fill; nothing is copied from this instance.
                                /// </summary>
                                public override IDrawingTool Clone()
                                {
                                                DrawingRectangle rectangle = new DrawingRectangle();

                                                rectangle.mColor = Colors.White;

                                                return rectangle;
                                }

                                public override string Description()
                                {
                                                return MenuDescription();
                                }

                                /// <summary>
                                /// Any failure to load the image returns null instead of throwing.
                                /// </summary>
                                public override ImageSource Icon()
                                {
                                                try
                                                {
                                                                return ImageHelper.GetImage("Rectangle.png");
                                                }
                                                catch
                                                {
                                                                return null;
                                                }
                                }

                                public override string MenuDescription()
                                {
                                                return LanguageManager.FindResource("DrawingTool_Edit_Description_Rectangle");
                                }


                                public override DrawingToolType ToolType()
                                {
                                                return DrawingToolType.Rectangle;
                                }

                                #endregion

                                #region { - Load & Save - }

                                protected override void AddFromInfo(DrawingToolInfo info)
                                {
                                                base.AddFromInfo(info);
                                }

                                protected override void AddFromXml(XElement xml)
                                {


                                }

                                protected override void AddToInfo(DrawingToolInfo info)
                                {
                                                base.AddToInfo(info);
                                }

                                protected override void AddToXml(XElement xml, List<object> args)
                                {


                                }
                                #endregion

                                #region { - Additional Work - }
                                /// <summary>
                                /// Neither side extends, and MoveDrawingToNewLocations also passes
                                /// false for both directions to the helper line.
                                /// </summary>
                                protected override bool CanExtendLeft()
                                {
                                                return false;
                                }

                                protected override bool CanExtendRight()
                                {
                                                return false;
                                }

                                /// <summary>
                                /// Acts only once a rectangle exists. The outline follows mColor,
                                /// and the fill is either cleared or rebuilt from the RGB of
                                /// _fillColor with an alpha derived from _fillOpacity.
                                /// </summary>
                                protected override void ColorChanged()
                                {
                                                if (_rectangle != null)
                                                {
                                                                _rectangle.Stroke = new SolidColorBrush(mColor);
                                                                if (_doFill)
                                                                {
                                                                                // The alpha is the opacity times 255, rounded: 0.2
                                                                                // gives 51, 0.4 gives 102 and 1.0 gives 255. The
                                                                                // clamps keep out-of-range opacities within a byte,
                                                                                // so 1.5 (382) becomes 255 and -0.2 (-51) becomes 0.
                                                                                int calcOpacity = (int)Math.Round((2.55 * _fillOpacity) * 100);
                                                                                if (calcOpacity < 0) calcOpacity = 0;
                                                                                if (calcOpacity > 255) calcOpacity = 255;
                                                                                // The fill color's own alpha is dropped and replaced
                                                                                // by the computed one.
                                                                                _rectangle.Fill = new SolidColorBrush(Color.FromArgb((byte)calcOpacity, _fillColor.R, _fillColor.G, _fillColor.B));
                                                                }
                                                                else
                                                                                _rectangle.Fill = null;
                                                }
                                }

                                /// <summary>
                                /// Order matters here. The rectangle must exist before
                                /// MoveDrawingToNewLocations and ColorChanged run, because both
                                /// skip a null rectangle. The returned list holds the rectangle
                                /// first and the helper line second.
                                /// </summary>
                                protected override List<FrameworkElement> GetDrawingPlots(ZalriLia.Chart.WPF.Chart owner, ScaleLayer aScale, Rect aRect)
                                {
                                                List<FrameworkElement> result = new List<FrameworkElement>();

                                                if (_extendableLine == null)
                                                {
                                                                _extendableLine = new ExtendableLine(this, owner);
                                                                // The transparent stroke keeps the helper line
                                                                // invisible, so only the rectangle is seen.
                                                                _extendableLine.Stroke = new SolidColorBrush(Colors.Transparent);


                                                }

                                                // A new rectangle is built on every call with a 1.4
                                                // outline. Hit testing is turned off, so the
                                                // rectangle itself never takes mouse input.
                                                _rectangle = new Rectangle() { StrokeThickness = 1.4, IsHitTestVisible = false };

                                                MoveDrawingToNewLocations(aRect);
                                                ColorChanged();

                                                result.Add(_rectangle);
                                                result.Add(_extendableLine);

                                                return result;
                                }


                                /// <summary>
                                /// Normalizes the two draw points into a Canvas position and size.
                                /// Left is the smaller X and width is the X difference, and top and
                                /// height work the same way. For example, P1 (200, 50) and P2 (120,
                                /// 90) give left 120, width 80, top 50 and height 40.
                                /// </summary>
                                protected override void MoveDrawingToNewLocations(Rect aRect)
                                {
                                                if (_extendableLine != null)
                                                                _extendableLine.SetPosition(mDrawP1, mDrawP2, false, false, aRect);

                                                if (_rectangle != null)
                                                {
                                                                double left = mDrawP1.X;
                                                                double top = mDrawP1.Y;
                                                                double right = mDrawP2.X;
                                                                double bottom = mDrawP2.Y;

                                                                // Whichever point is smaller becomes the Canvas
                                                                // origin, so the rectangle draws correctly in any
                                                                // drag direction and Width and Height never go
                                                                // negative. Equal coordinates take the else branch
                                                                // and give a size of zero.
                                                                if (left < right)
                                                                {
                                                                                _rectangle.SetValue(Canvas.LeftProperty, left);

                                                                                _rectangle.Width = right - left;
                                                                }
                                                                else
                                                                {
                                                                                _rectangle.SetValue(Canvas.LeftProperty, right);

                                                                                _rectangle.Width = left - right;
                                                                }

                                                                if (top < bottom)
                                                                {
                                                                                _rectangle.SetValue(Canvas.TopProperty, top);

                                                                                _rectangle.Height = bottom - top;
                                                                }
                                                                else
                                                                {
                                                                                _rectangle.SetValue(Canvas.TopProperty, bottom);

                                                                                _rectangle.Height = top - bottom;
                                                                }
                                                }
                                }
                                #endregion
                                #endregion
                }
}
