// Stand-in for ElroVan.Finance.Win's ChartWinControl: a WinForms chart that pulls bars from its
// DataManager, runs the formulas of each area over them and draws candles, volume bars and lines.
// KeyMessageFilter lets the Up/Down keys zoom it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using ElroVan.Finance.DataProvider;

namespace ElroVan.Finance.Win
{
    public class ChartWinControl : UserControl
    {
        private IDataProvider _provider;
        private FormulaSkin _skin = FormulaSkin.GetSkinByName("CoolBlack");
        private double _columnWidth = 7;
        private int _areaCount;

        public DateTime[] openCloseArray;

        public ChartWinControl()
        {
            DoubleBuffered = true;
            BackColor = _skin.BackColor;
            ForeColor = _skin.ForeColor;
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Items.Add("+", null, (s, e) => ScaleChart(0.05));
            ContextMenuStrip.Items.Add("-", null, (s, e) => ScaleChart(-0.05));
            InsertDefaultFormula("Main", 0);
        }

        public FormulaChart Chart { get; } = new FormulaChart();
        public CacheDataManagerBase DataManager { get; set; }
        public string Symbol { get; set; }
        public string Skin { get; set; }
        public DataCycle CurrentDataCycle { get; set; } = DataCycle.Day;
        /// <summary>The last bar shown; MinValue shows up to the newest bar.</summary>
        public DateTime EndTime { get; set; }
        /// <summary>Drawn as a dashed line in the main area when above 0.</summary>
        public double LastClose { get; set; }
        public double Highest { get { return Chart.Highest; } set { Chart.Highest = value; } }
        public double Lowsest { get { return Chart.Lowsest; } set { Chart.Lowsest = value; } }

        public void DeleteChartMenu()
        {
            ContextMenuStrip = null;
        }

        public void InsertFormulaToMain(string name)
        {
            InsertFormulaToArea(Chart.Areas.FirstOrDefault(), name);
        }

        public void InsertDefaultFormula(string name, int index)
        {
            var area = new FormulaArea { Name = "Area" + _areaCount++ };
            Chart.Areas.Insert(Math.Min(index, Chart.Areas.Count), area);
            InsertFormulaToArea(area, name);
        }

        public void InsertFormulaToArea(FormulaArea area, string name)
        {
            var formula = FormulaBase.GetFormulaByName(name);
            if (area == null || formula == null)
                return;
            area.Formulas.Add(formula);
            area.SelectedFormula = formula;
            Chart.SelectedArea = area;
            NeedRefresh();
        }

        public void BindData()
        {
            _provider = DataManager == null ? null : DataManager.GetData(Symbol, 0);
            Chart.Bind(_provider);
        }

        public void NeedRebind()
        {
            BindData();
        }

        public void NeedRefresh()
        {
            if (!IsHandleCreated)
                BindData();
            else
                BeginInvoke((Action)(() => { BindData(); Invalidate(); }));
        }

        public void ScaleChart(double percent)
        {
            _columnWidth = Math.Max(1, _columnWidth * (1 + percent));
            Invalidate();
        }

        public void ApplySkin(FormulaSkin skin)
        {
            _skin = skin;
            BackColor = skin.BackColor;
            ForeColor = skin.ForeColor;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var area = AreaRects().Where(p => p.Value.Contains(e.Location)).Select(p => p.Key).FirstOrDefault();
            Chart.SelectedArea = area;
            if (area != null)
                area.SelectedFormula = area.Formulas.LastOrDefault();
            Invalidate();
        }

        // The first area takes twice the height of each other area.
        private List<KeyValuePair<FormulaArea, Rectangle>> AreaRects()
        {
            var rects = new List<KeyValuePair<FormulaArea, Rectangle>>();
            int units = Chart.Areas.Count + 1, top = 0;
            for (int i = 0; i < Chart.Areas.Count; i++)
            {
                int height = (Height - 1) * (i == 0 ? 2 : 1) / units;
                rects.Add(new KeyValuePair<FormulaArea, Rectangle>(Chart.Areas[i], new Rectangle(0, top, Width - 1, height)));
                top += height;
            }
            return rects;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            double[] dates = _provider == null ? null : _provider["DATE"];
            int count = dates == null ? 0 : dates.Length;
            int last = EndTime == DateTime.MinValue ? count - 1 : Array.FindLastIndex(dates ?? new double[0], d => d <= EndTime.ToOADate());
            int first = Math.Max(0, last - (int)(Width / _columnWidth) + 1);
            using (var pen = new Pen(ForeColor))
            using (var brush = new SolidBrush(ForeColor))
            {
                foreach (var pair in AreaRects())
                {
                    var area = pair.Key;
                    var rect = pair.Value;
                    g.DrawRectangle(pen, rect);
                    string title = (area == Chart.Areas[0] ? Symbol + " " + CurrentDataCycle + " " : "") + string.Join(" ", area.Formulas.Select(f => f.FormulaName));
                    g.DrawString(title, Font, brush, rect.X + 2, rect.Y + 2);
                    if (last < first || area.Packages.Count == 0)
                        continue;
                    var outputs = area.Packages.SelectMany(p => Enumerable.Range(0, p.Count).Select(i => p[i])).ToList();
                    var values = outputs.SelectMany(o => o.RenderType == FormulaRenderType.Candle ? _provider["HIGH"].Skip(first).Take(last - first + 1).Concat(_provider["LOW"].Skip(first).Take(last - first + 1))
                        : o.Data.Skip(first).Take(last - first + 1)).Where(v => !double.IsNaN(v) && !double.IsInfinity(v)).ToList();
                    if (area == Chart.Areas[0] && Highest > Lowsest)
                        values.AddRange(new[] { Highest, Lowsest });
                    if (outputs.Any(o => o.RenderType == FormulaRenderType.Vol || o.RenderType == FormulaRenderType.Bias))
                        values.Add(0);
                    if (values.Count == 0)
                        continue;
                    double max = values.Max(), min = values.Min();
                    Func<double, float> y = v => (float)(rect.Bottom - 2 - (max == min ? 0.5 : (v - min) / (max - min)) * (rect.Height - 20));
                    Func<int, float> x = i => (float)((i - first + 0.5) * _columnWidth);
                    for (int k = 0; k < outputs.Count; k++)
                        Draw(g, outputs[k], _skin.LineColors[k % _skin.LineColors.Length], first, last, x, y);
                    if (area == Chart.Areas[0] && LastClose > 0)
                        using (var dash = new Pen(ForeColor) { DashStyle = DashStyle.Dash })
                            g.DrawLine(dash, rect.Left, y(LastClose), rect.Right, y(LastClose));
                }
            }
        }

        private void Draw(Graphics g, FormulaData data, Color color, int first, int last, Func<int, float> x, Func<double, float> y)
        {
            float half = (float)Math.Max(0.5, _columnWidth / 2 - 1);
            var points = new List<PointF>();
            for (int i = first; i <= last; i++)
            {
                if (data.RenderType == FormulaRenderType.Candle)
                {
                    double o = _provider["OPEN"][i], c = _provider["CLOSE"][i];
                    using (var pen = new Pen(c >= o ? _skin.UpColor : _skin.DownColor))
                    {
                        g.DrawLine(pen, x(i), y(_provider["HIGH"][i]), x(i), y(_provider["LOW"][i]));
                        g.FillRectangle(pen.Brush, x(i) - half, y(Math.Max(o, c)), half * 2, Math.Max(1, y(Math.Min(o, c)) - y(Math.Max(o, c))));
                    }
                }
                else if (data.RenderType == FormulaRenderType.Vol || data.RenderType == FormulaRenderType.Bias)
                {
                    bool up = data.RenderType == FormulaRenderType.Bias ? data[i] >= 0 : _provider["CLOSE"][i] >= _provider["OPEN"][i];
                    using (var pen = new Pen(up ? _skin.UpColor : _skin.DownColor))
                        g.DrawLine(pen, x(i), y(0), x(i), y(double.IsNaN(data[i]) ? 0 : data[i]));
                }
                else if (!double.IsNaN(data[i]) && !double.IsInfinity(data[i]))
                    points.Add(new PointF(x(i), y(data[i])));
            }
            if (points.Count > 1)
                using (var pen = new Pen(color, data.LineWidth))
                    g.DrawLines(pen, points.ToArray());
        }
    }

    public class KeyMessageFilter : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private ChartWinControl _chart;

        public static void AddMessageFilter(ChartWinControl chart)
        {
            Application.AddMessageFilter(new KeyMessageFilter { _chart = chart });
        }

        public bool PreFilterMessage(ref Message m)
        {
            var key = (Keys)(int)m.WParam;
            if (m.Msg != WM_KEYDOWN || !_chart.ContainsFocus || (key != Keys.Up && key != Keys.Down))
                return false;
            _chart.ScaleChart(key == Keys.Up ? 0.05 : -0.05);
            return true;
        }
    }
}
