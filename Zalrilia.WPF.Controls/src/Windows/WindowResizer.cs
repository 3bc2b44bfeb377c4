/*
 * Makes the given elements resize handles for a borderless window. Each element gets a cursor for
 * its edge and a left-button handler. The handler sends WM_SYSCOMMAND with SC_SIZE plus the edge
 * value, so Windows runs its own sizing loop. The window needs a native handle by the time an
 * element is pressed.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

namespace Zalrilia.WPF.Controls.Windows
{
    /// <summary>
    /// 无边框窗体拖动边框改变大小：pressing the left button on a border element starts the system's
    /// sizing loop for that edge, so the window follows the mouse until the button is released.
    /// </summary>
    public class WindowResizer
    {
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_SIZE = 0xF000;

        private readonly Window _window;

        public WindowResizer(Window window, params WindowBorder[] borders)
        {
            _window = window;
            foreach (var border in borders)
            {
                var position = border.Position;
                border.Element.Cursor = GetCursor(position);
                border.Element.MouseLeftButtonDown += (sender, e) => Resize(position);
            }
        }

        private void Resize(BorderPosition position)
        {
            // A maximized window keeps its size.
            if (_window.WindowState != WindowState.Normal)
                return;

            var handle = new WindowInteropHelper(_window).Handle;
            // The enum values are the sizing edges, so BottomRight (8) sends 0xF008.
            SendMessage(handle, WM_SYSCOMMAND, (IntPtr)(SC_SIZE + (int)position), IntPtr.Zero);
        }

        private static Cursor GetCursor(BorderPosition position)
        {
            switch (position)
            {
                case BorderPosition.Left:
                case BorderPosition.Right:
                    return Cursors.SizeWE;
                case BorderPosition.Top:
                case BorderPosition.Bottom:
                    return Cursors.SizeNS;
                case BorderPosition.TopLeft:
                case BorderPosition.BottomRight:
                    return Cursors.SizeNWSE;
                // Covers TopRight and BottomLeft, and also any value that is not defined in the
                // enum.
                default:
                    return Cursors.SizeNESW;
            }
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
    }
}
