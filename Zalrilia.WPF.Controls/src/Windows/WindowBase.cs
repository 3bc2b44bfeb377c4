using System.Windows;

namespace Zalrilia.WPF.Controls.Windows
{
    /// <summary>
    /// Base of the terminal's dialog windows. The windows set their size, owner and start location
    /// themselves, so it adds nothing to <see cref="Window"/>.
    /// </summary>
    public class WindowBase : Window
    {
    }
}
