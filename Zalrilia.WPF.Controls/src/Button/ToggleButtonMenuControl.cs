/*
 * Hosts an inner ToggleButton as its own Content and drives it from three properties. Text becomes
 * the button's content, IsChecked flows one way onto the button, and ToggleButtonTemplate replaces
 * the button's template. On a click, the handler puts the button back to the control's IsChecked
 * and opens the control's ContextMenu.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Zalrilia.WPF.Controls.Button
{
    /// <summary>
    /// 下拉菜单按钮：a toggle button showing Text that opens the control's ContextMenu when clicked.
    /// Its checked state is IsChecked, which the owner sets when one of the menu's entries is the
    /// current one; a click alone does not change it.
    /// </summary>
    public class ToggleButtonMenuControl : ContentControl
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(ToggleButtonMenuControl));

        /// <summary>
        /// bool? with default false; null also reaches the button, where it shows the indeterminate
        /// state.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool?), typeof(ToggleButtonMenuControl), new PropertyMetadata(false));

        public static readonly DependencyProperty ToggleButtonTemplateProperty =
            DependencyProperty.Register("ToggleButtonTemplate", typeof(ControlTemplate), typeof(ToggleButtonMenuControl),
                                        new PropertyMetadata(null, OnToggleButtonTemplateChanged));

        /// <summary>
        /// The control's only content; setting Content from outside removes this button from view.
        /// </summary>
        private readonly ToggleButton _toggleButton = new ToggleButton();

        public ToggleButtonMenuControl()
        {
            _toggleButton.SetBinding(ContentControl.ContentProperty, new Binding("Text") { Source = this });
            // OneWay makes the control the only source; the button's own toggling never writes
            // back into IsChecked.
            _toggleButton.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsChecked") { Source = this, Mode = BindingMode.OneWay });
            _toggleButton.Click += (sender, e) =>
            {
                // ToggleButton flips its own IsChecked before it raises Click, so this puts the
                // control's value back. SetCurrentValue keeps the one-way binding in place, which
                // a plain assignment would replace.
                _toggleButton.SetCurrentValue(ToggleButton.IsCheckedProperty, IsChecked);
                // Opening by IsOpen lets a left click show the menu that WPF also opens on
                // right-click.
                if (ContextMenu != null)
                    ContextMenu.IsOpen = true;
            };
            Content = _toggleButton;
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public bool? IsChecked
        {
            get { return (bool?)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public ControlTemplate ToggleButtonTemplate
        {
            get { return (ControlTemplate)GetValue(ToggleButtonTemplateProperty); }
            set { SetValue(ToggleButtonTemplateProperty, value); }
        }

        private static void OnToggleButtonTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Without a template the toggle button keeps its default look.
            var toggleButton = ((ToggleButtonMenuControl)d)._toggleButton;
            // ClearValue, rather than assigning null, lets the button's style supply the template
            // again.
            if (e.NewValue == null)
                toggleButton.ClearValue(Control.TemplateProperty);
            else
                toggleButton.Template = (ControlTemplate)e.NewValue;
        }
    }
}
