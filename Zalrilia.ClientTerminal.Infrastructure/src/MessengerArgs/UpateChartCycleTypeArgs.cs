/*
 * Holds a chart cycle type and a time span as two settable properties.
 */
using System;
using ZalriLia.Chart.Data.EnumTypes;

namespace Zalrilia.ClientTerminal.Infrastructure.MessengerArgs
{
    public class UpateChartCycleTypeArgs
    {
        public CycleType CycleType { get; set; }

        public TimeSpan TimSpan { get; set; }
    }
}
