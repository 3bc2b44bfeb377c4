/*
 * Holds the chart state for one product: goods info, chart period, time range, drawing-toolbar
 * settings and the latest trade point. The constructor builds GoodsInfo only when the exchange
 * code parses as an integer, fills the fixed list of periods and sets the starting period. It then
 * registers two messenger handlers: real-time quotes replace TikBarDataPoint for the matching
 * goods code, and menu commands switch CycleType. Every property setter goes through Set, so bound
 * views are notified of changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data.Models;
using Zalrilia.ClientTerminal.Analysis.Utilities;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;

using System.Windows.Markup;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Quote;


namespace Zalrilia.ClientTerminal.Analysis.ViewModels
{
    public class QuoteChartViewModel : ViewModelBase
    {
        #region Field

        /// <summary>
        /// Starts out Collapsed and set to the left position, both assigned directly in the
        /// constructor.
        /// </summary>
        private Visibility _showDrawingTool;
        private DrawingToolPositionType _drawingToolPosition;

        private CycleType _cycleType;

        private TimeSpan _chartTimeSpan;

        private GoodsInfo _goodsInfo;

        private BarDataPoint _TikBarDataPoint;

        private List<CycleType> _cycleItems;
        #endregion

        public QuoteChartViewModel(QuoteGoods goods, CycleType cycleType)
        {
            int converResult;
            // Null goods or a non-numeric exchange code leaves GoodsInfo null, and the quote
            // handler then ignores every quote.
            if (goods != null && int.TryParse(goods.ExchangeCode, out converResult))
            {
                List<OpenCloseTime> openCloseTimes = goods.ExchangeCode.GetOpenCloseTimes();
                // Passes GoodsParameters.HqExchFigures when parameters exist, otherwise 2, as the
                // last GoodsInfo argument.
                if (goods.GoodsParameters != null)
                {
                    GoodsInfo = new GoodsInfo(converResult, goods.GoodsCode, goods.Category.ToGoodsType(), (float)goods.LastClose, openCloseTimes, goods.GoodsParameters.HqExchFigures) { DisplayName = goods.Name };
                }
                else
                {
                    GoodsInfo = new GoodsInfo(converResult, goods.GoodsCode, goods.Category.ToGoodsType(), (float)goods.LastClose, openCloseTimes, 2) { DisplayName = goods.Name };
                }
            }
            // InitCycleTypes already assigns CycleItems and returns that same list, so this second
            // assignment stores the same reference again.
            CycleItems = InitCycleTypes();
            // These are assigned to the fields directly, so no change notification is raised for
            // them.
            _showDrawingTool = Visibility.Collapsed;
            _drawingToolPosition = DrawingToolPositionType.Left;
            // Set through the property, so the change notification is raised.
            CycleType = cycleType;
            Messenger.Default.Register<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote, quoteList =>
            {
                if (quoteList == null || !quoteList.Any())
                {
                    return;
                }
                foreach (var item in quoteList)
                {
                    // Every matching quote in the message overwrites the point, so the last match
                    // wins; there is no break here.
                    if (item != null && GoodsInfo != null && GoodsInfo.GoodsCode == item.GoodsCode)
                    {
                        // Builds the point from the quote's Date and its CurrentPrice cast to
                        // float.
                        TikBarDataPoint = new BarDataPoint(item.Date, (float)item.CurrentPrice);
                    }
                }
            });
            // Menu commands published under UpdatechartCycle are handled by SetChangeChartCycle.
            Messenger.Default.Register<SysMenuItem>(this, MessengerTokens.UpdatechartCycle,
                SetChangeChartCycle);
        }

        #region Properties

        /// <summary>
        /// 当前商城信息
        /// </summary>
        public GoodsInfo GoodsInfo
        {
            get { return _goodsInfo; }
            set
            {
                // Fills in missing session times from the exchange code before storing the value,
                // so later readers can use OpenCloseTimes.
                if (value != null && value.OpenCloseTimes == null)
                {
                    value.OpenCloseTimes = (value.ExchangeCode.ToString()).GetOpenCloseTimes();
                }
                Set(() => GoodsInfo, ref _goodsInfo, value);
            }
        }


        /// <summary>
        /// 图表时间范围，0表示所有
        /// </summary>
        public TimeSpan ChartTimeSpan
        {
            get { return _chartTimeSpan; }
            set { Set(() => ChartTimeSpan, ref _chartTimeSpan, value); }
        }



        /// <summary>
        /// 当前图表周期
        /// </summary>
        public CycleType CycleType
        {
            get { return _cycleType; }
            set { Set(() => CycleType, ref _cycleType, value); }
        }

        /// <summary>
        /// 当前最新成交点
        /// </summary>
        public BarDataPoint TikBarDataPoint
        {
            get { return _TikBarDataPoint; }
            set { Set(() => TikBarDataPoint, ref _TikBarDataPoint, value); }
        }


        /// <summary>
        /// 可选图表周期
        /// </summary>
        public List<CycleType> CycleItems
        {
            get { return _cycleItems; }
            set { Set(() => CycleItems, ref _cycleItems, value); }
        }

        /// <summary>
        /// 是否显示画图工具栏
        /// </summary>
        public Visibility ShowDrawingTool
        {
            get { return _showDrawingTool; }
            set
            {
                Set(() => ShowDrawingTool, ref _showDrawingTool, value);
            }
        }

        /// <summary>
        /// 画图工具栏位置
        /// </summary>
        public DrawingToolPositionType DrawingToolPosition
        {
            get { return _drawingToolPosition; }
            set
            {
                Set(() => DrawingToolPosition, ref _drawingToolPosition, value);
            }
        }
        #endregion

        #region Command Methods

        /// <summary>
        /// Order runs from one minute up to 240 minutes, then day and week; Tik and Month are not
        /// included, although menu commands can still select them.
        /// </summary>
        private List<CycleType> InitCycleTypes()
        {
            CycleItems = new List<CycleType>();

            CycleItems.Add(CycleType.Minute);
            CycleItems.Add(CycleType.Minute3);
            CycleItems.Add(CycleType.Minute5);
            CycleItems.Add(CycleType.Minute10);
            CycleItems.Add(CycleType.Minute15);
            CycleItems.Add(CycleType.Minute30);
            CycleItems.Add(CycleType.Minute60);
            CycleItems.Add(CycleType.Minute120);
            CycleItems.Add(CycleType.Minute240);
            CycleItems.Add(CycleType.Day);
            CycleItems.Add(CycleType.Week);
            return CycleItems;
        }

        /// <summary>
        /// Maps a menu command to a chart period; item must be non-null because its SysCommandType
        /// is read first.
        /// </summary>
        private void SetChangeChartCycle(SysMenuItem item)
        {
            switch (item.SysCommandType)
            {
                case MenuCommandType.Minute1:
                    {
                        CycleType = CycleType.Minute;
                        break;
                    }
                case MenuCommandType.Minute3:
                    {
                        CycleType = CycleType.Minute3;
                        break;
                    }
                case MenuCommandType.Minute5:
                    {
                        CycleType = CycleType.Minute5;
                        break;
                    }
                case MenuCommandType.Minute10:
                    {
                        CycleType = CycleType.Minute10;
                        break;
                    }
                case MenuCommandType.Minute15:
                    {
                        CycleType = CycleType.Minute15;
                        break;
                    }
                case MenuCommandType.Minute30:
                    {
                        CycleType = CycleType.Minute30;
                        break;
                    }
                case MenuCommandType.Minute60:
                    {
                        CycleType = CycleType.Minute60;
                        break;
                    }
                case MenuCommandType.Minute120:
                    {
                        CycleType = CycleType.Minute120;
                        break;
                    }
                case MenuCommandType.Minute240:
                    {
                        CycleType = CycleType.Minute240;
                        break;
                    }
                case MenuCommandType.Day:
                    {
                        CycleType = CycleType.Day;
                        break;
                    }
                case MenuCommandType.Week:
                    {
                        CycleType = CycleType.Week;
                        break;
                    }
                case MenuCommandType.TikChart:
                    {
                        CycleType = CycleType.Tik;
                        break;
                    }
                case MenuCommandType.Month:
                    {
                        CycleType = CycleType.Month;
                        break;
                    }
                // Any other command leaves CycleType unchanged.
                default:
                    break;
            }         
        }
        #endregion
    }
}
