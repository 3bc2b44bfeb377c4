/*
 * Declares the contract for a chart drawing. A drawing has points read and written through the
 * integer indexer. It belongs to a Chart and reports to an IDrawingToolSpec owner. The mouse
 * places it through InitPoint, MoveSecondPoint and InitDone, and it is moved with PrepareToMove
 * and MovePlot. GetPlots paints it for one ScaleLayer and rectangle, and DrawHandles asks for edit
 * handles. It round-trips its state through DrawingToolInfo with GetDrawingInfo and FromInfo, and
 * through XML.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data;
using ZalriLia.Chart.Infrastructure.Utilities;

namespace ZalriLia.Chart.WPF.Primitives.Interfaces
{
    /// <summary>
    /// A drawing on the chart: placed with the mouse, painted per scale layer, edited, saved and
    /// restored (see Drawing1PointBase and Drawing2PointBase).
    /// </summary>
    public interface IDrawingTool
    {
        Chart Chart { get; set; }
        IDrawingToolSpec OwnerSpec { get; set; }
        bool PlotOnAllSymbols { get; set; }
        Point this[int aIndex] { get; set; }

        IDrawingTool Clone();
        void Delete();
        string Description();
        void FromInfo(DrawingToolInfo info);
        double GetChartFontSize();
        void GetDrawingInfo(DrawingToolInfo info);
        List<FrameworkElement> GetPlots(Chart owner, ScaleLayer aScale, Rect aRect, bool DrawHandles);
        List<ControlPair> GetPropertyEditors();
        string GetXmlForDefault();
        ImageSource Icon();
        void InitDone(MouseEventArgs e);
        void InitPoint(DateTime aDate, float aVal, ScaleLayer aScale, Rect aRect, Point p);
        void MovePlot(Point initialPosition, Point currentPosition);
        /// <summary>
        /// Same as the two-point overload, with an extra point passed as a limit for the move.
        /// </summary>
        void MovePlot(Point initialPosition, Point currentPosition, Point maxPoint);
        void MoveSecondPoint(DateTime aDate, float aVal, Point p);
        void PrepareToMove();
        void PropertyChanged();
        void ShowEditor(MouseEventArgs Mouseargs);
        XElement ToXml(List<object> args);
        DrawingToolType ToolType();
    }
}
