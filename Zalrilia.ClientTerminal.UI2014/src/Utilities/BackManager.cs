/*
 * Keeps one process-wide history of opened analysis windows. AddToBackList appends to it and
 * BackOff consumes it, and both lock the same list. BackOff drops the newest entry and reopens the
 * one before it. A chart item is reopened as a chart window. Sub-pen and sub-price detail items
 * are reopened through PriceCardHelper after their goods are looked up in the cache.
 */
using System.Collections.Generic;
using System.Linq;
using Zalrilia.ClientTerminal.Analysis.Utilities;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.Interfaces;
using Zalrilia.ClientTerminal.Infrastructure.MessengerArgs;

namespace Zalrilia.ClientTerminal.UI2014.Utilities
{
    /// <summary>
    /// 后退：记录打开过的分析窗口（图表、分笔、大户），后退时关掉当前的并重新打开前一个
    /// </summary>
    public class BackManager
    {
        private static readonly List<WindowItem> _backList = new List<WindowItem>();

        /// <summary>
        /// Reopening a window announces it again; an item equal to the last one is not added twice.
        /// </summary>
        public static void AddToBackList(WindowItem item)
        {
            lock (_backList)
            {
                if (item == null || (_backList.Any() && _backList.Last().WindowKey == item.WindowKey))
                    return;
                _backList.Add(item);
            }
        }

        public static void BackOff()
        {
            WindowItem item;
            lock (_backList)
            {
                // With fewer than two entries there is nothing earlier to return to, so the
                // current window stays open.
                if (_backList.Count < 2)
                    return;
                // For history [A, B, C], C is removed and B becomes the target; B remains the last
                // entry, so announcing it again adds nothing.
                _backList.RemoveAt(_backList.Count - 1);
                item = _backList.Last();
            }
            // The window is reopened outside the lock, so the list is not held while UI work runs.
            var chartItem = item as ChartWindowItem;
            if (chartItem != null)
            {
                WindowHelper.OpenQuoteChartWindow(new OpenQuoteChartWindowArg(chartItem.Goods, chartItem.CycleType, true));
                return;
            }
            var commandItem = item as WindowItemWithCommandType;
            // AdditionalInfo is matched against goods Id; an item of another type or an unknown Id
            // ends the call without opening anything.
            var goods = commandItem == null ? null : CacheManager.CacheGoodsBaseInfos.FirstOrDefault(z => z.Id == commandItem.AdditionalInfo);
            if (goods == null)
                return;
            if (commandItem.MenuCommandType == MenuCommandType.SubPenDetail)
                PriceCardHelper.OpenSubPenDetail(goods, false);
            else if (commandItem.MenuCommandType == MenuCommandType.SubPriceDetail)
                PriceCardHelper.OpenSubPriceDetail(goods, false);
        }
    }
}
