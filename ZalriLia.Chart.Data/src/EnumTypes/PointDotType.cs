/*
 * Point marker styles, with NORMAL explicitly 0 as the default.
 */
namespace ZalriLia.Chart.Data.EnumTypes
{
    public enum PointDotType
    {
        NORMAL = 0,
        CROSSDOT,
        POINTDOT,
        CIRCLEDOT,
        Line,
        Combine,
    }
}
