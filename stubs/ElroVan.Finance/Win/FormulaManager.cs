// Stand-in for ElroVan.Finance.Win's FormulaManager: a dialog that lists every formula the engine
// knows (built-in and plugin) and returns the checked ones.
using System.Linq;
using System.Windows.Forms;

namespace ElroVan.Finance.Win
{
    public class FormulaManager : Form
    {
        private readonly CheckedListBox _list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public FormulaManager()
        {
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.AddRange(new Control[] { _list, cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;
            Text = "Formula Manager";
        }

        /// <summary>The checked formulas, separated by '#'.</summary>
        public string CurrentFormulas
        {
            get { return string.Join("#", _list.CheckedItems.Cast<string>()); }
        }

        public DialogResult ShowForm(string[] formulas, string selectedFormula)
        {
            foreach (string name in PluginManager.FormulaNames())
                _list.Items.Add(name, formulas != null && formulas.Any(f => FormulaKey(f) == name.ToUpper()));
            _list.SelectedIndex = _list.Items.IndexOf(PluginManager.FormulaNames().FirstOrDefault(n => n.ToUpper() == FormulaKey(selectedFormula)) ?? "");
            return ShowDialog();
        }

        // "MACD(12,26,9)" is listed as MACD.
        private static string FormulaKey(string formula)
        {
            return (formula ?? "").Split('(')[0].Trim().ToUpper();
        }
    }
}
