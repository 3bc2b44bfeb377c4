/*
 * Describes a window to open through a type, a title, extra text and two keys built from them.
 * ContentId names the content, so two items showing the same thing get the same id. WindowKey adds
 * the creation time in ticks, so each instance differs. Subclasses change what goes into either
 * key.
 */
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Infrastructure.Enums;
using ZalriLia.Chart.Data.EnumTypes;
using System;

namespace Zalrilia.ClientTerminal.Infrastructure.Interfaces
{
    public abstract class WindowItem
    {
        protected WindowItem(WindowType windowType, string title, string additionalInfo)
        {
            WindowType = windowType;
            Title = title;
            AdditionalInfo = additionalInfo;

            // Captured once here, so WindowKey stays fixed for the item's life.
            _createDateTime = DateTime.Now;
        }

        public string AdditionalInfo { get; set; }

        public virtual string ContentId
        {
            get { return WindowType.ToString() + "_" + Title + "_" + AdditionalInfo; }
        }

        public string Title { get; set; }

        public virtual string WindowKey
        {
            get { return WindowType.ToString() + "_" + _createDateTime.Ticks; }
        }

        public WindowType WindowType { get; set; }

        protected DateTime _createDateTime;
    }

    public class WindowItemWithCommandType : WindowItem
    {
        public WindowItemWithCommandType(WindowType windowType, string title, MenuCommandType menuCommandType,
            string additionalInfo) : base(windowType, title, additionalInfo)
        {
            MenuCommandType = menuCommandType;
        }

        public MenuCommandType MenuCommandType { get; set; }

        public override string ContentId
        {
            get
            {
                // Gives "type_title_command", with ":" and the extra text appended only when that
                // text is not blank.
                return WindowType.ToString() + "_" + Title + "_" + MenuCommandType.ToString() +
                       (String.IsNullOrWhiteSpace(AdditionalInfo) ? string.Empty : ":" + AdditionalInfo);
            }
        }
    }

    public class ChartWindowItem : WindowItem
    {
        public ChartWindowItem(string title, QuoteGoods goods, CycleType cycleType)
            : base(WindowType.QuoteChartView, title, goods.Id + ":" + cycleType.ToString())
        {
            Goods = goods;
            CycleType = cycleType;
        }

        public QuoteGoods Goods { get; set; }

        public CycleType CycleType { get; set; }
    }

    public class AccountWindowItem : WindowItem
    {
        public AccountWindowItem(string title)
            : base(WindowType.AccountManagerView, title, string.Empty)
        {
        }

        public override string WindowKey
        {
            // Without the tick suffix, every account item shares one key.
            get { return WindowType.ToString(); }
        }
    }

    public class NewsWindowItem : WindowItem
    {
        public NewsWindowItem(string title, string categoryCode, string newsId)
            : base(WindowType.NewsView, title, String.Empty)
        {
            CategoryCode = categoryCode;
            NewsId = newsId;
        }

        public string CategoryCode { get; set; }

        public string NewsId { get; set; }

        public override string ContentId
        {
            // NewsId is left out, so news items with the same title and category share a
            // ContentId.
            get { return WindowType.ToString() + "_" + Title + "_" + CategoryCode; }
        }
    }
}
