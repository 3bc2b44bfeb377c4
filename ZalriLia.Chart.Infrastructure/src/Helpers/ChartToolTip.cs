/*
 * Declares an empty public class with no members or behaviour.
 */
namespace ZalriLia.Chart.Infrastructure.Helpers
{
    public class ChartToolTip
    {
    }
}
