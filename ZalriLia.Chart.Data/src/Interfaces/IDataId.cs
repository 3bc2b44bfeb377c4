/*
 * Data source with FriendlyName and UniqueId and a parameterless DataChanged event.
 */
namespace ZalriLia.Chart.Data.Interfaces
{
    public delegate void DataChangedEventHandler();

    public interface IDataId
    {
        event DataChangedEventHandler DataChanged;
        string FriendlyName { get; }
        string UniqueId { get; }
    }

}
