/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace ZalriLia.Chart.WPF.Helpers
{
    public class PlotDeletingDataChange
    {
        public PlotDeletingDataChange()
        {
        }
    }
}
