/*
 * Builds the price card control for one quote goods and opens its detail windows. GetPriceCard
 * chooses a disk panel by quote category, binds a new PriceCardViewModel as the data context, and
 * adds tick-distribution and sub-price tabs. Double-clicking a tab calls OpenSubPenDetail or
 * OpenSubPriceDetail. Each open method builds a WindowItemWithCommandType, can post it to the
 * back-list messenger channel on a background task, and then shows the window. The static brush
 * properties supply fixed colours, and the private helpers lay out a title row and base rows on a
 * disk.
 */
namespace Zalrilia.ClientTerminal.Analysis.Utilities
{
    using GalaSoft.MvvmLight.Messaging;
    using Zalrilia.ClientTerminal.Analysis.ViewModels;
    using Zalrilia.ClientTerminal.Analysis.Views.PriceCard;
    using Zalrilia.ClientTerminal.Data.Enums;
    using Zalrilia.ClientTerminal.Data.Model;
    using Zalrilia.ClientTerminal.Data.Quote;
    using Zalrilia.ClientTerminal.Infrastructure.Enums;
    using Zalrilia.ClientTerminal.Infrastructure.Interfaces;
    using Zalrilia.ClientTerminal.Resources;
    using Zalrilia.PC.Common.Extensions;
    using Zalrilia.WPF.Controls;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Media;

    /// <summary>
    /// Desc:    PriceCard帮助类
    /// </summary>
    public class PriceCardHelper
    {
        /// <summary>
        /// Static readonly and public, so one instance serves the whole process and any class that
        /// locks on it serialises with every other holder of this same object.
        /// </summary>
        public static readonly object LockObject = new object();

        /// <summary>
        /// 创建右下角的走势图区域控件
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        public static PriceCard GetPriceCard(QuoteGoods goods)
        {
            var priceCard = new PriceCard();
            // The disk is chosen by category. AskBid, the three make-match variants and the two
            // current-price variants each get their own panel, and any other category gets the
            // current-price panel too.
            switch (goods.Category)
            {
                case QuoteCategoryType.AskBid:
                    priceCard.AddDisk(new PriceCardDiskAskBid(goods));
                    break;
                case QuoteCategoryType.MakeMatch:
                case QuoteCategoryType.HSMakeMatch:
                case QuoteCategoryType.WPMakeMatch:
                    priceCard.AddDisk(new PriceCardDiskMakeMatch(goods));
                    break;
                case QuoteCategoryType.CurrentPrice:
                case QuoteCategoryType.HSCurrentPrice:
                    priceCard.AddDisk(new PriceCardDiskCurrentPrice(goods));
                    break;
                default:
                    priceCard.AddDisk(new PriceCardDiskCurrentPrice(goods));
                    break;
            }

            // Each card gets its own view model for the goods, so two cards for the same goods
            // keep separate state.
            PriceCardViewModel viewModel = new PriceCardViewModel(goods);
            priceCard.DataContext = viewModel;

            // The sub-tab view models are created new on every call, not shared between cards.
            SubPriceViewModel subPriceVm = new SubPriceViewModel();
            SubPenViewModel subPenVm = new SubPenViewModel();
            // The tab handlers pass true, so a detail window opened by double-click is also posted
            // to the back list.
            priceCard.AddItem(new SubPen(subPenVm, goods)
                                  {
                                      Goods = goods,
                                      MouseDoubleClick = g => OpenSubPenDetail(g, true)
                                  }
                              , Zalrilia_Resource.Models_DistributionShares);

            priceCard.AddItem(new SubPrice(subPriceVm, goods)
                                  {
                                      Goods = goods,
                                      MouseDoubleClick = g => OpenSubPriceDetail(g, true)
                                  },
                              Zalrilia_Resource.Model_SubPrice);

            return priceCard;
        }

        /// <summary>
        /// Builds the same layout as the one-argument overload: the disk chosen by category, a
        /// PriceCardViewModel as data context, and the tick and sub-price tabs.
        /// </summary>
        public static PriceCard GetPriceCard(QuoteGoods goods, List<TradeDateRules> tradeDateRules)
        {
            var priceCard = new PriceCard();
            switch (goods.Category)
            {
                case QuoteCategoryType.AskBid:
                    priceCard.AddDisk(new PriceCardDiskAskBid(goods));
                    break;
                case QuoteCategoryType.MakeMatch:
                case QuoteCategoryType.HSMakeMatch:
                case QuoteCategoryType.WPMakeMatch:
                    priceCard.AddDisk(new PriceCardDiskMakeMatch(goods));
                    break;
                case QuoteCategoryType.CurrentPrice:
                case QuoteCategoryType.HSCurrentPrice:
                    priceCard.AddDisk(new PriceCardDiskCurrentPrice(goods));
                    break;
                default:
                    priceCard.AddDisk(new PriceCardDiskCurrentPrice(goods));
                    break;
            }

            PriceCardViewModel viewModel = new PriceCardViewModel(goods);
            priceCard.DataContext = viewModel;

            SubPriceViewModel subPriceVm = new SubPriceViewModel();
            SubPenViewModel subPenVm = new SubPenViewModel();
            priceCard.AddItem(new SubPen(subPenVm, goods)
            {
                Goods = goods,
                MouseDoubleClick = g => OpenSubPenDetail(g, true)
            }
                              , Zalrilia_Resource.Models_DistributionShares);

            priceCard.AddItem(new SubPrice(subPriceVm, goods)
            {
                Goods = goods,
                MouseDoubleClick = g => OpenSubPriceDetail(g, true)
            },
                              Zalrilia_Resource.Model_SubPrice);

            return priceCard;
        }

        /// <summary>
        /// 往一个右下角的PriceCard控件上填充一个头盘的行情
        /// </summary>
        /// <param name="disk"></param>
        /// <param name="goods"></param>
        private static void FillPriceCardDisk(PriceCardDiskAutoMake disk, QuoteGoods goods)
        {
            // Row 0 holds the title, and the base block starts at row 1.
            disk.AddTitleRow(0);
            AddBaseDisk(disk, goods, 1);
        }
        /// <summary>
        /// 往一个右下角的PriceCard控件上填充一个基础的行情信息,这个方法为FillPriceCardDisk方法的一部分
        /// </summary>
        /// <param name="disk"></param>
        /// <param name="goods"></param>
        /// <param name="row"></param>
        private static void AddBaseDisk(PriceCardDiskAutoMake disk, QuoteGoods goods, int row)
        {
            // For a given row the block uses four rows. With row 1, for example, the border goes
            // on row 1 and rows 2, 3 and 4 carry change and percent, high and low, then today's
            // open and yesterday's close.
            disk.AddBorder(row);
            disk.AddRow(Zalrilia_Resource.Models_UpDown, "IncreaseValue", Zalrilia_Resource.Models_UpRange, "IncreasePercentDisplay", row + 1);
            disk.AddRow(Zalrilia_Resource.Models_Highest, "HighDisplay", Zalrilia_Resource.Models_Lowest, "LowDisplay", row + 2);
            disk.AddRow(Zalrilia_Resource.Models_TodayOpening, "OpenDisplay", Zalrilia_Resource.Models_YesterdayClosing, "LastCloseDisplay", row + 3);
        }

        #region Properties

        /// <summary>
        ///  PriceCard背景颜色
        /// </summary>
        public static Brush BackgroundBrush
        {
            get
            {
                // BorderBrush shares red with UpBrush. Rises show in red and falls in lime.
                return Brushes.Black;
            }
        }

        /// <summary>
        ///  PriceCard边界颜色
        /// </summary>
        public static Brush BorderBrush
        {
            get
            {
                return Brushes.Red;
            }
        }

        /// <summary>
        ///  上涨颜色
        /// </summary>
        public static Brush UpBrush
        {
            get
            {
                return Brushes.Red;
            }
        }

        /// <summary>
        /// 下跌颜色
        /// </summary>
        public static Brush DownBrush
        {
            get
            {
                return Brushes.Lime;
            }
        }

        /// <summary>
        /// 持平颜色
        /// </summary>
        public static Brush ContinueBrush
        {
            get
            {
                return Brushes.White;
            }
        }


        /// <summary>
        /// 引爆点颜色
        /// </summary>
        public static Brush HotBrush
        {
            get
            {
                // Unlike the other properties, this getter allocates a new SolidColorBrush on
                // every read, so each caller gets a separate brush and not one shared frozen
                // Brushes instance.
                return new SolidColorBrush(Color.FromArgb(255, 2, 226, 244));
            }
        }

        /// <summary>
        /// 标记的合约名称的颜色
        /// </summary>
        public static Brush GoodsContractBrush
        {
            get
            {
                return Brushes.Gold;
            }
        }

        #endregion

        /// <summary>
        /// 打开分笔统计详细的窗体
        /// </summary>
        /// <param name="goods"></param>
        public static void OpenSubPenDetail(QuoteGoods goods, bool isAddToBackList = true)
        {
            // The title joins the resource prefix, the goods name and a closing bracket. A null
            // goods throws here before any window is created.
            var model = new WindowItemWithCommandType(WindowType.TikDetails, Zalrilia_Resource.Models_DistributionSharesDetial
                + goods.Name + "]", MenuCommandType.SubPenDetail, goods.Id);

            // The back-list message is queued through Task.Factory.TryStartNew, and the window is
            // shown without waiting for it, so the message may be handled before or after the
            // window appears.
            if (isAddToBackList)
            {
                Task.Factory.TryStartNew(() =>
                {
                    Messenger.Default.Send<WindowItem>(model, MessengerTokens.AddToBackList);
                });
            }

            SubPenDetail subpenDetail = new SubPenDetail(model, goods);
            subpenDetail.ShowWindow();
        }

        /// <summary>
        /// 打开大户统计详细的窗体
        /// </summary>
        /// <param name="goods"></param>
        public static void OpenSubPriceDetail(QuoteGoods goods, bool isAddToBackList = true)
        {
            // This window uses the same title resource as the tick-detail window but a different
            // window type and menu command, and goods.Id is passed the same way.
            var model = new WindowItemWithCommandType(WindowType.SubPriceDetial, Zalrilia_Resource.Models_DistributionSharesDetial
                + goods.Name + "]", MenuCommandType.SubPriceDetail, goods.Id);

            if (isAddToBackList)
            {
                Task.Factory.TryStartNew(() =>
                {
                    Messenger.Default.Send<WindowItem>(model, MessengerTokens.AddToBackList);
                });
            }

            // The window is created and shown on the calling thread, which must therefore be able
            // to create WPF windows.
            SubPriceDetail subpenDetail = new SubPriceDetail(model, goods);
            subpenDetail.ShowWindow();
        }
    }
}
