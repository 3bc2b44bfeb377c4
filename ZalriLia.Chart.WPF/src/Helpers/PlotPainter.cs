/*
 * Groups chart geometry into WPF elements clipped to one rectangle: one filled or stroked Path per
 * color for shapes, one stroked Path per color for lines, and a single Polyline for points. Each
 * Path draws a GeometryGroup, so adding geometry of an already seen color only appends to that
 * group. GetGraph then gathers the built elements for a caller to place.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace ZalriLia.Chart.WPF.Helpers
{
    internal class PlotPainter
    {
        /// <summary>
        /// Pairs a Path with the GeometryGroup set as its Data, so children added to the group
        /// later are drawn by that same path.
        /// </summary>
        private class PaintObject
        {
            public PaintObject(Path path, GeometryGroup geometryGroup)
            {
                Path = path;
                GeometryGroup = geometryGroup;
            }

            public GeometryGroup GeometryGroup { get; private set; }

            public Path Path { get; private set; }


        }

        /// <summary>
        /// Keyed by stroke color, so every line of one color shares a single Path element.
        /// </summary>
        private Dictionary<Color, PaintObject> _lineDictionary;
        /// <summary>
        /// Stays null until the first AddPoint call creates it.
        /// </summary>
        private Polyline _polyline;
        private Rect _rect;
        private Dictionary<Color, PaintObject> _shapeDictionary;
        private double _thickness;

        public PlotPainter(Rect rect, DoubleCollection dashStyle, double thickness)
        {
            DashStyle = dashStyle;
            // An exact zero thickness falls back to 1.2, e.g. 0 gives 1.2 while 2 stays 2; any
            // other value, negative included, is kept.
            _thickness = !thickness.Equals(0d) ? thickness : 1.2;
            _rect = rect;
            _lineDictionary = new Dictionary<Color, PaintObject>();
            _shapeDictionary = new Dictionary<Color, PaintObject>();
        }

        /// <summary>
        /// Read only when a path or the polyline is first created, so later changes do not reach
        /// elements already built.
        /// </summary>
        internal DoubleCollection DashStyle { get; set; }

        internal void AddLine(Geometry line, Color color)
        {
            if (_lineDictionary == null)
                return;
            // The first line of a color builds its Path, copying the dash pattern item by item,
            // clipping to _rect and stroking at _thickness; later lines of that color only join
            // its group.
            if (!_lineDictionary.ContainsKey(color))
            {
                var path = new Path();
                if (DashStyle != null)
                    foreach (var item in DashStyle)
                    {
                        path.StrokeDashArray.Add(item);
                    }
                RectangleGeometry clipGeometry = new RectangleGeometry();
                clipGeometry.Rect = _rect;
                path.Clip = clipGeometry;
                path.UseLayoutRounding = true;
                path.Stroke = new SolidColorBrush(color);
                path.StrokeThickness = _thickness;
                GeometryGroup geometryGroup = new GeometryGroup();
                path.Data = geometryGroup;
                _lineDictionary.Add(color, new PaintObject(path, geometryGroup));
            }
            _lineDictionary[color].GeometryGroup.Children.Add(line);
        }

        internal void AddPoint(Point point, Color baseColor)
        {
            // baseColor is used only on the first call; each later point joins the same polyline
            // in call order, whatever color is passed.
            if (_polyline == null)
            {
                _polyline = new Polyline { Stroke = new SolidColorBrush(baseColor) };
                if (DashStyle != null)
                    foreach (var item in DashStyle)
                    {
                        _polyline.StrokeDashArray.Add(item);
                    }
                RectangleGeometry clipGeometry = new RectangleGeometry();
                clipGeometry.Rect = _rect;
                _polyline.Clip = clipGeometry;
                _polyline.UseLayoutRounding = true;
                _polyline.StrokeThickness = _thickness;
                _polyline.Points = new PointCollection();
            }
            _polyline.Points.Add(point);
        }

        internal void AddShape(Geometry shape, Color color)
        {
            if (_shapeDictionary == null)
                return;
            if (!_shapeDictionary.ContainsKey(color))
            {

                // Shapes are stroked at thickness 1 whatever _thickness is, and always filled with
                // their color.
                RectangleGeometry clipGeometry = new RectangleGeometry { Rect = _rect };
                Path path = new Path
                {
                    Clip = clipGeometry,
                    UseLayoutRounding = true,
                    Stroke = new SolidColorBrush(color),
                    Fill = new SolidColorBrush(color),
                    StrokeThickness = 1
                };

                GeometryGroup geometryGroup = new GeometryGroup();
                path.Data = geometryGroup;
                _shapeDictionary.Add(color, new PaintObject(path, geometryGroup));
            }
            _shapeDictionary[color].GeometryGroup.Children.Add(shape);
        }


        /// <summary>
        /// Shares _shapeDictionary with the other overload, so Isfill matters only when this call
        /// creates the color's Path; whichever call first sees a color fixes whether it is filled.
        /// </summary>
        internal void AddShape(Geometry shape, Color color, bool Isfill)
        {
            if (_shapeDictionary == null)
                return;
            if (!_shapeDictionary.ContainsKey(color))
            {

                RectangleGeometry clipGeometry = new RectangleGeometry { Rect = _rect };
                Path path = new Path
                {
                    Clip = clipGeometry,
                    UseLayoutRounding = true,
                    Stroke = new SolidColorBrush(color),
                    StrokeThickness = 1
                };

                if (Isfill)
                {
                    path.Fill = new SolidColorBrush(color);
                }

                GeometryGroup geometryGroup = new GeometryGroup();
                path.Data = geometryGroup;
                _shapeDictionary.Add(color, new PaintObject(path, geometryGroup));
            }
            _shapeDictionary[color].GeometryGroup.Children.Add(shape);
        }

        /// <summary>
        /// Returns shapes first, then lines, then the polyline, each dictionary in its enumeration
        /// order; a new list each call holding the same element objects.
        /// </summary>
        internal List<FrameworkElement> GetGraph()
        {
            List<FrameworkElement> list = new List<FrameworkElement>();
            if (_shapeDictionary != null)
                list.AddRange(_shapeDictionary.Select(shape => shape.Value.Path));
            if (_lineDictionary != null)
                list.AddRange(_lineDictionary.Select(shape => shape.Value.Path));
            if (_polyline != null)
                list.Add(_polyline);
            return list;
        }

    }
}
