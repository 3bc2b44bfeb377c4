namespace Zalrilia.WPF.Controls.Windows
{
    /// <summary>
    /// 窗体边框位置。The values are the Win32 sizing edges (WMSZ_*) that WindowResizer passes on.
    /// </summary>
    public enum BorderPosition
    {
        Left = 1,
        Right = 2,
        Top = 3,
        TopLeft = 4,
        TopRight = 5,
        Bottom = 6,
        BottomLeft = 7,
        BottomRight = 8
    }
}
