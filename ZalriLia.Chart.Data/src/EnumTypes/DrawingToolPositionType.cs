/*
 * Sides of a drawing tool, numbered from 0 by default.
 */
namespace ZalriLia.Chart.Data.EnumTypes
{
    public enum DrawingToolPositionType
    {
        Left,
        Right,
        Top,
        Bottom,
    }
}
