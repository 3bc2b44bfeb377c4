/*
 * Event data for a server push of history cycles; HisCycle is fixed by the constructor.
 */
using System;

namespace Zalrilia.Quote.HistoryClient
{
    public class HistoryCycleResponseEventArgs : EventArgs
    {
        public HistoryCycleResponseParam HisCycle { get; private set; }
        public HistoryCycleResponseEventArgs(HistoryCycleResponseParam cycle) 
        { 
            HisCycle = cycle; 
        }

    }
}
