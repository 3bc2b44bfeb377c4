/*
 * Base point contract that carries only a settable DateTime Date.
 */
using System;


namespace ZalriLia.Chart.Data.Interfaces
{
    public interface IDateDataPoint
    {
        DateTime Date { get; set; }
    }
}
