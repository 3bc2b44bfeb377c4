// Stand-in for ElroVan.Finance.Win's FormulaSourceEditor: shows a formula file as text, selects the
// named formula in it and saves the changes.
using System.IO;
using System.Windows.Forms;

namespace ElroVan.Finance.Win
{
    public class FormulaSourceEditor : Form
    {
        private readonly TextBox _text = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, WordWrap = false };
        private readonly string _file;

        private FormulaSourceEditor(string file)
        {
            _file = file;
            Text = file;
            _text.Text = File.ReadAllText(file);
            _text.Modified = false;
            Controls.Add(_text);
            FormClosing += OnClosing;
        }

        /// <summary>formulaName is a type name such as "FML.CAVG"; the part after the last dot is selected.</summary>
        public static void Open(string file, string formulaName)
        {
            var editor = new FormulaSourceEditor(file);
            string name = formulaName.Substring(formulaName.LastIndexOf('.') + 1);
            int at = name.Length == 0 ? -1 : editor._text.Text.IndexOf("\"" + name + "\"");
            if (at >= 0)
                editor._text.Select(at + 1, name.Length);
            editor.ShowDialog();
        }

        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            if (!_text.Modified)
                return;
            switch (MessageBoxManager.Show("Save " + Path.GetFileName(_file) + "?", Text))
            {
                case DialogResult.Yes:
                    File.WriteAllText(_file, _text.Text);
                    break;
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }
    }
}
