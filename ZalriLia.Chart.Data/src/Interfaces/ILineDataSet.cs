/*
 * Settable list of line points whose DataChanged event hands listeners an untyped change object.
 */
using System.Collections.Generic;


namespace ZalriLia.Chart.Data.Interfaces
{
    public delegate void LineDataSetDataChangedEventHandler(object change);

    public interface ILineDataSet
    {
        event LineDataSetDataChangedEventHandler DataChanged;
        List<ILineDataPoint> DataPoints { get; set; }
    }

}
