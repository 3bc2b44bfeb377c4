/*
 * Converts quote goods lists into outgoing subscription payloads, either one byte array or an
 * array of fixed-width strings, and converts incoming QuoteTik snapshots into QuoteGoods objects
 * for the quote list. Both outgoing encoders walk the list, skip entries with no exchange or goods
 * code, and pack each remaining entry into a padded record. The incoming path finds each goods'
 * cached base info to get its decimal digits and reads the pips for the current trade account. It
 * then copies every tick field into the goods, rounding prices and shifting the best bid and ask
 * by those pips. It reads shared state from CacheManager and UserManager; if no base info is
 * cached, digits fall back to 0, and if no account is set, a bare GoodsPips is used.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.MessengerArgs;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.Quote;

namespace Zalrilia.ClientTerminal.Infrastructure.EntityHelpers
{
    /// <summary>
    /// 行情数据报辅助类
    /// </summary>
    public static class QuoteDatagramHelper
    {
        /// <summary>
        /// Encodes each goods as one byte for the exchange code, followed by the UTF-8 goods code
        /// with a leading space, right-padded to 8 characters. For example, exchange "3" and goods
        /// "AU" give byte 3 and then " AU     ", which is 9 bytes per record. Codes longer than 7
        /// characters, or non-ASCII codes, are not cut, so such records are longer than 9 bytes.
        /// </summary>
        public static byte[] ToQuoteDatagramBytes(this List<QuoteGoods> list)
        {
            // Null or empty input returns null, not an empty array. A list whose entries are all
            // skipped returns an empty array instead.
            if (list == null || list.Any() == false)
            {
                return null;
            }

            List<byte> listBytes = new List<byte>();
            foreach (QuoteGoods item in list)
            {
                if (item == null) continue;
                // Entries with a blank exchange or goods code are dropped silently. A non-numeric
                // exchange code, by contrast, ends the whole encoding.
                if (string.IsNullOrWhiteSpace(item.ExchangeCode) || string.IsNullOrWhiteSpace(item.GoodsCode)) continue;
                int nExchangeCode;
                if (int.TryParse(item.ExchangeCode, out nExchangeCode) == false)
                {
                    // One exchange code that does not parse discards every record built so far and
                    // returns null.
                    return null;
                }
                string goodsCode = " " + item.GoodsCode;
                goodsCode = goodsCode.PadRight(8, ' ');
                // The parsed number is stored in one byte, so exchange codes are expected to lie
                // in the range 0 to 255.
                listBytes.Add((byte) nExchangeCode);
                listBytes.AddRange(Encoding.UTF8.GetBytes(goodsCode));
            }
            return listBytes.ToArray();
        }
        /// <summary>
        /// Builds one string per goods: the exchange code left-padded to 3 characters, then the
        /// goods code left-padded to 6. For example, "1" and "AU" give "  1    AU". Unlike the byte
        /// form, the exchange code is not checked as numeric, and longer codes are kept whole.
        /// </summary>
        public static string[] ToQuoteDatagramString(this List<QuoteGoods> list)
        {
            // Follows the same rule as the byte encoder: null for null or empty input, an empty
            // array when every entry is skipped.
            if (list == null || list.Any() == false)
            {
                return null;
            }

            List<string> listString = new List<string>();
            foreach (QuoteGoods item in list)
            {
                if (item == null) continue;
                if (string.IsNullOrWhiteSpace(item.ExchangeCode) || string.IsNullOrWhiteSpace(item.GoodsCode)) continue;
                string exchCode = item.ExchangeCode.PadLeft(3, ' ');
                string goodsCode = item.GoodsCode.PadLeft(6,' ');
                listString.Add(exchCode+goodsCode);
            }
            return listString.ToArray();
        }
        /// <summary>
        /// Turns a batch of ticks into goods ready for display. Only goods whose IsShowQuote is
        /// true are returned, so the result can be shorter than the input, or empty. A null or
        /// empty array returns null.
        /// </summary>
        public static List<QuoteGoods> ToQuoteGoodsList(this QuoteTik[] quoteTiks)
        {
            if (quoteTiks == null || quoteTiks.Length == 0)
            {
                return null;
            }

            List<QuoteGoods> goodsList = new List<QuoteGoods>();
            foreach (QuoteTik tik in quoteTiks)
            {
                if (tik == null)
                {
                    continue;
                }

                // The category is looked up from the tick's sort value as text, and the tick time
                // becomes the goods date.
                QuoteGoods goods = new QuoteGoods(tik.ExchangeCode, tik.GoodsCode,
                                                  GoodsSortHelper.GetQuoteCategoryBySorts(tik.Sort.ToString()))
                                        {
                                            Date = tik.AtTime
                                        };
                int digits = 0;
                // Base info is found by a matching Id in the cached list. On a miss,
                // GoodsParameters stays unset and digits stays 0, so prices are rounded to whole
                // numbers.
                QuoteGoods baseInfo =
                    CacheManager.CacheGoodsBaseInfos.FirstOrDefault(z => z.Id == goods.Id);
                if (baseInfo != null)
                {
                    goods.GoodsParameters = baseInfo.GoodsParameters;
                    // digits is the number of decimal places used for every rounded price below
                    // and for scaling pips.
                    digits = baseInfo.GoodsParameters == null ? 0 : baseInfo.GoodsParameters.HqExchFigures;
                }

                // 如果需要在行情列表中展示行情才做操作
                if (goods.IsShowQuote)
                {
                    // Pips come from the current trade account for this goods code. With no
                    // account, a GoodsPips carrying only the goods code is used.
                    GoodsPips pips;
                    if (UserManager.CurrentTradeAccount != null)
                    {
                        pips = UserManager.GetTraderGoodsPips(UserManager.CurrentTradeAccount.TradeCode, tik.GoodsCode);
                    }
                    else
                    {
                        pips = new GoodsPips() { GoodsCode = tik.GoodsCode };
                    }
                    // Fields are applied in the tick's own order. Each case writes its own
                    // targets, so that order does not change the result.
                    if (tik.Fields != null && tik.Fields.Any())
                    {
                        foreach (var item in tik.Fields)
                        {
                            // A null field value is skipped, which leaves that property of the
                            // goods as it was.
                            if (item.Value != null)
                            {
                                // A cast that does not match the value's stored type throws. So
                                // does a write to a depth level the list does not hold. Any such
                                // failure is wrapped and ends the whole batch, not just this
                                // field.
                                try
                                {
                                    switch (item.Key)
                                    {
                                        case QuoteTikPart.Average: // 均价
                                            // Prices are rounded to digits places with midpoints
                                            // rounded away from zero. For example, 3.145 with
                                            // digits 2 becomes 3.15, and with digits 0 becomes 3.
                                            goods.AveragePrice = System.Math.Round((decimal)item.Value, digits,
                                                                                   System.MidpointRounding.AwayFromZero);
                                            break;
                                        case QuoteTikPart.Highest: // 最高价
                                            goods.High = System.Math.Round((decimal)item.Value, digits,
                                                                           System.MidpointRounding.AwayFromZero);
                                            break;
                                        case QuoteTikPart.HoldIncrement: // 今增仓
                                            // Per-trade volumes and the day's position increase
                                            // are cast to int; position totals and total volume
                                            // below are cast to long.
                                            goods.DayAddPositions = (int)item.Value;
                                            break;
                                        case QuoteTikPart.HoldVolume: // 持仓总未平仓合约数
                                            goods.Positions = (long)item.Value;
                                            break;
                                        case QuoteTikPart.Last: // 最新价
                                            goods.CurrentPrice = System.Math.Round((decimal)item.Value, digits,
                                                                                   System.MidpointRounding.AwayFromZero);
                                            break;
                                        case QuoteTikPart.LastVolume: // 成交量
                                            goods.CurrentVolume = (int)item.Value;
                                            break;
                                        case QuoteTikPart.Lowest: // 最低价
                                            goods.Low = System.Math.Round((decimal)item.Value, digits,
                                                                          System.MidpointRounding.AwayFromZero);
                                            break;
                                        case QuoteTikPart.Name: // 商品名称
                                            // The name is taken as the value's text form.
                                            goods.Name = item.Value.ToString();
                                            break;
                                        case QuoteTikPart.Opened:  // 开盘价
                                            goods.Open = System.Math.Round((decimal)item.Value, digits,
                                                                           System.MidpointRounding.AwayFromZero);
                                            break;
                                        case QuoteTikPart.PE1: // 净值（市盈率）
                                            // The net value ratio here and the turnover below are
                                            // stored without rounding.
                                            goods.PriceEarningRatio = (decimal)item.Value;
                                            break;
                                        case QuoteTikPart.PreClose: // 昨收盘
                                            goods.LastClose = System.Math.Round((decimal)item.Value, digits,
                                                                                System.MidpointRounding.AwayFromZero);
                                            break;
                                        case QuoteTikPart.PreHoldVolume: //  昨持仓总未平仓合约数
                                            goods.LastPositions = (long)item.Value;
                                            break;
                                        case QuoteTikPart.PreSettle: // 昨结算
                                            goods.LastSettlement = System.Math.Round((decimal)item.Value, digits,
                                                                                     System.MidpointRounding.AwayFromZero);
                                            break;
                                        case QuoteTikPart.Settle: // 今结算
                                            goods.Settlement = System.Math.Round((decimal)item.Value, digits,
                                                                               System.MidpointRounding.AwayFromZero);
                                            break;
                                        case QuoteTikPart.TotalTurnover: // 成交额
                                            goods.TotalTurnover = (decimal)item.Value;
                                            break;
                                        case QuoteTikPart.TotalVolume:  // 总手
                                            goods.TotalVolume = (long)item.Value;
                                            break;
                                        case QuoteTikPart.Ask:  // 卖一价
                                            // AskList[0] keeps the quoted best ask, while AskPrice
                                            // adds the ask pips divided by 10 to the power digits.
                                            // For example, value 100.5, digits 1 and AskPips 3
                                            // give 100.5 + 3/10 = 100.8.
                                            goods.AskList[0].Price = System.Math.Round((decimal)item.Value, digits,
                                                                                       System.MidpointRounding.AwayFromZero);
                                            var askValue = (decimal)item.Value + pips.AskPips /
                                                           (decimal)System.Math.Pow(10d, digits);
                                            // A zero quote gets no pips added, so AskPrice stays
                                            // at the rounded quote, which is 0.
                                            goods.AskPrice = (decimal)item.Value != 0
                                                                 ? System.Math.Round(askValue, digits, System.MidpointRounding.AwayFromZero)
                                                                 : goods.AskList[0].Price;
                                            break;
                                        case QuoteTikPart.Ask2:  // 卖二价
                                            // Depth levels two to five are written by index, so
                                            // AskList and BidList must already hold five entries
                                            // each.
                                            goods.AskList[1].Price = System.Math.Round((decimal)item.Value, digits,
                                                                                       System.MidpointRounding.AwayFromZero);
                                            break;
                                        case QuoteTikPart.Ask3:  // 卖三价
                                            goods.AskList[2].Price = System.Math.Round((decimal)item.Value, digits,
                                                                                       System.MidpointRounding.AwayFromZero);
                                            break;
                                        case QuoteTikPart.Ask4:  // 卖四价
                                            goods.AskList[3].Price = System.Math.Round((decimal)item.Value, digits,
                                                                                       System.MidpointRounding.AwayFromZero);
                                            break;
                                        case QuoteTikPart.Ask5:  // 卖五价
                                            goods.AskList[4].Price = System.Math.Round((decimal)item.Value, digits,
                                                                                       System.MidpointRounding.AwayFromZero);
                                            break;

                                        case QuoteTikPart.Bid:  // 买一价
                                            goods.BidList[0].Price = System.Math.Round((decimal)item.Value, digits,
                                                                                       System.MidpointRounding.AwayFromZero);
                                            // The bid side gets the same shift using BidPips. For
                                            // example, 100.5, digits 1 and BidPips 2 give 100.7.
                                            var bidValue = (decimal)item.Value + pips.BidPips /
                                                           (decimal)System.Math.Pow(10d, digits);
                                            // As on the ask side, a zero bid quote leaves BidPrice
                                            // at 0 with no pips added.
                                            goods.BidPrice = (decimal)item.Value != 0
                                                                 ? System.Math.Round(bidValue, digits, System.MidpointRounding.AwayFromZero)
                                                                 : goods.BidList[0].Price;
                                            break;
                                        case QuoteTikPart.Bid2:  //  买二价
                                            goods.BidList[1].Price = System.Math.Round((decimal)item.Value, digits,
                                                                                       System.MidpointRounding.AwayFromZero);
                                            break;
                                        case QuoteTikPart.Bid3:  //  买三价
                                            goods.BidList[2].Price = System.Math.Round((decimal)item.Value, digits,
                                                                                       System.MidpointRounding.AwayFromZero);
                                            break;
                                        case QuoteTikPart.Bid4:  //  买四价
                                            goods.BidList[3].Price = System.Math.Round((decimal)item.Value, digits,
                                                                                       System.MidpointRounding.AwayFromZero);
                                            break;
                                        case QuoteTikPart.Bid5:  //  买五价
                                            goods.BidList[4].Price = System.Math.Round((decimal)item.Value, digits,
                                                                                       System.MidpointRounding.AwayFromZero);
                                            break;

                                        case QuoteTikPart.AskVolume:  // 卖一叫卖量
                                            // The best ask volume fills both the summary AskVolume
                                            // and level one of the depth list.
                                            goods.AskVolume = (int)item.Value;
                                            goods.AskList[0].Volume = (int)item.Value;
                                            break;
                                        case QuoteTikPart.AskVolume2: // 卖二叫卖量
                                            goods.AskList[1].Volume = (int)item.Value;
                                            break;
                                        case QuoteTikPart.AskVolume3: // 卖三叫卖量
                                            goods.AskList[2].Volume = (int)item.Value;
                                            break;
                                        case QuoteTikPart.AskVolume4: // 卖四叫卖量
                                            goods.AskList[3].Volume = (int)item.Value;
                                            break;
                                        case QuoteTikPart.AskVolume5: // 卖五叫卖量
                                            goods.AskList[4].Volume = (int)item.Value;
                                            break;

                                        case QuoteTikPart.BidVolume:  // 买一叫买量
                                            // The best bid volume likewise fills both BidVolume
                                            // and level one of BidList.
                                            goods.BidVolume = (int)item.Value;
                                            goods.BidList[0].Volume = (int)item.Value;
                                            break;
                                        case QuoteTikPart.BidVolume2:  // 买二叫买量
                                            goods.BidList[1].Volume = (int)item.Value;
                                            break;
                                        case QuoteTikPart.BidVolume3:  // 买三叫买量
                                            goods.BidList[2].Volume = (int)item.Value;
                                            break;
                                        case QuoteTikPart.BidVolume4:  // 买四叫买量
                                            goods.BidList[3].Volume = (int)item.Value;
                                            break;
                                        case QuoteTikPart.BidVolume5:  // 买五叫买量
                                            goods.BidList[4].Volume = (int)item.Value;
                                            break;

                                        case QuoteTikPart.AskOrder:// 卖1叫卖委托笔数
                                            // Order counts go only into the per-level Order values
                                            // of the depth lists; no summary property holds them.
                                            goods.AskList[0].Order = (int)item.Value;
                                            break;
                                        case QuoteTikPart.AskOrder2:// 卖2叫卖委托笔数
                                            goods.AskList[1].Order = (int)item.Value;
                                            break;
                                        case QuoteTikPart.AskOrder3:// 卖3叫卖委托笔数
                                            goods.AskList[2].Order = (int)item.Value;
                                            break;
                                        case QuoteTikPart.AskOrder4:// 卖4叫卖委托笔数
                                            goods.AskList[3].Order = (int)item.Value;
                                            break;
                                        case QuoteTikPart.AskOrder5:// 卖5叫卖委托笔数
                                            goods.AskList[4].Order = (int)item.Value;
                                            break;


                                        case QuoteTikPart.BidOrder:// 买1叫买委托笔数
                                            goods.BidList[0].Order = (int)item.Value;
                                            break;
                                        case QuoteTikPart.BidOrder2:// 买2叫买委托笔数
                                            goods.BidList[1].Order = (int)item.Value;
                                            break;
                                        case QuoteTikPart.BidOrder3:// 买3叫买委托笔数
                                            goods.BidList[2].Order = (int)item.Value;
                                            break;
                                        case QuoteTikPart.BidOrder4:// 买4叫买委托笔数
                                            goods.BidList[3].Order = (int)item.Value;
                                            break;
                                        case QuoteTikPart.BidOrder5:// 买5叫买委托笔数
                                            goods.BidList[4].Order = (int)item.Value;
                                            break;
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    // The original exception is kept as the inner exception under
                                    // the generic unknown client error code.
                                    throw new ZalriliaException(ExceptionManager.UnknownClientErrorCode, ex);
                                }
                            }
                        }
                    }
                    // Goods not flagged for the quote list are never added, even though their base
                    // info was looked up.
                    goodsList.Add(goods);
                }
            }
            return goodsList;
        }
    }
}
