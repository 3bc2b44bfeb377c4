/*
 * Lays out the disk for current-price goods, bound to the QuoteGoods passed in. Row 0 is the title
 * and row 1 a separator. Rows 2 through 5 pair change with change percent, high with low, open
 * with previous close, and current with total volume.
 */
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.Analysis.Views.PriceCard
{
    /// <summary>
    /// 现价类商品的盘口
    /// </summary>
    public class PriceCardDiskCurrentPrice : PriceCardDiskAutoMake
    {
        public PriceCardDiskCurrentPrice(QuoteGoods goods)
        {
            // The quoted product itself is the binding source for this disk.
            DataContext = goods;
            // Rows 0 to 5 are filled here, so the ask/bid subclass, whose constructor runs after
            // this one, appends at row 6.
            AddTitleRow(0);
            AddBorder(1);
            AddRow(Zalrilia_Resource.Models_UpDown, "IncreaseValueDisplay", Zalrilia_Resource.Models_UpRange, "IncreasePercentDisplay", 2);
            AddRow(Zalrilia_Resource.Models_Highest, "HighDisplay", Zalrilia_Resource.Models_Lowest, "LowDisplay", 3);
            AddRow(Zalrilia_Resource.Models_TodayOpening, "OpenDisplay", Zalrilia_Resource.Models_YesterdayClosing, "LastCloseDisplay", 4);
            AddRow(Zalrilia_Resource.Content_CurrentVolumeDisplay, "CurrentVolumeDisplay", Zalrilia_Resource.Content_TotalVolumeDisplay, "TotalVolumeDisplay", 5);
        }
    }
}
