using ZalriLia.Chart.Data.Interfaces;

namespace ZalriLia.Chart.WPF.Primitives.Interfaces
{
    /// <summary>
    /// A line data set that carries a unique id (see OutputDataWrapper).
    /// </summary>
    public interface ILineDataSetWithUid : ILineDataSet
    {
        string UID();
    }
}
