/*
 * Supplies a tooltip control, returned as a plain object.
 */
namespace ZalriLia.Chart.Data.Interfaces
{
    public interface IToolTipControlProvider
    {
        object GetControl();
    }
}
