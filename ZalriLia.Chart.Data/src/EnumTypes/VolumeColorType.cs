/*
 * Volume coloring modes, with OneColor as the default value 0.
 */
namespace ZalriLia.Chart.Data.EnumTypes
{
    public enum VolumeColorType
    {
        OneColor,
        CloseUpDown,
    }
}
