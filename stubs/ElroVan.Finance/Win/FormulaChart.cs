// Stand-in for ElroVan.Finance's chart model: FormulaChart (stacked areas), FormulaArea (the
// formulas of one pane and their results) and FormulaSkin (named colour sets).
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ElroVan.Finance.DataProvider;

namespace ElroVan.Finance
{
    public class FormulaChart
    {
        public List<FormulaArea> Areas { get; } = new List<FormulaArea>();
        public FormulaArea SelectedArea { get; set; }
        public double Highest { get; set; }
        public double Lowsest { get; set; }

        public void RemoveArea(string name)
        {
            Areas.RemoveAll(a => a.Name == name);
            if (SelectedArea != null && SelectedArea.Name == name)
                SelectedArea = null;
        }

        internal void Bind(IDataProvider provider)
        {
            foreach (var area in Areas)
                area.Packages = provider == null || provider.Count == 0 ? new List<FormulaPackage>() : area.Formulas.Select(f => f.Run(provider)).ToList();
        }
    }

    public class FormulaArea
    {
        public string Name { get; set; }
        public List<FormulaBase> Formulas { get; } = new List<FormulaBase>();
        public FormulaBase SelectedFormula { get; set; }
        internal List<FormulaPackage> Packages = new List<FormulaPackage>();

        public void RemoveFormula(FormulaBase formula)
        {
            Formulas.Remove(formula);
            if (SelectedFormula == formula)
                SelectedFormula = null;
        }
    }

    public class FormulaSkin
    {
        private static readonly FormulaSkin[] Skins =
        {
            new FormulaSkin { Name = "CoolBlack", BackColor = Color.Black, ForeColor = Color.Silver, UpColor = Color.Red, DownColor = Color.Cyan,
                LineColors = new[] { Color.White, Color.Yellow, Color.Magenta, Color.Lime } },
            new FormulaSkin { Name = "SkyBlue", BackColor = Color.AliceBlue, ForeColor = Color.DimGray, UpColor = Color.Red, DownColor = Color.Green,
                LineColors = new[] { Color.Blue, Color.DarkOrange, Color.Purple, Color.Teal } },
        };

        public string Name { get; private set; }
        public Color BackColor { get; private set; }
        public Color ForeColor { get; private set; }
        public Color UpColor { get; private set; }
        public Color DownColor { get; private set; }
        public Color[] LineColors { get; private set; }

        /// <summary>Null when no skin has that name.</summary>
        public static FormulaSkin GetSkinByName(string name)
        {
            return Skins.FirstOrDefault(s => s.Name == name);
        }
    }
}
