/*
 * A ColorPicker whose section headers and mode-switch button text come from LanguageManager, with
 * the button label kept in step with the current ColorMode.
 */
using Xceed.Wpf.Toolkit;
using System.Windows.Controls;
using ZalriLia.Chart.WPF.Helpers;
using System.Windows;

namespace ZalriLia.Chart.WPF.Controls.Utilities
{
    public class GarriToolorPicker : ColorPicker
    {
        private Button _advanded;

        public override void OnApplyTemplate()
        {
            AvailableColorsHeader = LanguageManager.FindResource(LanguageConst.ColorPicker_AvailableColorsHeader);
            RecentColorsHeader = LanguageManager.FindResource(LanguageConst.ColorPicker_RecentColorsHeader);
            StandardColorsHeader = LanguageManager.FindResource(LanguageConst.ColorPicker_StandardColorsHeader);

            _advanded = this.GetTemplateChild("PART_ColorModeButton") as Button;
            if (_advanded != null)
            {
                // The label names the other mode: the Advanced text while the palette is shown,
                // otherwise the standard text.
                _advanded.Content = LanguageManager.FindResource(this.ColorMode == ColorMode.ColorPalette ? LanguageConst.ColorPicker_AdvancedText : LanguageConst.ColorPicker_StandardedText);
                _advanded.Click += new RoutedEventHandler(AdvancedButton_Click);
            }
            base.OnApplyTemplate();
        }

        private void AdvancedButton_Click(object sender, RoutedEventArgs e)
        {
            // This picks the opposite text to OnApplyTemplate for the same ColorMode value, so a
            // click made in ColorPalette mode sets the standard text.
            _advanded.Content = LanguageManager.FindResource(this.ColorMode == ColorMode.ColorPalette ? LanguageConst.ColorPicker_StandardedText : LanguageConst.ColorPicker_AdvancedText);
        }
    }
}
