/*
 * Draws a filled or hollow ellipse whose bounding box is spanned by the two drawn points mDrawP1
 * and mDrawP2, next to a transparent ExtendableLine placed between the same points.
 * GetDrawingPlots builds the shapes, MoveDrawingToNewLocations sizes them and ColorChanged paints
 * them. The three fill properties call ColorChanged and then PropertyChanged, but only when the
 * value actually changes. The fill settings are saved in two formats: attributes on the tool's XML
 * element through AddToXml and AddFromXml, and a separate Root element kept in DrawingToolInfo.XML
 * through AddToInfo and AddFromInfo.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ZalriLia.Chart.Data;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Infrastructure.Utilities;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.Infrastructure.Controls;
using ZalriLia.Chart.WPF.Primitives.Interfaces;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Controls.Drawing;
using ZalriLia.Chart.WPF.Controls.Editors;
using System.Windows.Shapes;
using System.Xml.Linq;
namespace ZalriLia.Chart.WPF.Primitives.Drawing
{
	public class DrawingEllipse : Drawing2PointBase
	{

		private bool _doFill;
		/// <summary>
		/// Created on the first GetDrawingPlots call and reused after that; its stroke is
		/// transparent, so it does not show, but it is returned with the ellipse and positioned
		/// between the same two points.
		/// </summary>
		private ExtendableLine _extendableLine;
		private Color _fillColor;
		/// <summary>
		/// A percentage on a 0–100 scale; ColorChanged multiplies it by 2.55 and clamps the result
		/// to 0–255 to get the brush alpha.
		/// </summary>
		private double _fillOpacity;
		/// <summary>
		/// Replaced on every GetDrawingPlots call and null until the first one, which is why
		/// ColorChanged and MoveDrawingToNewLocations check it before use.
		/// </summary>
		private Ellipse _ellipse;

		public DrawingEllipse()
		{
			// The defaults are fill on, gray and 30 percent opacity, which gives an alpha of 76 in
			// ColorChanged.
			_doFill = true;
			_fillOpacity = 30d;
			_fillColor = Colors.Gray;
		}


		public Color FillColor {
			get { return _fillColor; }
			set {
				// Setting an equal value does nothing, so no repaint and no change notification
				// happen; the other two fill properties follow the same rule.
				if (!(_fillColor.Equals(value))) {
					_fillColor = value;
					ColorChanged();
					PropertyChanged();
				}
			}
		}

		public bool DoFill {
			get { return _doFill; }
			set {
				if (!(_doFill == value)) {
					_doFill = value;
					ColorChanged();
					PropertyChanged();
				}
			}
		}

		public double FillOpacity {
			get { return _fillOpacity; }
			set {
				if (!(_fillOpacity.Equals(value))) {
					_fillOpacity = value;
					ColorChanged();
					PropertyChanged();
				}
			}
		}

		public override string RootName {
            get {
                return "DrawEllipse";
            }
        }

        public override string Abbreviation() {
            return "Ellipse";
        }

		public override List<ControlPair> AdditionalEditors() {
            List<ControlPair> ret = new List<ControlPair>();
            List<ControlPair> list = new List<ControlPair>();

			// The three property names are passed as strings and must match FillColor, FillOpacity
			// and DoFill on this class, so renaming one of them means changing it here too.
			list.Add(new ControlPair() {
				ControlLeft = new TextBlock(){ Text = "Ellipse"}, 
				ControlRight = new ColorOpacityEditor(this, "FillColor", "FillOpacity", "DoFill")
			});
            ret = list;
            return ret;
        }

        /// <summary>
        /// Returns a new tool with the default fill settings and a white stroke; none of this
        /// instance's state is copied.
        /// </summary>
        public override IDrawingTool Clone() {
            DrawingEllipse tool = new DrawingEllipse();
            tool.mColor = Colors.White;
            return tool;
        }

        public override string Description()
        {
            return MenuDescription();
        }
        public override ImageSource Icon()
        {
            // If the image cannot be loaded, null is returned instead.
            try{
            return ImageHelper.GetImage("Ellipse.png");
            }
            catch(Exception ex){
                return null;
            }
        }
        public override string MenuDescription()
        {
            return LanguageManager.FindResource("DrawingTool_Abbreviation_Ellipse");
        }
        public override DrawingToolType ToolType()
        {
            return DrawingToolType.Ellipse;
        }
        protected override void AddFromInfo(DrawingToolInfo info)
        {
            base.AddFromInfo(info);
            try{
                // Any parse failure is swallowed by the catch below; attributes parsed before the
                // failure keep their new values and the rest keep their old ones.
                XElement xml=XElement.Parse(info.XML);
                if(xml.Name=="Root"){
                    
                    // The fields are written directly rather than through the properties, so
                    // neither ColorChanged nor PropertyChanged runs, and an ellipse already on
                    // screen keeps its old brush until the next ColorChanged.
                    if(xml.Attribute("Color1")!=null){
                        _fillColor=ColorHelper.ColorFromInt(int.Parse(xml.Attribute("Color1").Value));
                    }
                    if(xml.Attribute("IntValue1")!=null){
                        // Only the integer 1 turns fill on and any other integer turns it off,
                        // which matches the 1 or 0 that AddToInfo writes.
                        _doFill=int.Parse(xml.Attribute("IntValue1").Value) == 1;
                    }
                    if(xml.Attribute("IntValue2")!=null){
                        // Parsed as a double despite the attribute name, because AddToInfo writes
                        // the opacity with double.ToString.
                        _fillOpacity=double.Parse(xml.Attribute("IntValue2").Value);
                    }
                }
            }
            catch(Exception ex){                
            }
        }        
        
        protected override void AddFromXml(XElement xml)
        {
            if(xml.Attribute("Fil")!=null){
                // Read with ColorFromString to pair with the Color.ToString text that AddToXml
                // writes.
                _fillColor= ColorHelper.ColorFromString(xml.Attribute("Fil").Value);
            }
            if(xml.Attribute("DF")!=null){
                // bool.Parse accepts the True or False text that bool.ToString produces in
                // AddToXml; any other text throws.
                _doFill= bool.Parse(xml.Attribute("DF").Value);
            }
            if(xml.Attribute("FO")!=null){
                // Opacity is read as a double, matching the value written by AddToXml.
                _fillOpacity= double.Parse(xml.Attribute("FO").Value);
            }
        }

        protected override void AddToInfo(DrawingToolInfo info)
        {
            base.AddToInfo(info);
            XElement xml=new XElement("Root");
            xml.Add(new XAttribute("Color1",ColorHelper.ColorToInt(_fillColor).ToString()));
            xml.Add(new XAttribute("IntValue1",_doFill ? "1" : "0"));
            xml.Add(new XAttribute("IntValue2",_fillOpacity.ToString()));
            info.XML=xml.ToString();
        }

        protected override void AddToXml(XElement xml, List<object> args)
        {
            xml.Add(new XAttribute("Fil", _fillColor.ToString()));
            xml.Add(new XAttribute("DF", _doFill.ToString()));
            xml.Add(new XAttribute("FO", _fillOpacity.ToString()));
        }

		/// <summary>
		/// The ellipse cannot extend on either side, and the line is positioned with both extend
		/// flags set to false.
		/// </summary>
		protected override bool CanExtendLeft() {
			return false;
		}

		protected override bool CanExtendRight() {
			return false;
		}

		protected override void ColorChanged() {
			if (_ellipse != null) {
				// The stroke is refreshed even when fill is off, so a change of outline color
				// always applies.
				_ellipse.Stroke = new SolidColorBrush(mColor);
				if (!(_doFill)) {
					_ellipse.Fill = null;
					return;
				}
				// Example: an opacity of 30 gives 2.55 × 30 = 76.5, which Math.Round's default
				// round-half-to-even turns into 76; an opacity of 120 gives 306, which is clamped
				// to 255, and a negative opacity is clamped to 0.
				int alpha = (int)Math.Round((2.55d * _fillOpacity));
				if ((alpha < 0))
					alpha = 0;
				if ((alpha > 255))
					alpha = 255;
				// Only the RGB channels of the fill color are used; its own alpha is replaced by
				// the computed one.
				_ellipse.Fill = new SolidColorBrush(Color.FromArgb((byte)alpha, _fillColor.R, _fillColor.G, _fillColor.B));
			}
		}

		protected override List<FrameworkElement> GetDrawingPlots(Chart owner, ScaleLayer aScale, Rect aRect) {
			List<FrameworkElement> retval = new List<FrameworkElement>();
			if ((_extendableLine == null)) {
				_extendableLine = new ExtendableLine(this, owner);
				_extendableLine.Stroke = new SolidColorBrush(Colors.Transparent);
			}
			// A new ellipse is made on each call; it takes no hit tests, so it never captures
			// pointer input.
			_ellipse = new Ellipse() { StrokeThickness = 1.4, IsHitTestVisible = false};
			// The order matters here: _ellipse must be assigned first because both calls skip
			// their work while it is null, and positioning before painting means the new shape is
			// fully set up before it is returned.
			MoveDrawingToNewLocations(aRect);
			ColorChanged();
			retval.Add(_ellipse);
			retval.Add(_extendableLine);
			return retval;
		}

		protected override void MoveDrawingToNewLocations(Rect aRect) {
			if ((_extendableLine != null)) {
				_extendableLine.SetPosition(mDrawP1, mDrawP2, false, false, aRect);
			}
			if ((_ellipse != null)) {
				// Canvas.Left takes the smaller X and Width takes the difference, so the two
				// points can come in either order. For example, P1 (200,50) and P2 (120,90) give
				// Left 120, Width 80, Top 50 and Height 40. Equal coordinates give a width or
				// height of zero.
				if ((mDrawP1.X < mDrawP2.X)) {
					_ellipse.SetValue(Canvas.LeftProperty, mDrawP1.X);
					_ellipse.Width = (mDrawP2.X - mDrawP1.X);
				} else {
					_ellipse.SetValue(Canvas.LeftProperty, mDrawP2.X);
					_ellipse.Width = (mDrawP1.X - mDrawP2.X);
				}
				if ((mDrawP1.Y < mDrawP2.Y)) {
					_ellipse.SetValue(Canvas.TopProperty, mDrawP1.Y);
					_ellipse.Height = (mDrawP2.Y - mDrawP1.Y);
				} else {
					_ellipse.SetValue(Canvas.TopProperty, mDrawP2.Y);
					_ellipse.Height = (mDrawP1.Y - mDrawP2.Y);
				}
			}
		}
	}
};
