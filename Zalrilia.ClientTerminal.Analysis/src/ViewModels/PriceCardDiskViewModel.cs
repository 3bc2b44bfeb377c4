/*
 * Builds the view model behind a one-goods price card: a quote summary plus five bid and five ask
 * levels, each with price, volume, order count and colour. The constructor keeps a clone of the
 * goods passed in and subscribes to the real-time quote broadcast. On each broadcast it finds the
 * entry with the same goods code and takes a snapshot of the current state. It then applies the
 * new data to the held goods in place and compares the snapshot field by field to decide which
 * bound properties raise change notifications. Getters read the held goods on every call, and the
 * five-level ones go through GetBidOrAsk. Dispose unregisters from the messenger and then drops
 * the goods.
 */
using Zalrilia.ClientTerminal.Analysis.Utilities;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Resources;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace Zalrilia.ClientTerminal.Analysis.ViewModels
{
    /// <summary>
    /// [类型名称]    PriceCardDiskViewModel
    /// [创建时间]    2013年11月7日
    /// [作者描述]    A. 盘口使用行情提供的5档数据
    ///               B. 需要时自行计算委买委卖量
    ///               C. 盘口逻辑部分全部放在客户端实现，每次行情通过消息通知客户端刷新对应控件显示
    /// </summary>
    public class PriceCardDiskViewModel : ViewModelBase,IDisposable
    {
        /// <summary>
        /// Sets Goods only from a non-null argument, and subscribes to quote updates only in that
        /// case.
        /// </summary>
        public PriceCardDiskViewModel(QuoteGoods good)
        {
            Goods = null;

            // When good is null, Goods stays null and no subscription is made, so any getter that
            // reads Goods would throw a NullReferenceException once bound.
            if (good != null)
            {
                // Later quote updates go through UpdateFrom on the object stored here, not on the
                // argument passed in, so whatever Clone returns is the instance every getter reads
                // from.
                Goods = good.Clone() as QuoteGoods;

                // 注册商品行情更新消息
               RegisterReceiveRealTimeQuote();
            }
        }

        #region 属性

        /// <summary>
        /// 商品对象实例
        /// </summary>
        public QuoteGoods Goods { get; set; }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string GoodsCode { get { return Goods.GoodsCode; } }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName { get { return Goods.Name; } }

        /// <summary>
        /// 增减数值
        /// </summary>
        public decimal IncreaseValue { get { return Goods.IncreaseValue; } }
        /// <summary>
        /// Pass-through to the held goods. It is refreshed together with IncreaseValueBrush by the
        /// same change check in CompareNoticefy.
        /// </summary>
        public string IncreaseValueDisplay { get { return Goods.IncreaseValueDisplay; } }
        /// <summary>
        /// The colour depends only on the sign of IncreaseValue through CalcBrush(decimal). For
        /// example, 0.5 gives UpBrush, -0.5 gives DownBrush and 0 gives ContinueBrush.
        /// </summary>
        public Brush IncreaseValueBrush { get { return CalcBrush(Goods.IncreaseValue); } }

        /// <summary>
        /// 增减百分比 IncreaseValue Percent display
        /// </summary>
        public string IncreasePercentDisplay { get { return Goods.IncreasePercentDisplay; } }
        /// <summary>
        /// Reuses IncreaseValueBrush, so the value and percentage cells always share one colour.
        /// </summary>
        public Brush IncreasePercentDisplayBrush { get { return IncreaseValueBrush; } }

        /// <summary>
        /// 最高价
        /// </summary>
        public string HighDisplay { get { return Goods.HighDisplay; } }
        /// <summary>
        /// Colours of these summary fields come straight from the goods object. The card only
        /// decides when to re-read them, and that happens when the matching raw field changes.
        /// </summary>
        public Brush HighDisplayBrush { get { return Goods.HighColor; } }

        /// <summary>
        /// 最低
        /// </summary>
        public string LowDisplay { get { return Goods.LowDisplay; } }
        public Brush LowDisplayBrush { get { return Goods.LowColor; } }

        /// <summary>
        /// 开盘价
        /// </summary>
        public string OpenDisplay { get { return Goods.OpenDisplay; } }
        public Brush OpenDisplayBrush { get { return Goods.OpenColor; } }

        /// <summary>
        /// 昨结
        /// </summary>
        public string LastCloseDisplay { get { return Goods.LastCloseDisplay; } }
        public Brush LastCloseDisplayBrush { get { return Goods.OpenColor; } }
        /// <summary>
        /// 换手
        /// </summary>
        public string TurnoverRateDisplay { get { return Goods.TurnoverRateDisplay; } }
        /// <summary>
        /// Fixed brushes such as this one never change, but CompareNoticefy still raises them
        /// alongside their display property.
        /// </summary>
        public Brush TurnoverRateDisplayBrush { get { return NormalBrush; } }

        /// <summary>
        /// 乘数
        /// </summary>
        public string LotSize { get { return 0.ToString(); } }
        public Brush LotSizeBrush { get { return QteBrush; } }

        /// <summary>
        /// 每股净资产
        /// </summary>
        public string Naps { get { return 0.ToString(); } }
        public Brush NapsBrush { get { return NormalBrush; } }

        /// <summary>
        /// 每股净收益
        /// </summary>
        public string Eps { get { return 0.ToString(); } }
        public Brush EpsBrush { get { return NormalBrush; } }

        /// <summary>
        /// 市盈率
        /// </summary>
        public string PriceEarningRatioDisplay { get { return Goods.PriceEarningRatioDisplay; } }
        public Brush PriceEarningRatioDisplayBrush { get { return NormalBrush; } }

        /// <summary>
        /// 涨停价
        /// </summary>
        public string UpStop { get { return 0.ToString(); } }
        public Brush UpStopBrush { get { return NormalBrush; } }

        /// <summary>
        /// 跌停价
        /// </summary>
        public string DownStop { get { return 0.ToString(); } }
        public Brush DownStopBrush { get { return NormalBrush; } }

        /// <summary>
        /// 振幅
        /// </summary>
        public string AmplitudeDisplay { get { return Goods.AmplitudeDisplay; } }
        public Brush AmplitudeDisplayBrush { get { return QteBrush; } }

        /// <summary>
        /// 现价
        /// </summary>
        public string CurrentPriceDisplay { get { return Goods.CurrentPriceDisplay; } }
        public Brush CurrentPriceDisplayBrush { get { return Goods.CurrentPriceColor; } }

        /// <summary>
        /// 现量 正盘
        /// </summary>
        public string CurrentVolumeDisplay { get { return Goods.CurrentVolumeDisplay; } }
        public Brush CurrentVolumeDisplayBrush { get { return QteBrush; } }

        /// <summary>
        /// 量比
        /// </summary>
        public string QuantityRelativeRatioDisplay { get { return Goods.QuantityRelativeRatioDisplay; } }
        public Brush QuantityRelativeRatioDisplayBrush { get { return Goods.QuantityRelativeRatioColor; } }

        /// <summary>
        /// 总量 持仓总量
        /// </summary>
        public string TotalVolumeDisplay { get { return Goods.TotalVolumeDisplay; } }
        public Brush TotalVolumeDisplayBrush { get { return QteBrush; } }

        /// <summary>
        /// 总额 总成交量金额
        /// </summary>
        public string TotalTurnoverDisplay { get { return Goods.TotalTurnoverDisplay; } }
        public Brush TotalTurnoverDisplayBrush { get { return QteBrush; } }

        /// <summary>
        /// 外盘 买入总量
        /// </summary>
        public string OutSizeDisplay { get { return Goods.OutSizeDisplay; } }
        public Brush OutSizeDisplayBrush { get { return Goods.OutSizeColor; } }

        /// <summary>
        /// 内盘 卖出总量
        /// </summary>
        public string InSizeDisplay { get { return Goods.InSizeDisplay; } }
        public Brush InSizeDisplayBrush { get { return Goods.InSizeColor; } }

        /// <summary>
        /// 持仓总量
        /// </summary>
        public string PositionsDisplay { get { return Goods.PositionsDisplay; } }
        public Brush PositionsDisplayBrush { get { return QteBrush; } }

        /// <summary>
        /// 今增仓
        /// </summary>
        public string DayAddPositionsDisplay { get { return Goods.DayAddPositionsDisplay; } }
        public Brush DayAddPositionsDisplayBrush { get { return QteBrush; } }

        /// <summary>
        /// 卖价 ask price
        /// </summary>
        public string AskPriceDisplay { get { return Goods.AskPriceDisplay; } }
        public Brush AskPriceDisplayBrush { get { return Goods.AskPriceColor; } }

        /// <summary>
        /// 买价 bid price
        /// </summary>
        public string BidPriceDisplay { get { return Goods.BidPriceDisplay; } }
        public Brush BidPriceDisplayBrush { get { return Goods.BidPriceColor; } }

        /// <summary>
        /// 委比
        /// </summary>
        public string WeiBiDisplay { get { return Goods.WeiBiDisplay; } }
        public Brush WeiBiDisplayBrush { get { return Goods.WeiBiColor; } }

        /// <summary>
        /// 委差
        /// </summary>
        public string WeiChaDisplay { get { return Goods.WeiChaDisplay; } }
        public Brush WeiChaDisplayBrush { get { return Goods.WeiChaColor; } }

        /// <summary>
        /// 买5价
        /// </summary>
        public string Bid1Price { get { return GetAskBidPrice(false, 1); } }
        /// <summary>
        /// 买4价
        /// </summary>
        public string Bid2Price { get { return GetAskBidPrice(false, 2); } }
        /// <summary>
        /// 买3价格
        /// </summary>
        public string Bid3Price { get { return GetAskBidPrice(false, 3); } }
        /// <summary>
        /// 买2价格
        /// </summary>
        public string Bid4Price { get { return GetAskBidPrice(false, 4); } }
        /// <summary>
        /// 买1价格
        /// </summary>
        public string Bid5Price { get { return GetAskBidPrice(false, 5); } }

        /// <summary>
        /// 卖5价格
        /// </summary>
        public string Ask1Price { get { return GetAskBidPrice(true, 1); } }
        /// <summary>
        /// 卖4价格
        /// </summary>
        public string Ask2Price { get { return GetAskBidPrice(true, 2); } }
        /// <summary>
        /// 卖3价格
        /// </summary>
        public string Ask3Price { get { return GetAskBidPrice(true, 3); } }
        /// <summary>
        /// 卖2价格
        /// </summary>
        public string Ask4Price { get { return GetAskBidPrice(true, 4); } }
        /// <summary>
        /// 卖1价格
        /// </summary>
        public string Ask5Price { get { return GetAskBidPrice(true, 5); } }

        /// <summary>
        /// 卖1价颜色
        /// </summary>
        public Brush Ask1Brush { get { return GetAskBidBrush(true, 1); } }
        /// <summary>
        /// Ask levels 2 to 5 follow Ask1Brush. Each passes its level number to GetAskBidBrush,
        /// which colours the price against the last close.
        /// </summary>
        public Brush Ask2Brush { get { return GetAskBidBrush(true, 2); } }
        public Brush Ask3Brush { get { return GetAskBidBrush(true, 3); } }
        public Brush Ask4Brush { get { return GetAskBidBrush(true, 4); } }
        public Brush Ask5Brush { get { return GetAskBidBrush(true, 5); } }

        /// <summary>
        /// Bid brush levels 1 to 5 call GetAskBidBrush with isAsk false and the level number
        /// written in the property name.
        /// </summary>
        public Brush Bid1Brush { get { return GetAskBidBrush(false, 1); } }
        public Brush Bid2Brush { get { return GetAskBidBrush(false, 2); } }
        public Brush Bid3Brush { get { return GetAskBidBrush(false, 3); } }
        public Brush Bid4Brush { get { return GetAskBidBrush(false, 4); } }
        public Brush Bid5Brush { get { return GetAskBidBrush(false, 5); } }

        /// <summary>
        /// 5档 卖5量
        /// </summary>
        public string Ask1Qte { get { return GetAskBidQte(true, 1); } }
        /// <summary>
        /// Remaining ask volume levels. Each is formatted by GetAskBidQte, which shortens large
        /// volumes with a unit suffix.
        /// </summary>
        public string Ask2Qte { get { return GetAskBidQte(true, 2); } }
        public string Ask3Qte { get { return GetAskBidQte(true, 3); } }
        public string Ask4Qte { get { return GetAskBidQte(true, 4); } }
        public string Ask5Qte { get { return GetAskBidQte(true, 5); } }

        /// <summary>
        /// 5档 买5量
        /// </summary>
        public string Bid1Qte { get { return GetAskBidQte(false, 1); } }
        /// <summary>
        /// Remaining bid volume levels, formatted the same way as the ask volumes.
        /// </summary>
        public string Bid2Qte { get { return GetAskBidQte(false, 2); } }
        public string Bid3Qte { get { return GetAskBidQte(false, 3); } }
        public string Bid4Qte { get { return GetAskBidQte(false, 4); } }
        public string Bid5Qte { get { return GetAskBidQte(false, 5); } }

        /// <summary>
        /// 卖5单数
        /// </summary>
        public string Ask1Order { get { return GetAskBidOrder(true, 1); } }
        /// <summary>
        /// Remaining ask order-count levels, formatted by GetAskBidOrder.
        /// </summary>
        public string Ask2Order { get { return GetAskBidOrder(true, 2); } }
        public string Ask3Order { get { return GetAskBidOrder(true, 3); } }
        public string Ask4Order { get { return GetAskBidOrder(true, 4); } }
        public string Ask5Order { get { return GetAskBidOrder(true, 5); } }

        /// <summary>
        /// 买价单数
        /// </summary>
        public string Bid1Order { get { return GetAskBidOrder(false, 1); } }
        /// <summary>
        /// Remaining bid order-count levels, formatted by GetAskBidOrder.
        /// </summary>
        public string Bid2Order { get { return GetAskBidOrder(false, 2); } }
        public string Bid3Order { get { return GetAskBidOrder(false, 3); } }
        public string Bid4Order { get { return GetAskBidOrder(false, 4); } }
        public string Bid5Order { get { return GetAskBidOrder(false, 5); } }
        #region 常用画刷Brush
        /// <summary>
        /// Shared palette for the card. Border, background, up, down, continue, hot and contract
        /// brushes come from PriceCardHelper. The normal and volume brushes are fixed at white and
        /// gold here.
        /// </summary>
        public Brush BorderBrush { get { return PriceCardHelper.BorderBrush; } }
        public Brush BackgroundBrush { get { return PriceCardHelper.BackgroundBrush; } }
        public Brush NormalBrush { get { return Brushes.White; } }
        public Brush QteBrush { get { return Brushes.Gold; } }
        public Brush UpBrush { get { return PriceCardHelper.UpBrush; } }
        public Brush DownBrush { get { return PriceCardHelper.DownBrush; } }
        public Brush ContinueBrush { get { return PriceCardHelper.ContinueBrush; } }
        public Brush HotBrush { get { return PriceCardHelper.HotBrush; } }
        public Brush GoodsContractBrush { get { return PriceCardHelper.GoodsContractBrush; } }

        #endregion

        #endregion

        #region actuin and func......

        /// <summary>
        /// 当行情发生变化时 提示属性变化
        /// </summary>
        private void RegisterReceiveRealTimeQuote()
        {

            // 当行情发生变化时，重新赋值并提示
            Messenger.Default.Register<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote, quoteList =>
            {
                // Only the first entry whose code matches the held goods by string Equals is used.
                // Quotes for other goods in the same broadcast are ignored, so every card can
                // listen to one shared message.
                var goods = quoteList.FirstOrDefault(g => g.GoodsCode.Equals(Goods.GoodsCode));
                if (goods != null)
                {
                    // The snapshot must be taken before UpdateFrom changes Goods in place.
                    // CompareNoticefy has nothing to diff against without it, and it would raise
                    // either nothing or everything.
                    var oldGoods = Goods.Clone() as QuoteGoods;
                    Goods.UpdateFrom(goods);    // 根据行情数据更新

                    // 比较Goods属性变化并通知属性更新
                    CompareNoticefy(oldGoods);
                }
            });
        }

        /// <summary>
        /// 当商品行情变化时 比较变化并产生属性变化通知
        /// </summary>
        /// <param name="oldGoods">变化前的商品实例</param>
        private void CompareNoticefy(QuoteGoods oldGoods)
        {
            // Returns without raising anything when there is no held goods.
            if (Goods == null)
            {
                return;
            }

            // Notifications for the change value and percentage are only raised while LastClose is
            // non-zero. For example, with LastClose 0 a move in IncreaseValue from 0 to 1.2
            // refreshes nothing. IncreaseValue here reads the already-updated Goods.
            if (Goods.LastClose != 0 && oldGoods.IncreaseValue != IncreaseValue)
            {
                RaisePropertyChanged(() => IncreaseValueDisplay);
                RaisePropertyChanged(() => IncreaseValueBrush);
                RaisePropertyChanged(() => IncreasePercentDisplay);
                RaisePropertyChanged(() => IncreasePercentDisplayBrush);
            }

            // Each block below compares one raw field of the snapshot with the updated goods. When
            // they differ, it raises the display string and its brush together, so the text and
            // colour of a cell stay in step.
            if (oldGoods.High != Goods.High)
            {
                RaisePropertyChanged(() => HighDisplay);
                RaisePropertyChanged(() => HighDisplayBrush);
            }

            if (oldGoods.Low != Goods.Low)
            {
                RaisePropertyChanged(() => LowDisplay);
                RaisePropertyChanged(() => LowDisplayBrush);
            }

            if (oldGoods.Open != Goods.Open)
            {
                RaisePropertyChanged(() => OpenDisplay);
                RaisePropertyChanged(() => OpenDisplayBrush);
            }

            if (oldGoods.LastClose != Goods.LastClose)
            {
                RaisePropertyChanged(() => LastCloseDisplay);
                RaisePropertyChanged(() => LastCloseDisplayBrush);
            }

            if (oldGoods.TurnoverRate != Goods.TurnoverRate)
            {
                RaisePropertyChanged(() => TurnoverRateDisplay);
                RaisePropertyChanged(() => TurnoverRateDisplayBrush);
            }

            if (oldGoods.PriceEarningRatio != Goods.PriceEarningRatio)
            {
                RaisePropertyChanged(() => PriceEarningRatioDisplay);
                RaisePropertyChanged(() => PriceEarningRatioDisplayBrush);
            }

            if (oldGoods.Amplitude != Goods.Amplitude)
            {
                RaisePropertyChanged(() => AmplitudeDisplay);
                RaisePropertyChanged(() => AmplitudeDisplayBrush);
            }

            if (oldGoods.CurrentPrice != Goods.CurrentPrice)
            {
                RaisePropertyChanged(() => CurrentPriceDisplay);
                RaisePropertyChanged(() => CurrentPriceDisplayBrush);
            }

            if (oldGoods.CurrentVolume != Goods.CurrentVolume)
            {
                RaisePropertyChanged(() => CurrentVolumeDisplay);
                RaisePropertyChanged(() => CurrentVolumeDisplayBrush);
            }

            if (oldGoods.QuantityRelativeRatio != Goods.QuantityRelativeRatio)
            {
                RaisePropertyChanged(() => QuantityRelativeRatioDisplay);
                RaisePropertyChanged(() => QuantityRelativeRatioDisplayBrush);
            }

            if (oldGoods.TotalVolume != Goods.TotalVolume)
            {
                RaisePropertyChanged(() => TotalVolumeDisplay);
                RaisePropertyChanged(() => TotalVolumeDisplayBrush);
            }

            if (oldGoods.TotalTurnover != Goods.TotalTurnover)
            {
                RaisePropertyChanged(() => TotalTurnoverDisplay);
                RaisePropertyChanged(() => TotalTurnoverDisplayBrush);
            }

            if (oldGoods.OutSize != Goods.OutSize)
            {
                RaisePropertyChanged(() => OutSizeDisplay);
                RaisePropertyChanged(() => OutSizeDisplayBrush);
            }

            if (oldGoods.InSize != Goods.InSize)
            {
                RaisePropertyChanged(() => InSizeDisplay);
                RaisePropertyChanged(() => InSizeDisplayBrush);
            }

            if (oldGoods.Positions != Goods.Positions)
            {
                RaisePropertyChanged(() => PositionsDisplay);
                RaisePropertyChanged(() => PositionsDisplayBrush);
            }

            if (oldGoods.DayAddPositions != Goods.DayAddPositions)
            {
                RaisePropertyChanged(() => DayAddPositionsDisplay);
                RaisePropertyChanged(() => DayAddPositionsDisplayBrush);
            }

            if (oldGoods.AskPrice != Goods.AskPrice)
            {
                RaisePropertyChanged(() => AskPriceDisplay);
                RaisePropertyChanged(() => AskPriceDisplayBrush);
            }

            if (oldGoods.BidPrice != Goods.BidPrice)
            {
                RaisePropertyChanged(() => BidPriceDisplay);
                RaisePropertyChanged(() => BidPriceDisplayBrush);
            }

            if (oldGoods.WeiBi != Goods.WeiBi)
            {
                RaisePropertyChanged(() => WeiBiDisplay);
                RaisePropertyChanged(() => WeiBiDisplayBrush);
            }

            if (oldGoods.WeiCha != Goods.WeiCha)
            {
                RaisePropertyChanged(() => WeiChaDisplay);
                RaisePropertyChanged(() => WeiChaDisplayBrush);
            }

            // Index 0 of BidList drives the Bid1 properties, and so on up to index 4 for Bid5.
            // Both lists must hold at least five entries, and "changed" means whatever != reports
            // for the entry type. The Qte and Order of every level are re-announced after these
            // checks on each update.
            if (oldGoods.BidList[0] != Goods.BidList[0])
            {
                RaisePropertyChanged(() => Bid1Price);
                RaisePropertyChanged(() => Bid1Brush);
            }

            if (oldGoods.BidList[1] != Goods.BidList[1])
            {
                RaisePropertyChanged(() => Bid2Price);
                RaisePropertyChanged(() => Bid2Brush);
            }

            if (oldGoods.BidList[2] != Goods.BidList[2])
            {
                RaisePropertyChanged(() => Bid3Price);
                RaisePropertyChanged(() => Bid3Brush);
            }

            if (oldGoods.BidList[3] != Goods.BidList[3])
            {
                RaisePropertyChanged(() => Bid4Price);
                RaisePropertyChanged(() => Bid4Brush);
            }

            if (oldGoods.BidList[4] != Goods.BidList[4])
            {
                RaisePropertyChanged(() => Bid5Price);
                RaisePropertyChanged(() => Bid5Brush);
            }

            if (oldGoods.AskList[0] != Goods.AskList[0])
            {
                RaisePropertyChanged(() => Ask1Price);
                RaisePropertyChanged(() => Ask1Brush);
            }

            if (oldGoods.AskList[1] != Goods.AskList[1])
            {
                RaisePropertyChanged(() => Ask2Price);
                RaisePropertyChanged(() => Ask2Brush);
            }

            if (oldGoods.AskList[2] != Goods.AskList[2])
            {
                RaisePropertyChanged(() => Ask3Price);
                RaisePropertyChanged(() => Ask3Brush);
            }

            if (oldGoods.AskList[3] != Goods.AskList[3])
            {
                RaisePropertyChanged(() => Ask4Price);
                RaisePropertyChanged(() => Ask4Brush);
            }

            if (oldGoods.AskList[4] != Goods.AskList[4])
            {
                RaisePropertyChanged(() => Ask5Price);
                RaisePropertyChanged(() => Ask5Brush);
            }

            // Volume and order-count cells are refreshed on every update with no comparison. Their
            // getters re-read the level through GetBidOrAsk, so the UI always shows the current
            // values even when the list entries compare equal.
            RaisePropertyChanged(() => Bid1Qte);
            RaisePropertyChanged(() => Bid2Qte);
            RaisePropertyChanged(() => Bid3Qte);
            RaisePropertyChanged(() => Bid4Qte);
            RaisePropertyChanged(() => Bid5Qte);
            RaisePropertyChanged(() => Ask1Qte);
            RaisePropertyChanged(() => Ask2Qte);
            RaisePropertyChanged(() => Ask3Qte);
            RaisePropertyChanged(() => Ask4Qte);
            RaisePropertyChanged(() => Ask5Qte);
            RaisePropertyChanged(() => Bid1Order);
            RaisePropertyChanged(() => Bid2Order);
            RaisePropertyChanged(() => Bid3Order);
            RaisePropertyChanged(() => Bid4Order);
            RaisePropertyChanged(() => Bid5Order);
            RaisePropertyChanged(() => Ask1Order);
            RaisePropertyChanged(() => Ask2Order);
            RaisePropertyChanged(() => Ask3Order);
            RaisePropertyChanged(() => Ask4Order);
            RaisePropertyChanged(() => Ask5Order);
        }

        /// <summary>
        /// 比较两个数据是否大于，等于，小于，分别返回对应的颜色
        /// </summary>
        public Brush CalcBrush(decimal value1, decimal value2)
        {
            // Picks UpBrush when value1 is greater, DownBrush when it is smaller and ContinueBrush
            // when they are equal. For example, 10.5 against 10 gives UpBrush.
            if (value1 > value2)
            { return UpBrush; }
            else if (value1 < value2)
            { return DownBrush; }
            else
            { return ContinueBrush; }
        }

        /// <summary>
        /// 比较数据是否大于0，等于0，小于0，分别返回对应的颜色
        /// </summary>
        public Brush CalcBrush(decimal value)
        {
            // Same three-way choice as the two-argument overload, measured against zero. This
            // overload drives IncreaseValueBrush.
            if (value > 0)
            { return UpBrush; }
            else if (value < 0)
            { return DownBrush; }
            else
            { return ContinueBrush; }
        }

        #region 5档买卖盘
        /// <summary>
        /// 根据买卖盘标志和5档索引 转换得到指定位置的委单价格
        /// </summary>
        /// <param name="isAsk">买或卖</param>
        /// <param name="level">档位 左侧</param>
        public string GetAskBidPrice(bool isAsk, int level)
        {
            // GetBidOrAsk resolves the side and the level to one book entry. A null entry, meaning
            // that level is absent, shows as a dash.
            var commission = Goods.GetBidOrAsk(isAsk, level);

            if (commission == null)
            {
                return "-";
            }

            // A zero or negative price is treated as an empty level and shown as "-" rather than
            // as "0".
            if (commission.Price > 0)
            {
                // Formatting goes through the goods' own GetAbbreviated, so the card follows the
                // goods' price format. The price is passed as a double with an empty second
                // argument.
                return Goods.GetAbbreviated((double)commission.Price, "");
            }
            else
            {
                return "-";
            }
        }

        /// <summary>
        /// 根据买卖盘标志和5档索引 转换得到指定位置的委单量
        /// </summary>
        /// <param name="isAsk">买或卖</param>
        /// <param name="level">档位 左侧</param>
        public string GetAskBidQte(bool isAsk, int level)
        {
            // Looks up the same book entry as the price getter, so price and volume of one level
            // always come from one lookup path.
            var commission = Goods.GetBidOrAsk(isAsk, level);

            if (commission == null)
            {
                return "-";
            }

            // A zero or negative volume shows as "-", the same as a missing level.
            if (commission.Volume > 0)
            {
                // Volumes above 99999999 are divided by one hundred million and given the
                // hundred-million unit suffix. For example, 300000000 becomes "3.00" followed by
                // that suffix.
                if (commission.Volume > 99999999)
                {
                    return (commission.Volume / 100000000).ToString("#0.00") + Zalrilia_Resource.Domain_OneHundredmillion;
                }
                else if (commission.Volume > 9999999)
                {
                    // Volumes above 9999999 and up to 99999999 are divided by ten million and
                    // given the ten-million suffix. For example, 30000000 becomes "3.00" plus that
                    // suffix.
                    return (commission.Volume / 10000000).ToString("#0.00") + Zalrilia_Resource.Models_TenMillion;
                }
                else
                {
                    // Anything up to 9999999 is shown as the plain number with no unit.
                    return commission.Volume.ToString();
                }
            }
            else
            {
                return "-";
            }
        }

        /// <summary>
        /// 根据买卖盘标志和5档索引 转换得到指定位置的委单单数
        /// </summary>
        /// <param name="isAsk">买或卖</param>
        /// <param name="level">档位 左侧</param>
        public string GetAskBidOrder(bool isAsk, int level)
        {
            // Order counts use the same lookup and the same thresholds as volumes.
            var commission = Goods.GetBidOrAsk(isAsk, level);

            if (commission == null)
            {
                return "-";
            }

            // A zero or negative count shows as "-" through the return at the end.
            if (commission.Order > 0)
            {
                if (commission.Order > 99999999)
                {
                    // Dividing by a double literal keeps the fraction. For example, 250000000
                    // orders become 2.5 and display as "2.50" with the hundred-million suffix.
                    return (commission.Order / 100000000.0).ToString("#0.00") + Zalrilia_Resource.Domain_OneHundredmillion;
                }
                else if (commission.Order > 9999999)
                {
                    // Counts above 9999999 and up to 99999999 are scaled by ten million. For
                    // example, 15000000 becomes "1.50" with the ten-million suffix.
                    return (commission.Order / 10000000.0).ToString("#0.00") + Zalrilia_Resource.Models_TenMillion;
                }
                else
                {
                    return commission.Order.ToString();
                }
            }

            // Reached for non-positive counts, since each branch above returns.
            return "-";
        }

        /// <summary>
        /// 根据买卖盘标志和5档索引 转换得到指定位置的委单颜色
        /// </summary>
        /// <param name="isAsk">买或卖</param>
        /// <param name="level">档位 左侧</param>
        public Brush GetAskBidBrush(bool isAsk, int level)
        {
            // A missing level gets the plain white brush, matching the "-" its price cell shows.
            var commission = Goods.GetBidOrAsk(isAsk, level);

            if (commission == null)
            {
                return NormalBrush;
            }

            // Only positive prices are coloured. Empty levels stay white.
            if (commission.Price > 0)
            {
                // The level's price is compared with the last close, not with the current price.
                // For example, with LastClose 10, a level at 10.5 is UpBrush, at 9.8 it is
                // DownBrush and at 10 it is ContinueBrush.
                if (commission.Price > Goods.LastClose)
                {
                    return UpBrush;
                }
                else if (commission.Price < Goods.LastClose)
                {
                    return DownBrush;
                }
                else
                { return ContinueBrush; }
            }
            else
            {
                return NormalBrush;
            }
        }
        #endregion

        /// <summary>
        /// 释放资源操作
        /// </summary>
        public void Dispose()
        {
            // 反注册所有消息
            Cleanup();

            // Cleanup from the MvvmLight base class unregisters this instance from its messenger,
            // which defaults to Messenger.Default, so the quote handler stops before Goods is
            // cleared. Any bound getter read after this point would throw, because every getter
            // reads through Goods.
            Goods = null;
        }
        #endregion
    }
}
