/*
 * A ToggleButton whose look comes entirely from its themed template, which shows one of four
 * images by state. The class only registers the image properties and points the default style key
 * at itself. Being a ToggleButton, it also carries IsChecked, which flips on each click.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Zalrilia.WPF.Controls.Button
{
    /// <summary>
    /// 图片按钮：shows one image per state (normal, hover, pressed, disabled); the template is in
    /// Themes/Generic.xaml.
    /// </summary>
    public class ImageButton : ToggleButton
    {
        /// <summary>
        /// Each image property is registered with no default and no change callback, so an unset
        /// image is null. Supporting another state means adding a property here and handling it in
        /// the template.
        /// </summary>
        public static readonly DependencyProperty NormalImageSourceProperty =
            DependencyProperty.Register("NormalImageSource", typeof(ImageSource), typeof(ImageButton));

        public static readonly DependencyProperty HoverImageSourceProperty =
            DependencyProperty.Register("HoverImageSource", typeof(ImageSource), typeof(ImageButton));

        public static readonly DependencyProperty PressedImageSourceProperty =
            DependencyProperty.Register("PressedImageSource", typeof(ImageSource), typeof(ImageButton));

        public static readonly DependencyProperty DisabledImageSourceProperty =
            DependencyProperty.Register("DisabledImageSource", typeof(ImageSource), typeof(ImageButton));

        static ImageButton()
        {
            // Makes WPF look up the theme style keyed by ImageButton instead of ToggleButton's.
            // Without this, ToggleButton's template would be used, and it knows none of the image
            // properties.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageButton), new FrameworkPropertyMetadata(typeof(ImageButton)));
        }

        public ImageSource NormalImageSource
        {
            get { return (ImageSource)GetValue(NormalImageSourceProperty); }
            set { SetValue(NormalImageSourceProperty, value); }
        }

        public ImageSource HoverImageSource
        {
            get { return (ImageSource)GetValue(HoverImageSourceProperty); }
            set { SetValue(HoverImageSourceProperty, value); }
        }

        public ImageSource PressedImageSource
        {
            get { return (ImageSource)GetValue(PressedImageSourceProperty); }
            set { SetValue(PressedImageSourceProperty, value); }
        }

        public ImageSource DisabledImageSource
        {
            get { return (ImageSource)GetValue(DisabledImageSourceProperty); }
            set { SetValue(DisabledImageSourceProperty, value); }
        }
    }
}
