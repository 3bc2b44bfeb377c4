// Stand-in for ElroVan.Finance's FormulaBase: a formula run over a data provider, looked up by name
// ("MACD" or "MACD(12,26,9)") among the loaded plugins and the built-in indicators, plus the series
// functions that formulas call. The formula language itself is not rebuilt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ElroVan.Finance.DataProvider;

namespace ElroVan.Finance
{
    public abstract class FormulaBase
    {
        /// <summary>Parameter values, in declaration order; a subclass passes its defaults.</summary>
        protected double[] P;

        protected FormulaBase(params double[] defaults)
        {
            P = defaults;
        }

        public IDataProvider DataProvider { get; set; }

        public FormulaData O { get { return Column("OPEN"); } }
        public FormulaData H { get { return Column("HIGH"); } }
        public FormulaData L { get { return Column("LOW"); } }
        public FormulaData C { get { return Column("CLOSE"); } }
        public FormulaData V { get { return Column("VOLUME"); } }

        public string Name { get { return GetType().Name; } }

        public string FormulaName
        {
            get { return P.Length == 0 ? Name : Name + "(" + string.Join(",", P.Select(p => p.ToString(CultureInfo.InvariantCulture))) + ")"; }
        }

        public virtual string LongName { get { return Name; } }
        public virtual string Description { get { return ""; } }

        public abstract FormulaPackage Run(IDataProvider DP);

        /// <summary>Returns null when no formula has that name.</summary>
        public static FormulaBase GetFormulaByName(string name)
        {
            int open = name.IndexOf('(');
            string shortName = (open < 0 ? name : name.Substring(0, open)).Trim();
            Type type = PluginManager.FindType(shortName);
            if (type == null)
                return null;
            var formula = (FormulaBase)Activator.CreateInstance(type, true);
            if (open >= 0)
            {
                string[] args = name.Substring(open + 1).TrimEnd(')', ' ').Split(',');
                for (int i = 0; i < args.Length && i < formula.P.Length; i++)
                    formula.P[i] = double.Parse(args[i], CultureInfo.InvariantCulture);
            }
            return formula;
        }

        private FormulaData Column(string name)
        {
            return new FormulaData(DataProvider[name]);
        }

        protected static FormulaPackage Pack(params FormulaData[] data)
        {
            return new FormulaPackage(data, "");
        }

        protected static FormulaData Named(FormulaData data, string name, FormulaRenderType renderType = FormulaRenderType.Line)
        {
            data.Name = name;
            data.RenderType = renderType;
            return data;
        }

        /// <summary>Applies calc to the window of n bars ending at each bar; NaN until n bars exist. n = 0 takes every bar so far.</summary>
        private static FormulaData Window(FormulaData f, double n, Func<IEnumerable<double>, double> calc)
        {
            int len = (int)n;
            var r = new double[f.Length];
            for (int i = 0; i < r.Length; i++)
            {
                int start = len > 0 ? i - len + 1 : 0;
                r[i] = start < 0 ? double.NaN : calc(f.Data.Skip(start).Take(i - start + 1));
            }
            return new FormulaData(r);
        }

        public static FormulaData MA(FormulaData f, double n) { return Window(f, n, w => w.Average()); }
        public static FormulaData SUM(FormulaData f, double n) { return Window(f, n, w => w.Sum()); }
        public static FormulaData HHV(FormulaData f, double n) { return Window(f, n, w => w.Max()); }
        public static FormulaData LLV(FormulaData f, double n) { return Window(f, n, w => w.Min()); }

        public static FormulaData STD(FormulaData f, double n)
        {
            return Window(f, n, w => { double m = w.Average(); return Math.Sqrt(w.Sum(x => (x - m) * (x - m)) / (w.Count() - 1)); });
        }

        public static FormulaData AVEDEV(FormulaData f, double n)
        {
            return Window(f, n, w => { double m = w.Average(); return w.Average(x => Math.Abs(x - m)); });
        }

        /// <summary>Y = (M*X + (N-M)*Y') / N, starting from the first value.</summary>
        public static FormulaData SMA(FormulaData f, double n, double m)
        {
            var r = new double[f.Length];
            double prev = double.NaN;
            for (int i = 0; i < r.Length; i++)
                r[i] = prev = double.IsNaN(prev) ? f.Data[i] : (m * f.Data[i] + (n - m) * prev) / n;
            return new FormulaData(r);
        }

        public static FormulaData EMA(FormulaData f, double n) { return SMA(f, n + 1, 2); }

        public static FormulaData REF(FormulaData f, double n)
        {
            var r = new double[f.Length];
            for (int i = 0; i < r.Length; i++)
                r[i] = i >= n ? f.Data[i - (int)n] : double.NaN;
            return new FormulaData(r);
        }

        public static FormulaData MAX(FormulaData a, FormulaData b) { return FormulaData.Op(a, b, Math.Max); }
        public static FormulaData ABS(FormulaData a) { return FormulaData.Op(a, 0, (x, y) => Math.Abs(x)); }
        public static FormulaData GT(FormulaData a, FormulaData b) { return FormulaData.Op(a, b, (x, y) => x > y ? 1 : 0); }
        public static FormulaData LT(FormulaData a, FormulaData b) { return FormulaData.Op(a, b, (x, y) => x < y ? 1 : 0); }
    }
}
