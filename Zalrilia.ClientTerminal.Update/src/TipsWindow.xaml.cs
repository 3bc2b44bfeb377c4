/*
 * Modal prompt that shows the given text, stays on top and out of the taskbar; one button sets
 * DialogResult true, while the other button and the close button set it false.
 */
using System.Windows;

namespace Zalrilia.ClientTerminal.Update
{
    /// <summary>
    /// TipsWindow.xaml 的交互逻辑
    /// </summary>
    public partial class TipsWindow : Window
    {
        public TipsWindow(string tips)
        {
            InitializeComponent();
            ShowInTaskbar = false;
            Topmost = true;
            txt_content.Text = tips;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void Bnt_Close_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
