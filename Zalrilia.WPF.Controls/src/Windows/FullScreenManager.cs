/*
 * Hooks a WPF window's message procedure once its native handle exists. It answers
 * WM_GETMINMAXINFO by setting the maximized position and size to the work area of the nearest
 * monitor. The hook is added inside the SourceInitialized handler, so the repair must be
 * registered before that event fires; on a window whose handle already exists it has no effect.
 * Every other message passes through with handled left false.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Zalrilia.WPF.Controls.Windows
{
    /// <summary>
    /// 全屏管理：a window without a system border (WindowStyle None) covers the whole monitor, task
    /// bar included, when maximized. After the repair it is maximized into the work area of the
    /// monitor it stands on.
    /// </summary>
    public static class FullScreenManager
    {
        private const int WM_GETMINMAXINFO = 0x0024;
        /// <summary>
        /// Asks for the nearest monitor, so a window that spans several monitors or sits off all of
        /// them still gets one.
        /// </summary>
        private const int MONITOR_DEFAULTTONEAREST = 2;

        public static void RepairWpfWindowFullScreenBehavior(Window wpfWindow)
        {
            // A null window is ignored.
            if (wpfWindow == null)
                return;

            wpfWindow.SourceInitialized += (sender, e) =>
            {
                var handle = new WindowInteropHelper(wpfWindow).Handle;
                // The static WindowProc serves every hooked window and finds each one's monitor
                // from the hwnd it receives.
                HwndSource.FromHwnd(handle).AddHook(WindowProc);
            };
        }

        private static IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg != WM_GETMINMAXINFO)
                return IntPtr.Zero;

            var monitor = MonitorFromWindow(hwnd, MONITOR_DEFAULTTONEAREST);
            // GetMonitorInfo requires cbSize to be set to the structure's size before the call.
            var info = new MONITORINFO { cbSize = Marshal.SizeOf(typeof(MONITORINFO)) };
            // If the monitor lookup fails, the MINMAXINFO that Windows filled in is left
            // unchanged.
            if (monitor == IntPtr.Zero || !GetMonitorInfo(monitor, ref info))
                return IntPtr.Zero;

            // The maximized position is relative to the monitor, the size is the work area's.
            var mmi = (MINMAXINFO)Marshal.PtrToStructure(lParam, typeof(MINMAXINFO));
            // Suppose a 1920x1080 monitor sits at x = 1920 with a 40-pixel task bar at the bottom,
            // so the work area is (1920, 0, 3840, 1040). That gives a position of (0, 0) and a
            // size of 1920x1040.
            mmi.ptMaxPosition.X = info.rcWork.Left - info.rcMonitor.Left;
            mmi.ptMaxPosition.Y = info.rcWork.Top - info.rcMonitor.Top;
            mmi.ptMaxSize.X = info.rcWork.Right - info.rcWork.Left;
            mmi.ptMaxSize.Y = info.rcWork.Bottom - info.rcWork.Top;
            // PtrToStructure returned a copy, so the edits reach Windows only when they are
            // written back into lParam.
            Marshal.StructureToPtr(mmi, lParam, true);
            return IntPtr.Zero;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct MINMAXINFO
        {
            /// <summary>
            /// Sequential layout keeps the fields in the native MINMAXINFO order, which the
            /// marshalling depends on.
            /// </summary>
            public POINT ptReserved;
            public POINT ptMaxSize;
            public POINT ptMaxPosition;
            public POINT ptMinTrackSize;
            public POINT ptMaxTrackSize;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct MONITORINFO
        {
            public int cbSize;
            public RECT rcMonitor;
            public RECT rcWork;
            public int dwFlags;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr MonitorFromWindow(IntPtr hwnd, int flags);

        [DllImport("user32.dll")]
        private static extern bool GetMonitorInfo(IntPtr hMonitor, ref MONITORINFO lpmi);
    }
}
