// Stand-in for ElroVan.Finance's FormulaData, FormulaPackage and their render enums: one output
// series of a formula with its display settings, and the set of outputs a formula returns.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ElroVan.Finance
{
    public enum FormulaRenderType { Line, Bias, Vol, Pattern, Lighten, Mosaic, Smooth, FloatRGN, HorzLine, CrossDot, Distribution, VolStick, OHLC, Candle, DRAWKLINE, POINTDOT }

    public enum FormulaDot { Normal, Line, Circle, Combine }

    public class FormulaData
    {
        public FormulaData(double[] data)
        {
            Data = data;
        }

        public double[] Data { get; set; }
        public string Name { get; set; }
        public string Format { get; set; }
        public byte Alpha { get; set; } = 255;
        public Brush AreaBrush { get; set; }
        public Color FormulaUpColor { get; set; } = Color.Empty;
        public Color FormulaDownColor { get; set; } = Color.Empty;
        public int LineWidth { get; set; } = 1;
        public DashStyle DashStyle { get; set; } = DashStyle.Solid;
        public FormulaRenderType RenderType { get; set; } = FormulaRenderType.Line;
        public FormulaDot Dot { get; set; } = FormulaDot.Normal;
        public bool SameColor { get; set; }
        public Hashtable SubData { get; } = new Hashtable();

        public int Length { get { return Data.Length; } }

        // A one-value series (a constant) stands for every bar.
        public double this[int i] { get { return Data.Length == 1 ? Data[0] : Data[i]; } }

        public static implicit operator FormulaData(double value) { return new FormulaData(new[] { value }); }
        public static FormulaData operator +(FormulaData a, FormulaData b) { return Op(a, b, (x, y) => x + y); }
        public static FormulaData operator -(FormulaData a, FormulaData b) { return Op(a, b, (x, y) => x - y); }
        public static FormulaData operator *(FormulaData a, FormulaData b) { return Op(a, b, (x, y) => x * y); }
        public static FormulaData operator /(FormulaData a, FormulaData b) { return Op(a, b, (x, y) => x / y); }

        internal static FormulaData Op(FormulaData a, FormulaData b, Func<double, double, double> f)
        {
            var r = new double[Math.Max(a.Length, b.Length)];
            for (int i = 0; i < r.Length; i++)
                r[i] = f(a[i], b[i]);
            return new FormulaData(r);
        }
    }

    public class FormulaPackage
    {
        private readonly FormulaData[] _data;

        public FormulaPackage(FormulaData[] data, string label)
        {
            _data = data;
            Label = label;
        }

        public string Label { get; }
        public int Count { get { return _data.Length; } }
        public FormulaData this[int index] { get { return _data[index]; } }
    }
}
