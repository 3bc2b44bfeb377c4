/*
 * Extends an OHLC point with volume, turnover and hold volume. The JSON constructor passes
 * increase through but fixes IncreaseValue at 0, and the single-value constructor sets all four
 * prices to that value and leaves the three volumes at 0.
 */
using System;
using Newtonsoft.Json;
using ZalriLia.Chart.Data.Interfaces;

namespace ZalriLia.Chart.Data.Models
{
    public class BarDataPoint : OHLCDataPoint, IBarDataPoint
    {
        [JsonConstructor]
        public BarDataPoint(DateTime date, float open, float high, float low, float close, float volume, float turnOver, float holdVolume, float increase = 0.0f)
            :base(date, open, high, low, close, increase, 0.0f)
        {
            this.Volume = volume;
            this.Turnover = turnOver;
            this.HoldVolume = holdVolume;
        }

        public BarDataPoint(DateTime date, float value)
            :base(date, value, value, value, value)
        {
        }

        public float HoldVolume { get; set; }

        public float Turnover { get; set; }

        public float Volume { get; set; }
    }
}
