/*
 * Reports how many whole seconds have passed since the last keyboard or mouse input, using the
 * Win32 GetLastInputInfo call.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalrilia.ClientTerminal.BLL
{
    public class GetLastInputInfoHelp
    {
        /// <summary>
        /// 获取键盘鼠标最后一次输入操作间隔时间
        /// </summary>
        /// <param name="plii"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        internal static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        /// <summary>
        /// 用户电脑最后操作离现在的时间
        /// </summary>
        /// <returns></returns>
        public static int GetLastInputTime()
        {
            LASTINPUTINFO vLastInputInfo = new LASTINPUTINFO();
            // cbSize must hold the struct size before the call, or the call fails.
            vLastInputInfo.cbSize = Marshal.SizeOf(vLastInputInfo);
            vLastInputInfo.dwTime = 0;
            int idelTime = 0;
            if (GetLastInputInfo(ref vLastInputInfo))
            {
                // Both values are millisecond tick counts. For example, 50000 minus 47500 gives
                // 2500 ms, which returns 2 seconds.
                idelTime = Environment.TickCount - (int)vLastInputInfo.dwTime;
            }
            // A failed call, or a non-positive difference, gives 0.
            if (idelTime <= 0) return 0;
            return idelTime / 1000;
        }
    }
}
