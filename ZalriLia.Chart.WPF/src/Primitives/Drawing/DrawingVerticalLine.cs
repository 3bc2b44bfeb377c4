/*
 * Draws a single-point drawing as a vertical line that spans the full height of the given
 * rectangle at the stored x position. GetDrawingPlots creates a new Line on each call.
 * MoveDrawingToNewLocations positions that line and the selection area from mLastX1 and the
 * rectangle's top and bottom. ColorChanged recolours the most recently created line. Unlike the
 * text label, this drawing can be plotted on all symbols.
 */
namespace ZalriLia.Chart.WPF.Primitives.Drawing
    {
    using ZalriLia.Chart.Infrastructure.Utilities;
    using ZalriLia.Chart.WPF.Helpers;
    using ZalriLia.Chart.WPF.Primitives.Interfaces;
    using ZalriLia.Chart.Data.EnumTypes;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Shapes;
    using Data;
    using Infrastructure.Helpers;

    public class DrawingVerticalLine : Drawing1PointBase
        {
        //--FIELDS------------------------------------------------
        private Line _vLine;


        //--PROPERTIES-------------------------------------------------
        public override string RootName
            {
            get
                {
                return "DrawVLine";
                }
            }

        //--PUBLIC METHODS--------------------------------------------
        public override string Abbreviation()
        {
            return LanguageManager.FindResource("DrawingTool_Abbreviation_VerticalLine");
        }


        public override List<ControlPair> AdditionalEditors()
            {
            List<ControlPair> pairs = new List<ControlPair>();
            return pairs;
            }


        public override bool CanPlotOnAllSymbols()
            {
            return true;
            }

       
        public override bool CanSaveByPercent()
            {
            return true;
            }

     
        /// <summary>
        /// The clone is a fresh line in white; it does not copy this instance's position.
        /// </summary>
        public override IDrawingTool Clone()
            {
            DrawingVerticalLine drawingTool = new DrawingVerticalLine();
            drawingTool.mColor = Colors.White;
            return drawingTool;
            }


        public override string Description()
            {
            return MenuDescription();
            }


        public override ImageSource Icon()
            {
            ImageSource icon;
            try
                {
                // A failure to load the image gives a null icon instead of passing the exception
                // on.
                icon = ImageHelper.GetImage("VLine.png");
                }
            catch (Exception)
                {
                icon = null;

              
                }
            return icon;
            }


        public override string MenuDescription()
            {
           
               return LanguageManager.FindResource("DrawingTool_Edit_Description_VerticalLine");
            }


        public override DrawingToolType ToolType()
            {
            return DrawingToolType.VLine;
            }
        //--PROTECTED METHODS-------------------------------------------


        protected override void ColorChanged()
            {
            if (_vLine != null)
                {
                _vLine.Stroke = new SolidColorBrush(mColor);
                }
            }


        protected override List<FrameworkElement> GetDrawingPlots(Chart owner, ScaleLayer aScale, Rect aRect)
            {
            var list = new List<FrameworkElement>();
            // A new Line is made on every call, and _vLine then refers to the latest one, which
            // ColorChanged and MoveDrawingToNewLocations update.
            _vLine = new Line { Stroke = new SolidColorBrush(mColor), StrokeThickness = 1.4 };
            MoveDrawingToNewLocations(aRect);
            list.Add(_vLine);
            return list;
            }


        protected override void MoveDrawingToNewLocations(Rect aRect)
            {
            if (_vLine != null)
                {
                // X1 equals X2, so the line is vertical and the point's y value is not used.
                // Example: mLastX1 = 120 with a rectangle from top 0 to bottom 300 gives a line
                // from (120,0) to (120,300).
                _vLine.X1 = mLastX1;
                _vLine.Y1 = aRect.Top;
                _vLine.X2 = mLastX1;
                _vLine.Y2 = aRect.Bottom;
                }
            if (SelectionArea != null)
                {
                // The selection area spans the same segment, so selecting the drawing matches
                // where the line is drawn.
                SelectionArea.SetPosition(mLastX1, aRect.Top, mLastX1, aRect.Bottom);
                }
            }
        }
    }
