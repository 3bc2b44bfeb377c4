/*
 * Contract with a single OnDelete callback that takes no arguments.
 */
namespace ZalriLia.Chart.Data.Interfaces
{
    public interface IDeletable
    {
        void OnDelete();
    }
}
