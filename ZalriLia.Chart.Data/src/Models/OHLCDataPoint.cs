/*
 * One price bar with open, high, low and close, plus a Value that consumers can read as the single
 * price. The full constructor sets Value equal to Close. The two-argument constructor sets only
 * Date and Value, leaving the prices and increase fields at 0.
 */
using System;
using ZalriLia.Chart.Data.Interfaces;

namespace ZalriLia.Chart.Data.Models
{
    public class OHLCDataPoint : IOHLCDataPoint
    {
        /// <param name="date">开始时间</param>
        /// <param name="open">开</param>
        /// <param name="high">高</param>
        /// <param name="low">低</param>
        /// <param name="close">关</param>
        /// <param name="increase">日内，累计段内增幅</param>
        /// <param name="increaseValue">日内，段内增点（单合约内）</param>
        public OHLCDataPoint(DateTime date, float open, float high, float low, float close, float increase = 0.0f, float increaseValue = 0.0f)
        {
            this.Date = date;
            this.Open = open;
            this.Low = low;
            this.High = high;
            this.Close = close;
            // Value mirrors Close at construction only; later changes to Close do not update it.
            this.Value = close;
            this.Increase = increase;
            this.IncreaseValue = increaseValue;
        }

        public OHLCDataPoint(DateTime date, float value)
        {
            this.Date = date;
            this.Value = value;
        }

        public float Close { get; set; }

        public DateTime Date { get; set; }

        public float High { get; set; }

        public float Increase { get; set; }

        public float IncreaseValue { get; set; }

        public float Low { get; set; }

        public float Open { get; set; }

        public float Value { get; set; }
    }
}
