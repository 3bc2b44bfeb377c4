/*
 * Draws a regression channel between the two anchor dates, made of a middle line and top and
 * bottom lines offset from it by NumDeviations times the standard error; one ExtendableLine holds
 * all three. CalculateValues runs the regression and StandardErrorBetweenPoints for the dates and
 * turns the resulting values into pixel Ys. MoveDrawingToNewLocations then builds the offset lines
 * from those results, so it depends on CalculateValues having run for the current dates. The pixel
 * midpoints it records feed TopY, BotY and ChanX, and ChangeWidth turns a dragged Y back into a
 * new deviation count. The deviation count is the only setting saved.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using ZalriLia.Chart.Data;
using ZalriLia.Chart.Infrastructure.Controls;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.Infrastructure.Utilities;
using ZalriLia.Chart.WPF.Controls.Drawing;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives.Interfaces;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;
using ZalriLia.Chart.Data.EnumTypes;
namespace ZalriLia.Chart.WPF.Primitives.Drawing
{
	public class DrawingErrorChannel : Drawing2PointLinkedBase, IChannelDrawing
	{

		private ExtendableLine _channelLine;
		private float _numDeviations;
		/// <summary>
		/// Set only by CalculateValues and 0 until then, which places the top and bottom lines at
		/// the same values as the middle one.
		/// </summary>
		private float _standardError;
		private float _midY;
		private float _topY;
		private float _botY;
		private float _chanX;

		public float NumDeviations {
			get { return _numDeviations; }
			set {
				if (!(_numDeviations == value)) {
					_numDeviations = value;
					PropertyChanged();
					// Repositions right away using the last rectangle, so the bands follow the new
					// count without a full replot.
					MoveDrawingToNewLocations(mLastRect);
				}
			}
		}

		public DrawingErrorChannel() {
			// By default the channel reaches five standard errors on each side of the middle line.
			_numDeviations = 5;
		}

		public override DrawingToolType ToolType()
        {
            return DrawingToolType.ErrorChannel;
        }

        public override bool CanPlotOnAllSymbols()
        {
            return true;
        }

        /// <summary>
        /// Returns a new tool with the default five deviations and a white stroke; no state is
        /// copied.
        /// </summary>
        public override IDrawingTool Clone()
        {
            DrawingErrorChannel tool = new DrawingErrorChannel();
            tool.mColor = Colors.White;
            return tool;
        }

        
		protected override List<FrameworkElement> GetDrawingPlots(Chart owner, ScaleLayer aScale, Rect aRect) {
			List<FrameworkElement> retval = new List<FrameworkElement>();
			// Make the extension.
			if ((_channelLine == null)) {
				// Built once and reused after that; ChannelStroke shares the same brush object as
				// Stroke, and ColorChanged applies both again when the colors change.
				_channelLine = new ExtendableLine(this, owner);
				_channelLine.TopBottomGrabsVisible = true;
				_channelLine.Stroke = new SolidColorBrush(mColor);
				_channelLine.ChannelStroke = _channelLine.Stroke;
				_channelLine.StrokeThickness = 1.4;
				_channelLine.ExtensionStroke = new SolidColorBrush(mExtensionColor);
			}
			// Position the channel.
			MoveDrawingToNewLocations(aRect);
			retval.Add(_channelLine);
			return retval;
		}

        public override string RootName {
            get {
                return "drawERRCH";
            }
        }

        public override string MenuDescription()
        {
            return LanguageManager.FindResource("DrawingTool_Abbreviation_ErrorChannel");
        }
        public override string Abbreviation()
        {
            return "Err Chan";
        }
        public override string Description()
        {
            return MenuDescription();
        }
		protected override void ColorChanged() {
			if ((!(_channelLine == null))) {
				_channelLine.Stroke = new SolidColorBrush(mColor);
				_channelLine.ChannelStroke = _channelLine.Stroke;
				_channelLine.ExtensionStroke = new SolidColorBrush(mExtensionColor);
			}
		}

		public override void CalculateValues() {
			// P1Val and P2Val are passed by ref so the regression can set them, and the pixel Ys
			// below are derived from whatever values it leaves there.
			CalcRegressionForPoints(P1Date, P2Date, ref P1Val, ref P2Val);
			// Calculate the standard error.
			_standardError = StandardErrorBetweenPoints(P1Date, P2Date);
			// Only the Y pixels are recomputed; the X pixels of the anchors stay unchanged.
			mDrawP1.Y = mLastScale.GetmScaler().ScaledY(P1Val, mLastRect);
			mDrawP2.Y = mLastScale.GetmScaler().ScaledY(P2Val, mLastRect);
		}

		protected override void MoveDrawingToNewLocations(Rect aRect) {
			Point firstPoint = new Point();
			Point secondPoint = new Point();
			Point line1 = new Point();
			Point line2 = new Point();
			_midY = ((float)((((mDrawP1.Y / 2d) + (mDrawP2.Y / 2d)))));
			_chanX = ((float)((((mDrawP1.X / 2d) + (mDrawP2.X / 2d)))));
			if ((_channelLine != null)) {
				// Create the top line.
				firstPoint.X = mDrawP1.X;
				// The offset is applied to the values before they are scaled to pixels. Example:
				// with P1Val 100, P2Val 110, a standard error of 2 and five deviations, the top
				// line runs from 110 to 120 and the bottom line from 90 to 100.
				float val = (P1Val + (_numDeviations * _standardError));
				val = mLastScale.GetmScaler().ScaledY(val, mLastRect);
				firstPoint.Y = val;
				secondPoint.X = mDrawP2.X;
				val = (P2Val + (_numDeviations * _standardError));
				val = mLastScale.GetmScaler().ScaledY(val, mLastRect);
				secondPoint.Y = val;
				// This midpoint is taken from the two computed points, before they pass through
				// PointOfLineAtRectangleCalculator.
				_topY = ((float)((((firstPoint.Y / 2d) + (secondPoint.Y / 2d)))));
				// line1 and line2 receive the endpoints worked out against aRect, and these
				// endpoints, not firstPoint and secondPoint, are handed to SetTopPosition.
				PointOfLineAtRectangleCalculator(ref line1, ref line2, firstPoint, secondPoint, aRect);
				_channelLine.SetTopPosition(line1, line2, ExtendLeft, ExtendRight, aRect);
				// Create the bottom line.
				firstPoint.X = mDrawP1.X;
				val = (P1Val - (_numDeviations * _standardError));
				val = mLastScale.GetmScaler().ScaledY(val, mLastRect);
				firstPoint.Y = val;
				secondPoint.X = mDrawP2.X;
				val = (P2Val - (_numDeviations * _standardError));
				val = mLastScale.GetmScaler().ScaledY(val, mLastRect);
				secondPoint.Y = val;
				_botY = ((float)((((firstPoint.Y / 2d) + (secondPoint.Y / 2d)))));
				PointOfLineAtRectangleCalculator(ref line1, ref line2, firstPoint, secondPoint, aRect);
				_channelLine.SetBotPosition(line1, line2, ExtendLeft, ExtendRight, aRect);
				// Create the middle line.
				_channelLine.SetPosition(mDrawP1, mDrawP2, ExtendLeft, ExtendRight, aRect);
			}
		}

        public void ChangeWidth(float newY)
        {
            // Example: P1Val 100 and P2Val 110 put the channel middle at 105; dragging to the Y of
            // value 111 gives a difference of 6, and with a standard error of 2 the count becomes
            // 3. Because of the absolute value, a point the same distance below the middle gives
            // the same count.
            float newVal=mLastScale.GetmScaler().ValueFromY(newY,mLastRect);
            float diffVal=Math.Abs(newVal-(P1Val/2+P2Val/2));
            // That diff value is the num times the standard error.
            _numDeviations=Math.Abs(diffVal/_standardError);
            MoveDrawingToNewLocations(mLastRect);
        }
        /// <summary>
        /// BotY, ChanX and TopY report the pixel midpoints from the last MoveDrawingToNewLocations
        /// call, or 0 before the first one.
        /// </summary>
        public float BotY()
        {
            return _botY;
        }

        public float ChanX()
        {
            return _chanX;
        }

        public float TopY()
        {
            return _topY;
        }

		public override List<ControlPair> AdditionalEditors() {
            List<ControlPair> ret = new List<ControlPair>();
			// Binds the spinner to NumDeviations through its name, passed as a string.
			ret.Add(new ControlPair() {
				ControlLeft = new TextBlock(){ Text = "Std Errors"}, 
				ControlRight = new ChartSingleUpDown(this, "NumDeviations", 0, 100000, 0.1f)
			});
            return ret;
        }

        public override ImageSource Icon()
        {
            try{
            return ImageHelper.GetImage("RegressionChan.png");
            }catch(Exception ex){
                return null;
            }
        }
        #region Save/Load
        protected override void AddFromXml(XElement xml)
        {
            if(xml.Attribute("Width")!=null){
                // Width holds the deviation count, not a pixel width, as written by AddToXml with
                // XMLHelp.NumToString.
                _numDeviations=XMLHelp.ParseSingle(xml.Attribute("Width").Value);
            }
        }
        protected override void AddToXml(XElement xml, List<object> args)
        {
            xml.Add(new XAttribute("Width",XMLHelp.NumToString(_numDeviations)));
        }
        protected override void AddFromInfo(DrawingToolInfo info)
        {
            base.AddFromInfo(info);
            try {
                // Parse errors are swallowed and leave the count unchanged.
                XElement xml=XElement.Parse(info.XML);
                if(xml.Name=="Root"){
                    if(xml.Attribute("Value1")!=null){
                        // The explicit float conversion of XAttribute parses with XmlConvert
                        // formatting, which matches the value that the XAttribute constructor
                        // writes in AddToInfo.
                        _numDeviations=(float)xml.Attribute("Value1");
                    }
                }
            } catch (Exception ex) {
            }
        }
        protected override void AddToInfo(DrawingToolInfo info)
        {
            base.AddToInfo(info);
            XElement root=new XElement("Root");
            root.Add(new XAttribute("Value1",_numDeviations));
            info.XML=root.ToString();
        }
        /// <summary>
        /// Both sides can extend, and the ExtendLeft and ExtendRight flags are passed to all three
        /// lines in MoveDrawingToNewLocations.
        /// </summary>
        protected override bool CanExtendLeft()
        {
            return true;
        }

        protected override bool CanExtendRight()
        {
            return true;
        }
        #endregion
	}
};
