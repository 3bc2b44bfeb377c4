/*
 * Alert modes marked Flags: Audio is 0, Popup 1, and the member named WarningModeType, keyed for
 * sound and window together, is 2.
 */
using System;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    //系统的警告模式
    [Flags]
    public enum WarningModeType:int
    {
        [Helper.ItemDisc("Infrastructure_soundTips")]
        Audio = 0,
        [Helper.ItemDisc("Infrastructure_WindowTips")]
        Popup = 1,
        [Helper.ItemDisc("Infrastructure_SoundAndWindowTips")]
        WarningModeType = 2,
    }
}
