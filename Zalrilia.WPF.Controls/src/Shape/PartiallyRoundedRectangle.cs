using System.Windows;
using System.Windows.Media;

namespace Zalrilia.WPF.Controls.Shape
{
    /// <summary>
    /// 部分圆角矩形：fills its whole area like a Rectangle, with only the top corners rounded (the
    /// head of a window whose lower part joins square content).
    /// </summary>
    public class PartiallyRoundedRectangle : System.Windows.Shapes.Shape
    {
        private const double CornerRadius = 5;

        protected override Geometry DefiningGeometry
        {
            get
            {
                double width = RenderSize.Width, height = RenderSize.Height;
                double radius = System.Math.Min(CornerRadius, System.Math.Min(width / 2, height));
                var geometry = new StreamGeometry();
                using (var context = geometry.Open())
                {
                    context.BeginFigure(new Point(0, height), true, true);
                    context.LineTo(new Point(0, radius), true, false);
                    context.ArcTo(new Point(radius, 0), new Size(radius, radius), 0, false, SweepDirection.Clockwise, true, false);
                    context.LineTo(new Point(width - radius, 0), true, false);
                    context.ArcTo(new Point(width, radius), new Size(radius, radius), 0, false, SweepDirection.Clockwise, true, false);
                    context.LineTo(new Point(width, height), true, false);
                }
                geometry.Freeze();
                return geometry;
            }
        }

        // Like a Rectangle it takes the size it is given rather than the size of its geometry.
        protected override Size MeasureOverride(Size constraint)
        {
            return new Size(0, 0);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            return finalSize;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            var pen = Stroke == null ? null : new Pen(Stroke, StrokeThickness);
            drawingContext.DrawGeometry(Fill, pen, DefiningGeometry);
        }
    }
}
