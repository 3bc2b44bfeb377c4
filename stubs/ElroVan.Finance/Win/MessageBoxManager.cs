// Stand-in for MessageBoxManager as the formula editor uses it: while registered, the editor's
// Yes/No/Cancel questions show the captions set here.
using System.Windows.Forms;

namespace ElroVan.Finance.Win
{
    public static class MessageBoxManager
    {
        private static bool _registered;

        public static string Yes = "&Yes";
        public static string No = "&No";
        public static string Cancel = "Cancel";

        public static void Register()
        {
            _registered = true;
        }

        public static void Unregister()
        {
            _registered = false;
        }

        internal static DialogResult Show(string text, string caption)
        {
            if (!_registered)
                return MessageBox.Show(text, caption, MessageBoxButtons.YesNoCancel);
            using (var form = new Form { Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, Width = 320, Height = 130 })
            {
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35 };
                buttons.Controls.Add(new Button { Text = Cancel, DialogResult = DialogResult.Cancel });
                buttons.Controls.Add(new Button { Text = No, DialogResult = DialogResult.No });
                buttons.Controls.Add(new Button { Text = Yes, DialogResult = DialogResult.Yes });
                form.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(10) });
                form.Controls.Add(buttons);
                return form.ShowDialog();
            }
        }
    }
}
