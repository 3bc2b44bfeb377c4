/*
 * A labelled button that carries a CycleType. A left press anywhere on its root passes that cycle
 * type to the owning TimeSpanPicker through UpdateCyleType, and Text reads and writes the label
 * directly.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZalriLia.Chart.Data.EnumTypes;

namespace ZalriLia.Chart.WPF.Controls.QuickTimeSpan
{
    public partial class TimeSpanButton : UserControl
    {
        private readonly TimeSpanPicker _parentTimeSpanControl;

        public TimeSpanButton(string text, CycleType cycleType, TimeSpanPicker parent)
        {
            InitializeComponent();
            Text = text;
            CycleType = cycleType;
            _parentTimeSpanControl = parent;
        }

        public CycleType CycleType { get; set; }

        public string Text
        {
            get { return lblMain.Text; }
            set { lblMain.Text = value; }
        }

        private void LayoutRoot_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _parentTimeSpanControl.UpdateCyleType(CycleType);
        }
    }
}
