/*
 * Converts between the quote service's enums and records and the chart library's types.
 * ToCycleType and ToCycle map bar periods in each direction, ToContextMenuCommandType picks the
 * menu command for a chart period, and ToGoodsType maps a quote category to a chart goods type.
 * ToDataPointList sends each HistoryCycle through ToBarDataPoint, which rounds prices to the
 * requested number of decimals. GetOpenCloseTimes asks the quote component proxy for the latest
 * settlement plans and returns up to three trading sessions for one exchange.
 */
using ZalriLia.Chart.Data.Models;
namespace Zalrilia.ClientTerminal.Analysis.Utilities
{
    using ZalriLia.Chart.Data.EnumTypes;
    using ZalriLia.Chart.Data.Interfaces;
    using Zalrilia.ClientTerminal.BLL.Utilities;
    using Zalrilia.ClientTerminal.Communication;
    using Zalrilia.ClientTerminal.Data.Enums;
    using Zalrilia.ClientTerminal.Infrastructure.Utilities;
    using Zalrilia.Quote;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Desc:    历史数据的扩展方法
    /// </summary>
    public static class HistoryCycleExtensions
    {
        /// <summary>
        /// 将Zalrilia.Quote.Cycle转为ZalriLia.Chart.Data.EnumTypes.CycleType的类型
        /// </summary>
        /// <param name="cycle"></param>
        /// <returns></returns>
        public static CycleType ToCycleType(this Cycle cycle)
        {
            // The two period mappings do not round-trip: chart Minute60 and Minute120 come from
            // Cycle.Minute60 and Cycle.Minute120 here, but ToCycle turns them into Cycle.Min. Any
            // quote cycle not listed, such as Cycle.Second or Cycle.Min, falls back to the
            // one-minute chart type.
            switch (cycle)
            {
                case Cycle.Minute1:
                    return CycleType.Minute;
                case Cycle.Minute5:
                    return CycleType.Minute5;
                case Cycle.Minute30:
                    return CycleType.Minute30;
                case Cycle.Minute60:
                    return CycleType.Minute60;
                case Cycle.Minute120:
                    return CycleType.Minute120;
                case Cycle.Minute240:
                    return CycleType.Minute240;
                case Cycle.Day:
                    return CycleType.Day;
                case Cycle.Week:
                    return CycleType.Week;
                case Cycle.Month:
                    return CycleType.Month;
                case Cycle.Year:
                    return CycleType.Year;
                default:
                    return CycleType.Minute;
            }
        }

        /// <summary>
        /// 将ZalriLia.Chart.Data.EnumTypes.CycleType转为Zalrilia.Quote.Cycle的类型
        /// </summary>
        /// <param name="cycleType"></param>
        /// <returns></returns>
        public static Cycle ToCycle(this CycleType cycleType)
        {
            // Spans the local bar cache does not store (it keeps 1, 5, 30 and 240 minutes and days) go
            // through Cycle.Min with the chart's time frame;
            // the time-sharing chart is built from one-minute bars.
            switch (cycleType)
            {
                // TimeSharing shares the one-minute branch, so both chart types request the same
                // quote cycle.
                case CycleType.Minute:
                case CycleType.TimeSharing:
                    return Cycle.Minute1;
                // Every chart span in this group, including Custom, collapses to the single value
                // Cycle.Min, so the caller must pass the actual span some other way.
                case CycleType.Minute3:
                case CycleType.Minute10:
                case CycleType.Minute15:
                case CycleType.Minute90:
                case CycleType.Minute180:
                case CycleType.Minute60:
                case CycleType.Minute120:
                case CycleType.Custom:
                    return Cycle.Min;
                case CycleType.Minute5:
                    return Cycle.Minute5;
                case CycleType.Minute30:
                    return Cycle.Minute30;
                case CycleType.Minute240:
                    return Cycle.Minute240;
                case CycleType.Day:
                    return Cycle.Day;
                case CycleType.Week:
                    return Cycle.Week;
                case CycleType.Month:
                    return Cycle.Month;
                case CycleType.Year:
                    return Cycle.Year;
                // The default branch also yields Cycle.Second, so chart types not listed here,
                // such as Minute20 or Minute45, are requested as seconds, not minutes.
                case CycleType.Second:
                    return Cycle.Second;
                default:
                    return Cycle.Second;
            }
        }

        /// <summary>
        /// Maps a chart period to the context-menu command for it. Minute60 maps to CycleHour, and
        /// Minute20, Minute45 and Minute120 map to ChangeCycle commands. Periods with no case here,
        /// for example Month, Minute240 or TimeSharing, fall back to the one-minute command.
        /// </summary>
        public static ContextMenuCommandType ToContextMenuCommandType(this CycleType cycleType)
        {
            switch (cycleType)
            {
                case CycleType.Minute:
                    return ContextMenuCommandType.CycleMinute1;
                case CycleType.Minute5:
                    return ContextMenuCommandType.CycleMinute5;
                case CycleType.Minute15:
                    return ContextMenuCommandType.CycleMinute15;
                case CycleType.Minute20:
                    return ContextMenuCommandType.ChangeCycle20Minute;
                case CycleType.Minute30:
                    return ContextMenuCommandType.CycleMinute30;
                case CycleType.Minute45:
                    return ContextMenuCommandType.ChangeCycle45Minute;
                case CycleType.Minute60:
                    return ContextMenuCommandType.CycleHour;
                case CycleType.Minute120:
                    return ContextMenuCommandType.ChangeCycle120Minute;
                case CycleType.Day:
                    return ContextMenuCommandType.CycleDay;
                case CycleType.Week:
                    return ContextMenuCommandType.CycleWeek;
                case CycleType.Year:
                    return ContextMenuCommandType.CycleYear;
                default:
                    return ContextMenuCommandType.CycleMinute1;
            }
        }

        /// <summary>
        /// 将行情分类转为ZalriLia.Chart.Data.EnumTypes.GoodsType的类型
        /// </summary>
        /// <param name="categoryType"></param>
        /// <returns></returns>
        public static GoodsType ToGoodsType(this QuoteCategoryType categoryType)
        {
            // Only three categories have their own goods type; every other category becomes
            // GoodsType.Time.
            switch (categoryType)
            {
                case QuoteCategoryType.CurrentPrice:
                    return GoodsType.Price;
                case QuoteCategoryType.MakeMatch:
                    return GoodsType.MakeMatch;
                case QuoteCategoryType.AskBid:
                    return GoodsType.AskBid;
                default:
                    return GoodsType.Time;
            }
        }

        /// <summary>
        /// HistoryCycle 对象转为ZalriLia.Chart.Data.Interfaces.IBarDataPoint
        /// </summary>
        /// <param name="history"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static IBarDataPoint ToBarDataPoint(this HistoryCycle history, int format)
        {
            // format is the decimal count passed to Math.Round, so it must be within the range
            // Math.Round accepts or the call throws. AwayFromZero rounds midpoints outward: with
            // format 0, an open of 2.5 becomes 3 instead of the banker's 2. The four prices are
            // rounded before the cast to float. Volume and hold volume pass through unchanged,
            // turnover is only cast to float, and the last argument is always 0.
            return new BarDataPoint(history.StartTime,
                (float)Math.Round(history.Opened, format, MidpointRounding.AwayFromZero),
                (float)Math.Round(history.Highest, format, MidpointRounding.AwayFromZero),
                (float)Math.Round(history.Lowest, format, MidpointRounding.AwayFromZero),
                (float)Math.Round(history.Closed, format, MidpointRounding.AwayFromZero),
                history.TotalVolume, (float)history.TotalTurnover, history.HoldVolume, 0);
        }

        /// <summary>
        /// HistoryCycle[] 对象转为 ILineDataPoint 列表
        /// </summary>
        /// <param name="list"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static List<ILineDataPoint> ToDataPointList(this HistoryCycle[] list, int format)
        {
            // The result is never null: a null or empty array gives an empty list. A null element
            // inside the array throws when ToBarDataPoint reads it.
            List<ILineDataPoint> resultList = new List<ILineDataPoint>();
            if (list != null && list.Any())
            {
                foreach (var history in list)
                {
                    var barDataPoint = history.ToBarDataPoint(format);
                    if (barDataPoint != null)
                    {
                        resultList.Add(barDataPoint);
                    }
                }
            }
            return resultList;
        }

        /// <summary>
        /// 根据交易所代码获取其开盘收盘的时间
        /// </summary>
        /// <param name="exchangeCode"></param>
        /// <returns></returns>
        public static List<OpenCloseTime> GetOpenCloseTimes(this string exchangeCode)
        {
            // The return contract is mixed. There is an empty list when no proxy is available, and
            // null when there are no settlement plans or none matches, so callers must handle
            // both.
            var openCloseTimes = new List<OpenCloseTime>();
            // The as-cast also yields null when the proxy is some other implementation, which
            // takes the empty-list return.
            var proxy = LinkerHelper.GetQuoteComponentProxy() as QuoteComponentProxy;
            if (proxy == null)
                return openCloseTimes;
            var lastSettlementPlans = proxy.GetLastSettlementPlans();
            if (lastSettlementPlans == null)
                return null;
            int i;
            // If GoodsSort does not parse as an integer, TryParse leaves i at 0, so only plans
            // with Sort 0 can match.
            int.TryParse(ApplicationParameter.GoodsSort, out i);
            // A plan must match both the exchange code and the parsed sort. When several match,
            // the first in the returned order wins.
            var lastSettlementPlan = lastSettlementPlans.FirstOrDefault(z => z.ExchangeCode == exchangeCode && z.Sort == i);
            if (lastSettlementPlan == null)
            {
                return null;
            }
            // DateTime.MinValue as a close time marks an unused session slot. Only the close time
            // is tested, and the paired open time is copied as is. The slots are checked in order
            // 1, 2, 3, so a plan with only slots 1 and 3 set yields two entries in that order.
            if (lastSettlementPlan.CloseTime != DateTime.MinValue)
            {
                openCloseTimes.Add(new OpenCloseTime() { OpenTime = lastSettlementPlan.OpenTime, CloseTime = lastSettlementPlan.CloseTime });
            }
            if (lastSettlementPlan.CloseTime2 != DateTime.MinValue)
            {
                openCloseTimes.Add(new OpenCloseTime() { OpenTime = lastSettlementPlan.OpenTime2, CloseTime = lastSettlementPlan.CloseTime2 });
            }
            if (lastSettlementPlan.CloseTime3 != DateTime.MinValue)
            {
                openCloseTimes.Add(new OpenCloseTime() { OpenTime = lastSettlementPlan.OpenTime3, CloseTime = lastSettlementPlan.CloseTime3 });
            }
            return openCloseTimes;
        }
    }
}
