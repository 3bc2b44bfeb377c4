/*
 * Rolls finer HistoryCycle bars up into week, month, quarter or year bars, chosen by the Cycle
 * passed to the constructor. GetHistoryCycle sorts the input by StartTime and passes each bar to
 * CalcCycle. CalcCycle maps the bar to its period start through GetCurCycleStartTime, then either
 * starts a new bar for that period or merges into the existing one through GetHisCycle. The
 * SortedList keyed by period start is the only shared state, and it lives for one GetHistoryCycle
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zalrilia.Quote.HistoryClient
{
  public  class CalcGTDayQuote
    {
      Cycle cycle;
        public CalcGTDayQuote(Cycle cyc)
        {
            cycle = cyc;
        }
        public HistoryCycle[] GetHistoryCycle(List<HistoryCycle> hisList)
        {
            if (hisList == null || hisList.Any() == false)
            {
                return null;
            }

           
            SortedList<DateTime, HistoryCycle> curCycleList = new SortedList<DateTime, HistoryCycle>();

            // Ascending order matters: the first bar of a period supplies Opened, and each later
            // bar overwrites Closed and HoldVolume, so the last one wins.
            hisList = hisList.OrderBy(item => item.StartTime).ToList();
            foreach (HistoryCycle item in hisList.ToArray())
            {
                // The bool result is ignored, so bars that fail validation are simply dropped.
                CalcCycle(curCycleList, item);
            }
            if (curCycleList != null && curCycleList.Any() == true)
            {
                // The result lists the newest period first, or is null when no bar was valid.
                return curCycleList.OrderByDescending(item => item.Key).Select(item2 => item2.Value).ToArray();
            }
            return null;
        }
      
       internal bool CalcCycle(SortedList<DateTime, HistoryCycle> curCycleList,HistoryCycle cycleData)
        {
            // A bar is rejected if it is null, has no start time, or has any price of zero or
            // less. It is also rejected if Lowest and Highest do not bound Opened and Closed.
            if (cycleData == null || cycleData.StartTime == DateTime.MinValue || cycleData.Opened <= 0 || cycleData.Highest <= 0 || cycleData.Lowest <= 0 || cycleData.Closed <= 0 ||
                cycleData.Lowest > cycleData.Opened || cycleData.Lowest > cycleData.Highest || cycleData.Lowest > cycleData.Closed || cycleData.Highest < cycleData.Opened || cycleData.Highest < cycleData.Closed)
            {
                return false;
            }
            // For any Cycle other than week, month, quarter or year this is MinValue, and the bar
            // is skipped while still reporting true.
            DateTime curCycleStartTime = GetCurCycleStartTime(cycleData.StartTime);
            if (curCycleStartTime != DateTime.MinValue)
            {
                if (curCycleList.ContainsKey(curCycleStartTime) == true)
                {
                    GetHisCycle(curCycleList[curCycleStartTime], cycleData);
                }
                else
                {
                    curCycleList.Add(curCycleStartTime, new HistoryCycle()
                    {
                      StartTime=curCycleStartTime,
                       Opened= cycleData.Opened, Highest= cycleData.Highest, Lowest= cycleData.Lowest , Closed= cycleData.Closed,
                       TotalVolume= cycleData.TotalVolume, TotalTurnover= cycleData.TotalTurnover, HoldVolume= cycleData.HoldVolume
                    });
                }
            }
            return true;
        }
       internal bool GetHisCycle(HistoryCycle curCycle, HistoryCycle srcCycle)
        {
            if (srcCycle == null || srcCycle.StartTime == DateTime.MinValue || srcCycle.Opened <= 0 || srcCycle.Highest <= 0 || srcCycle.Lowest <= 0 || srcCycle.Closed <= 0 ||
                srcCycle.Lowest > srcCycle.Opened || srcCycle.Lowest > srcCycle.Highest || srcCycle.Lowest > srcCycle.Closed || srcCycle.Highest < srcCycle.Opened || srcCycle.Highest < srcCycle.Closed)
            {
                return false;
            }
            // Aggregates created in CalcCycle already hold a positive Opened, so this only applies
            // to a bar passed in without one.
            if (curCycle.Opened <= 0)
            {
                curCycle.Opened = srcCycle.Opened;
            }
            if (curCycle.Lowest > srcCycle.Lowest)
            {
                curCycle.Lowest = srcCycle.Lowest;
            }
            if (curCycle.Highest < srcCycle.Highest)
            {
                curCycle.Highest = srcCycle.Highest;
            }
            curCycle.Closed = srcCycle.Closed;

            // Volume and turnover add up across the period, while HoldVolume is a level and takes
            // the latest value.
            curCycle.TotalVolume += srcCycle.TotalVolume;
            curCycle.TotalTurnover += srcCycle.TotalTurnover;
            curCycle.HoldVolume = srcCycle.HoldVolume;
            return true;
        }
       internal DateTime GetCurCycleStartTime(DateTime startTime)
       {
           if (startTime == DateTime.MinValue)
           {
               return DateTime.MinValue;
           }
           switch (cycle)
            {
                case Cycle.Week:
                    // DayOfWeek counts from Sunday as 0, so a Wednesday (3) moves back 2 days to
                    // Monday.
                    return startTime.AddDays(-(int)startTime.DayOfWeek + 1);
                case Cycle.Month:
                    return startTime.AddDays(-startTime.Day + 1);
                case Cycle.Quarter:
                    // Month 8 gives (7/3)*3+1 = 7, so the quarter starts on the first of July.
                    return DateTime.Parse(string.Format("{0}-{1}-{2}", startTime.Year, ((startTime.Month - 1) / 3) * 3 + 1, 1));
                case Cycle.Year:
                    return DateTime.Parse(string.Format("{0}-01-01", startTime.Year));
                default:
                    return DateTime.MinValue;
            }

       
       }
       

    }
}
