using System.Windows;

namespace Zalrilia.WPF.Controls.Windows
{
    /// <summary>
    /// 窗体边框：an element along one edge or corner of a window that resizes it when dragged.
    /// </summary>
    public class WindowBorder
    {
        public WindowBorder(BorderPosition position, FrameworkElement element)
        {
            Position = position;
            Element = element;
        }

        public BorderPosition Position { get; private set; }

        public FrameworkElement Element { get; private set; }
    }
}
