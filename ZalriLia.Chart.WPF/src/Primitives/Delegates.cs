using System;
using System.Collections.Generic;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data.Interfaces;

namespace ZalriLia.Chart.WPF.Primitives
{
    /// <summary>
    /// Loads the bars of one goods for a period, bounded by the dates and the record count.
    /// </summary>
    public delegate List<ILineDataPoint> LoadHistoryCycleDataByCycleTypeEventHandler(int exchangeCode, string goodsCode, CycleType cycleType, TimeSpan timeSpan, DateTime startTime, DateTime endTime, int totalCount);

    public delegate void ScalePropertiesChangedEventHandler();

    public delegate void PlotStyleChangedEventHandler();
}
