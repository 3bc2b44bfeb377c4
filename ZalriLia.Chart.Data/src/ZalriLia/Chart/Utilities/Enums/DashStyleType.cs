/*
 * Line dash styles, with Solid as the default value 0.
 */
namespace ZalriLia.Chart.Utilities.Enums
{
    public enum DashStyleType
    {
        Solid,
        Dashed,
        Dotted,
        LongDashes
    }
}
