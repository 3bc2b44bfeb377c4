/*
 * Builds binary request payloads for quote history, tick and trading-calendar queries and wraps
 * them in Datagram objects. It also decodes binary replies into bars, QuoteTik snapshots,
 * SubPenData rows and TradeDateRules with open/close times. Requests are written field by field
 * into a MemoryStream by the two private GetResQuoteHistoryData overloads. The public builders
 * wrap that payload with Tag 0x40 and a Tag2 value. Replies are read from the byte array that
 * MessageDataResolver extracts from a Datagram, using fixed offsets and BitConverter in the
 * machine's byte order, and all timestamps in both directions are whole seconds counted from the
 * shared static BasicDateTime.
 */
namespace Zalrilia.ClientTerminal.DataAdapter
{
    using ZalriLia.Chart.Data.EnumTypes;
    using ZalriLia.Chart.Data.Interfaces;
    using ZalriLia.Chart.Data.Models;
    using Zalrilia.ClientTerminal.Data.Enums;
    using Zalrilia.ClientTerminal.Data.Model;
    using Zalrilia.ClientTerminal.Data.Model.Analysis;
    using Zalrilia.ClientTerminal.Data.Quote;
    using Zalrilia.Communication;
    using Zalrilia.Messages;
    using Zalrilia.Quote;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Holds no instance state; every method works only on its arguments and the static
    /// BasicDateTime, so one instance can serve any number of requests and replies.
    /// </summary>
    public class QuoteDatagramAdater
    {
        /// <summary>
        /// Reference point for every timestamp in this class: requests write (int)(t -
        /// BasicDateTime).TotalSeconds, and decoders turn a 32-bit second count back with
        /// BasicDateTime.AddSeconds. Changing it shifts all encoded and decoded times alike.
        /// </summary>
        private static DateTime BasicDateTime = new DateTime(1970, 1, 1, 8, 0, 0);

        /// <summary>
        /// Builds one datagram holding a short CycleMinute10Qty request for each goods,
        /// concatenated back to back in list order, with Tag2 1. A null or empty list yields null
        /// instead of a datagram.
        /// </summary>
        public Datagram PackQuoteDays(List<QuoteGoods> quoteList)
        {
            if ((quoteList == null) || !quoteList.Any<QuoteGoods>())
            {
                return null;
            }
            Datagram datagram = new Datagram
            {
                Tag = 0x40,
                Tag2 = 1
            };
            List<byte> data = new List<byte>();
            foreach (QuoteGoods goods in quoteList)
            {
                // Uses the three-argument overload, so each entry is an exchange byte, a type
                // byte, the space-padded code and a 0 byte: 9 bytes for a six-character ASCII
                // code. ExchangeCode must parse as a byte, or byte.Parse throws and no datagram is
                // returned.
                byte[] historyData = this.GetResQuoteHistoryData(goods.ExchangeCode, goods.GoodsCode, QuoteHistoryRequestType.CycleMinute10Qty);
                data.AddRange(historyData);
            }
            datagram.SetData(data.ToArray());
            return datagram;
        }

        /// <summary>
        /// Requests the trading calendar. The list is only checked for being non-empty; its items
        /// do not feed the payload, which always uses exchange "0", code "0", group 0, length 1 and
        /// both times equal to BasicDateTime.
        /// </summary>
        public Datagram QuoteTradeTime(List<QuoteGoods> quoteList)
        {
            if ((quoteList == null) || !quoteList.Any<QuoteGoods>())
            {
                // Unlike PackQuoteDays, a null or empty list throws here rather than returning
                // null, so callers must check the list before calling.
                throw new NullReferenceException();
            }
            Datagram datagram = new Datagram
            {
                Tag = 0x40,
                Tag2 = 0
            };
            List<byte> data = new List<byte>();
            // Both times equal BasicDateTime, so the start and end fields encode as 0 seconds, and
            // code "0" is padded to five spaces followed by "0".
            byte[] historyData = GetResQuoteHistoryData("0", "0", 0, QuoteHistoryRequestType.TradingCalendar, 1, BasicDateTime, BasicDateTime);
            data.AddRange(historyData);
            datagram.SetData(data.ToArray());
            return datagram;
        }

        /// <summary>
        /// General history request: one seven-field payload inside a datagram that, unlike the
        /// other builders here, also sets Mode and SessionId to 0 explicitly. Tag2 is 0 when the
        /// caller omits it.
        /// </summary>
        public Datagram GetResQuoteHistory(string exchange, string goodcode, byte groupid, QuoteHistoryRequestType type, short datalen, DateTime startDt, DateTime endDt, byte Tag2 = 0)
        {
            Datagram datagram = new Datagram
            {
                Mode = 0,
                SessionId = 0,
                Tag = 0x40,
                Tag2 = Tag2
            };
            byte[] historyData = this.GetResQuoteHistoryData(exchange, goodcode, groupid, type, datalen, startDt, endDt);
            datagram.SetData(historyData);
            return datagram;
        }

        /// <summary>
        /// Tick history shortcut: the same payload as GetResQuoteHistory with the type fixed to
        /// QuoteTik and Tag2 0.
        /// </summary>
        public Datagram GetQuoteTick(string exchange, string goodcode, byte groupid, short datalen, DateTime startDt, DateTime endDt)
        {
            return this.GetResQuoteHistory(exchange, goodcode, groupid, QuoteHistoryRequestType.QuoteTik, datalen, startDt, endDt, 0);
        }

        /// <summary>
        /// Writes the full history request in this fixed order: exchange byte, group byte, type
        /// byte, goods code, a 0 terminator, 2-byte length, then 4-byte start and 4-byte end second
        /// counts. For a six-byte padded code the result is 3 + 6 + 1 + 2 + 4 + 4 = 20 bytes.
        /// </summary>
        private byte[] GetResQuoteHistoryData(string exchange, string goodcode, byte groupid, QuoteHistoryRequestType type, short datalen, DateTime startDt, DateTime endDt)
        {
            byte[] buffer = null;
            // PadLeft only lengthens: "AB" becomes four spaces then "AB". A code longer than six
            // characters is kept whole, which makes the payload longer and moves every later
            // field.
            goodcode = goodcode.PadLeft(6, ' ');
            // Times earlier than BasicDateTime give negative spans. The (int) casts below drop any
            // fractional second, so 10.9 s encodes as 10.
            TimeSpan span = (TimeSpan)(startDt - BasicDateTime);
            TimeSpan span2 = (TimeSpan)(endDt - BasicDateTime);
            byte[] bytes = BitConverter.GetBytes((int) span.TotalSeconds);
            byte[] buffer3 = BitConverter.GetBytes((int) span2.TotalSeconds);
            using (MemoryStream stream = new MemoryStream())
            {
                // exchange must be a decimal string from 0 to 255. Anything else makes byte.Parse
                // throw before the buffer is returned.
                stream.WriteByte(byte.Parse(exchange));
                stream.WriteByte(groupid);
                // Convert.ToByte throws OverflowException if the enum's underlying value lies
                // outside 0–255.
                stream.WriteByte(Convert.ToByte(type));
                byte[] buffer4 = Encoding.UTF8.GetBytes(goodcode);
                stream.Write(buffer4, 0, buffer4.Length);
                stream.WriteByte(0);
                stream.Write(BitConverter.GetBytes(datalen), 0, 2);
                stream.Write(bytes, 0, 4);
                stream.Write(buffer3, 0, 4);
                buffer = stream.ToArray();
            }
            return buffer;
        }

        /// <summary>
        /// Chooses the coarsest of 30-minute, 5-minute or 1-minute bars that the span reaches, then
        /// scales datalen by how many of those bars fit in one span, adding one when that count is
        /// fractional. Example: 45 minutes gives 1.5 thirty-minute units; 1.5 % 1 is 0.5, so the
        /// factor becomes 2.5, and datalen 100 becomes 250 with type Minute30.
        /// </summary>
        public QuoteHistoryRequestType ConvertRequestType(TimeSpan timeSpan, short datalen, out short requetDatalen)
        {
            QuoteHistoryRequestType type;
            double num = timeSpan.TotalMinutes / 30.0;
            // Integer division on whole minutes picks the branch: 30 or more goes to Minute30, 5
            // or more to Minute5, and anything shorter to Minute.
            if (((int)timeSpan.TotalMinutes) / 30 != 0)
            {
                // num % (int)num is zero only for whole numbers. A fractional factor gets 1.0
                // added but keeps its fraction, so 75 minutes gives 2.5 and then 3.5, while 60
                // minutes stays 2.
                num = ((num % ((int)num)) == 0.0) ? num : (num + 1.0);
                type = QuoteHistoryRequestType.Minute30;
            }
            else if (((int)timeSpan.TotalMinutes) / 5 != 0)
            {
                type = QuoteHistoryRequestType.Minute5;
                num = timeSpan.TotalMinutes / 5.0;
                num = ((num % ((int)num)) == 0.0) ? num : (num + 1.0);
            }
            else
            {
                type = QuoteHistoryRequestType.Minute;
                num = timeSpan.TotalMinutes;
                // For spans under one minute (int)num is 0, and x % 0 on doubles is NaN, which
                // never equals 0.0. The factor therefore becomes num + 1: a zero span gives 1 and
                // 30 seconds gives 1.5.
                num = ((num % ((int)num)) == 0.0) ? num : (num + 1.0);
            }
            try {
                // Convert.ToInt16 rounds the product to the nearest integer, with halves going to
                // the even neighbour: 2.5 × 3 = 7.5 becomes 8, and 3.5 × 1 = 3.5 becomes 4.
                requetDatalen = Convert.ToInt16((double)(num * datalen));
            }
            catch (OverflowException) {
                // Any product outside the Int16 range, negative ones included, is replaced by the
                // maximum 32767.
                requetDatalen = 32767;
            }
            return type;
        }

        /// <summary>
        /// Decodes a history reply made of one HisQuoteRepHead followed by fixed-size HisQuoteRep
        /// records into bars, kept in wire order. Prices arrive as integers scaled by 10^nDecPoint,
        /// where nDecPoint comes from the header.
        /// </summary>
        public List<IBarDataPoint> ConvertHistoryQuote(Datagram datagram)
        {
            byte[] nsrcData = MessageDataResolver.ByteArrayFromDatagram(datagram);
            List<IBarDataPoint> list = new List<IBarDataPoint>();
            HistoryDataStruct.HisQuoteRepHead head = new HistoryDataStruct.HisQuoteRepHead();
            int num = Marshal.SizeOf(head);
            // A missing payload, or one shorter than the header, yields an empty list rather than
            // null.
            if ((nsrcData == null) || (nsrcData.Length < num))
            {
                return list;
            }
            ArraySegment<byte> segment = new ArraySegment<byte>(nsrcData, 0, num);
            // segment.Array is the whole buffer, not just the header slice, so the header is
            // expected at offset 0.
            head = (HistoryDataStruct.HisQuoteRepHead) HistoryDataStruct.BytesToStruct(segment.Array, typeof(HistoryDataStruct.HisQuoteRepHead));
            int nDecPoint = head.nDecPoint;
            double num3 = Math.Pow(10.0, (double) nDecPoint);
            int num4 = Marshal.SizeOf(typeof(HistoryDataStruct.HisQuoteRep));
            // Integer division drops any trailing bytes that do not make a full record; a reply
            // holding the header plus 2.5 records yields 2 bars.
            int num5 = (nsrcData.Length - num) / num4;
            if (num5 > 0)
            {
                int num7 = 0;
                // A negative nDecPoint keeps rounding at 0 digits, while num3 still becomes a
                // fraction (10^-1 = 0.1), so the division then multiplies the raw price by 10.
                if (nDecPoint > 0)
                {
                    num7 = nDecPoint;
                }
                for (int i = 0; i < num5; i++)
                {
                    // A record whose conversion throws OverflowException is dropped and decoding
                    // goes on with the next record; other exceptions are not caught here.
                    try
                    {
                        HistoryDataStruct.HisQuoteRep rep = new HistoryDataStruct.HisQuoteRep();
                        byte[] dst = new byte[num4];
                        // Record i starts at the header size plus i record sizes.
                        int sourceIndex = num + (num4 * i);
                        Array.Copy(nsrcData, sourceIndex, dst, 0, num4);
                        rep = (HistoryDataStruct.HisQuoteRep) HistoryDataStruct.BytesToStruct(dst, typeof(HistoryDataStruct.HisQuoteRep));
                        // lDataTime is a second count from BasicDateTime.
                        DateTime time = BasicDateTime.AddSeconds((double) rep.lDataTime);
                        // Example: with nDecPoint 2 and lOpen 123456, 123456 / 100 = 1234.56,
                        // which is rounded to 2 digits away from zero and then narrowed to float.
                        float num8 = (float) Math.Round((double) (((double) rep.lOpen) / num3), num7, MidpointRounding.AwayFromZero);
                        float num9 = (float) Math.Round((double) (((double) rep.lHigh) / num3), num7, MidpointRounding.AwayFromZero);
                        float num10 = (float) Math.Round((double) (((double) rep.lLow) / num3), num7, MidpointRounding.AwayFromZero);
                        float num11 = (float) Math.Round((double) (((double) rep.lClose) / num3), num7, MidpointRounding.AwayFromZero);
                        // dVolume fills both the sixth and the eighth constructor arguments, dCash
                        // fills the seventh, and the last argument is 0.
                        BarDataPoint item = new BarDataPoint(time, num8, num9, num10, num11, (float) rep.dVolume, (float) rep.dCash, (float) rep.dVolume, 0f);
                        list.Add(item);
                    }
                    catch (OverflowException)
                    {
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Maps a chart cycle to a base QuoteHistoryRequestType plus a multiplier for how many base
        /// bars make up one chart bar, then scales datalen by that multiplier. Example: Minute15
        /// maps to Minute5 × 3, so datalen 200 becomes 600.
        /// </summary>
        public QuoteHistoryRequestType ConvertRequestType(CycleType cycleType, short datalen, out short requetDataLen)
        {
            // These defaults apply to any cycle not listed below: Minute with factor 1, which
            // leaves datalen unchanged.
            QuoteHistoryRequestType type = QuoteHistoryRequestType.Minute;
            double num = 1.0;
            switch (cycleType)
            {
                // Day uses CycleMinute240Qty with factor 1, whereas Month, Quarter and Year build
                // on Day.
                case CycleType.Day:
                    type = QuoteHistoryRequestType.CycleMinute240Qty;
                    break;

                case CycleType.Hour:
                    type = QuoteHistoryRequestType.Minute30;
                    num = 2.0;
                    break;

                case CycleType.Minute:
                    type = QuoteHistoryRequestType.Minute;
                    break;

                case CycleType.Minute10:
                    type = QuoteHistoryRequestType.Minute5;
                    num = 2.0;
                    break;

                case CycleType.Minute120:
                    type = QuoteHistoryRequestType.Minute30;
                    num = 4.0;
                    break;

                case CycleType.Minute15:
                    type = QuoteHistoryRequestType.Minute5;
                    num = 3.0;
                    break;

                case CycleType.Minute180:
                    type = QuoteHistoryRequestType.Minute30;
                    num = 6.0;
                    break;

                case CycleType.Minute240:
                    type = QuoteHistoryRequestType.Minute30;
                    num = 8.0;
                    break;

                case CycleType.Minute3:
                    type = QuoteHistoryRequestType.Minute;
                    num = 3.0;
                    break;

                case CycleType.Minute30:
                    type = QuoteHistoryRequestType.Minute30;
                    break;

                case CycleType.Minute5:
                    type = QuoteHistoryRequestType.Minute5;
                    break;

                case CycleType.Minute60:
                    type = QuoteHistoryRequestType.Minute30;
                    num = 2.0;
                    break;

                case CycleType.Minute90:
                    type = QuoteHistoryRequestType.Minute30;
                    num = 3.0;
                    break;

                case CycleType.Month:
                    type = QuoteHistoryRequestType.Day;
                    break;

                case CycleType.Quarter:
                    type = QuoteHistoryRequestType.Day;
                    num = 3.0;
                    break;

                // Week is built from CycleDays3Qty at factor 3.
                case CycleType.Week:
                    type = QuoteHistoryRequestType.CycleDays3Qty;
                    num = 3.0;
                    break;

                // Year uses Day bars with factor 12.
                case CycleType.Year:
                    type = QuoteHistoryRequestType.Day;
                    num = 12.0;
                    break;
            }
            try
            {
                // num is always a whole number here, so the product is exact unless it leaves the
                // Int16 range.
                requetDataLen = Convert.ToInt16((double)(num * datalen));
            }
            catch (OverflowException)
            {
                // 0x7fff is 32767, the Int16 maximum. For example, datalen 3000 with Year's factor
                // 12 gives 36000 and lands here.
                requetDataLen = 0x7fff;
            }
            return type;
        }

        /// <summary>
        /// Short request with no group, length or time fields: exchange byte, type byte,
        /// space-padded code and a 0 terminator.
        /// </summary>
        private byte[] GetResQuoteHistoryData(string exchange, string goodcode, QuoteHistoryRequestType type)
        {
            byte[] buffer = null;
            goodcode = goodcode.PadLeft(6, ' ');
            using (MemoryStream stream = new MemoryStream())
            {
                stream.WriteByte(byte.Parse(exchange));
                stream.WriteByte(Convert.ToByte(type));
                byte[] buffer2 = Encoding.UTF8.GetBytes(goodcode);
                stream.Write(buffer2, 0, buffer2.Length);
                stream.WriteByte(0);
                buffer = stream.ToArray();
            }
            return buffer;
        }

        /// <summary>
        /// Applies a tick buffer to the caller's goods objects in place and returns the ones that
        /// were updated. Each tick is matched to the first goods whose Symbol equals its own after
        /// ToLower on both sides, and ticks with no match are ignored.
        /// </summary>
        private List<QuoteGoods> ConvertLocalGoods(Datagram datagram, List<QuoteGoods> quoteList)
        {
            byte[] data = datagram.GetData();
            QuoteTik[] inTik = QuoteConverter.FromBuffer(data);
            List<QuoteGoods> localList = new List<QuoteGoods>();
            foreach (QuoteTik tik in inTik)
            {
                if (tik != null)
                {
                    int num = 0;
                    // Matching runs once per tick, so two ticks with the same symbol update the
                    // same goods object and add it to the result twice.
                    QuoteGoods goods = quoteList.FirstOrDefault<QuoteGoods>(x => x.Symbol.ToLower() == tik.Symbol.ToLower());
                    if (goods != null)
                    {
                        // Price fields are rounded to HqExchFigures decimal places, or to whole
                        // numbers when GoodsParameters is null.
                        num = (goods.GoodsParameters == null) ? 0 : goods.GoodsParameters.HqExchFigures;
                        // Date is set on every matched goods, even when IsShowQuote is false or
                        // the tick has no fields; only goods with both conditions met are added to
                        // the result.
                        goods.Date = tik.AtTime;
                        if ((goods.IsShowQuote && (tik.Fields != null)) && tik.Fields.Any<KeyValuePair<QuoteTikPart, object>>())
                        {
                            foreach (KeyValuePair<QuoteTikPart, object> pair in tik.Fields)
                            {
                                // Null values are skipped, so the existing goods property stays as
                                // it was.
                                if (pair.Value != null)
                                {
                                    // Each field is converted on its own. An exception, such as
                                    // unboxing a boxed int as decimal or a depth index beyond
                                    // AskList or BidList, skips only that field.
                                    try
                                    {
                                        switch (pair.Key)
                                        {
                                            case QuoteTikPart.Average:
                                                goods.AveragePrice = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.Highest:
                                                goods.High = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.HoldIncrement:
                                                goods.DayAddPositions = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.HoldVolume:
                                                goods.Positions = (long)pair.Value;
                                                break;

                                            case QuoteTikPart.Last:
                                                goods.CurrentPrice = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.LastVolume:
                                                goods.CurrentVolume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.Lowest:
                                                goods.Low = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.Name:
                                                goods.Name = pair.Value.ToString();
                                                break;

                                            case QuoteTikPart.Opened:
                                                goods.Open = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.PE1:
                                                // PE1 and TotalTurnover are stored without rounding,
                                                // unlike the price fields.
                                                goods.PriceEarningRatio = (decimal)pair.Value;
                                                break;

                                            case QuoteTikPart.PreClose:
                                                goods.LastClose = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.PreHoldVolume:
                                                goods.LastPositions = (long)pair.Value;
                                                break;

                                            case QuoteTikPart.PreSettle:
                                                goods.LastSettlement = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.Settle:
                                                goods.Settlement = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.TotalTurnover:
                                                goods.TotalTurnover = (decimal)pair.Value;
                                                break;

                                            case QuoteTikPart.TotalVolume:
                                                goods.TotalVolume = (long)pair.Value;
                                                break;

                                            case QuoteTikPart.Ask:
                                                {
                                                    // Level-one ask writes the same rounded value to
                                                    // both the first depth entry and AskPrice.
                                                    goods.AskList[0].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                    decimal d = (decimal)pair.Value;
                                                    goods.AskPrice = Math.Round(d, num, MidpointRounding.AwayFromZero);
                                                    break;
                                                }
                                            case QuoteTikPart.Ask2:
                                                goods.AskList[1].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.Ask3:
                                                goods.AskList[2].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.Ask4:
                                                goods.AskList[3].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.Ask5:
                                                goods.AskList[4].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.Bid:
                                                {
                                                    goods.BidList[0].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                    decimal num11 = (decimal)pair.Value;
                                                    goods.BidPrice = Math.Round(num11, num, MidpointRounding.AwayFromZero);
                                                    break;
                                                }
                                            case QuoteTikPart.Bid2:
                                                goods.BidList[1].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.Bid3:
                                                goods.BidList[2].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.Bid4:
                                                goods.BidList[3].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.Bid5:
                                                goods.BidList[4].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            // AskVolume sets both AskVolume and the first depth
                                            // entry, while levels 2 to 5 only touch AskList.
                                            case QuoteTikPart.AskVolume:
                                                goods.AskVolume = (int)pair.Value;
                                                goods.AskList[0].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.AskVolume2:
                                                goods.AskList[1].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.AskVolume3:
                                                goods.AskList[2].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.AskVolume4:
                                                goods.AskList[3].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.AskVolume5:
                                                goods.AskList[4].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BidVolume:
                                                goods.BidVolume = (int)pair.Value;
                                                goods.BidList[0].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BidVolume2:
                                                goods.BidList[1].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BidVolume3:
                                                goods.BidList[2].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BidVolume4:
                                                goods.BidList[3].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BidVolume5:
                                                goods.BidList[4].Volume = (int)pair.Value;
                                                break;

                                            // Order counts are kept only in the depth lists; no
                                            // top-level property receives them.
                                            case QuoteTikPart.AskOrder:
                                                goods.AskList[0].Order = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.AskOrder2:
                                                goods.AskList[1].Order = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.AskOrder3:
                                                goods.AskList[2].Order = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.AskOrder4:
                                                goods.AskList[3].Order = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.AskOrder5:
                                                goods.AskList[4].Order = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BidOrder:
                                                goods.BidList[0].Order = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BidOrder2:
                                                goods.BidList[1].Order = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BidOrder3:
                                                goods.BidList[2].Order = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BidOrder4:
                                                goods.BidList[3].Order = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BidOrder5:
                                                goods.BidList[4].Order = (int)pair.Value;
                                                break;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                            localList.Add(goods);
                        }
                    }
                }
            }
            return localList;
        }

        /// <summary>
        /// Splits the payload into 181-byte (0xb5) records and decodes each one into a QuoteTik by
        /// fixed offsets. Bytes after the last whole record are ignored, and a payload shorter than
        /// one record gives an empty list.
        /// </summary>
        public List<QuoteTik> ConvertToQuoteTik(Datagram datagram)
        {
            byte[] nsrcData = MessageDataResolver.ByteArrayFromDatagram(datagram);
            List<QuoteTik> list = new List<QuoteTik>();
            int length = 7;
            byte[] destinationArray = new byte[length];
            int num2 = 0xb5;
            if ((nsrcData != null) && (nsrcData.Length >= num2))
            {
                int num3 = nsrcData.Length / num2;
                QuoteTik item = null;
                int sourceIndex = 0;
                int index = 0;
                for (int i = 0; i < num3; i++)
                {
                    int startIndex = i * num2;
                    // Record byte 0 is not read. Byte 1 is the exchange number, turned into a
                    // decimal string such as "5".
                    string exchangeCode = nsrcData[startIndex + 1].ToString();
                    // The goods code occupies record bytes 2 to 8, seven ASCII bytes in all.
                    for (index = 0; index < 7; index++)
                    {
                        destinationArray[index] = nsrcData[(startIndex + index) + 2];
                    }
                    string goodsCode = Encoding.ASCII.GetString(destinationArray, 0, destinationArray.Length);
                    index = goodsCode.IndexOf('\0', 0);
                    // The code is cut at the first NUL only when that NUL is not the very first
                    // byte.
                    if (index > 0)
                    {
                        goodsCode = goodsCode.Substring(0, index);
                    }
                    index = 0;
                    // From here on, sourceIndex is an offset within the record and is added to
                    // startIndex on each read.
                    sourceIndex = 9;
                    item = new QuoteTik {
                        ExchangeCode = exchangeCode,
                        GoodsCode = goodsCode
                    };
                    // Offsets 9 and 17 hold 4-byte ints that are read into num7 and then
                    // overwritten; neither reaches Fields.
                    double num7 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    // Each float price passes through (decimal), which keeps at most seven
                    // significant digits of the float.
                    decimal num8 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.PreClose] = num8;
                    sourceIndex += 4;
                    num7 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    num8 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.Opened] = num8;
                    sourceIndex += 4;
                    num8 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.Highest] = num8;
                    sourceIndex += 4;
                    num8 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.Lowest] = num8;
                    sourceIndex += 4;
                    num7 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    // A time of 0 or less leaves AtTime at its default instead of mapping to
                    // BasicDateTime.
                    if (num7 > 0.0)
                    {
                        item.AtTime = BasicDateTime.AddSeconds(num7);
                    }
                    sourceIndex += 4;
                    num8 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.Last] = num8;
                    sourceIndex += 4;
                    int num9 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.LastVolume] = num9;
                    sourceIndex += 4;
                    // Offsets 45 and 53 hold two 8-byte integers that are read but not stored.
                    num9 = (int) BitConverter.ToInt64(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 8;
                    num9 = (int) BitConverter.ToInt64(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 8;
                    // The boxed types matter to anyone unboxing Fields: TotalVolume and both hold
                    // volumes are long, volumes are int, and prices and turnover are decimal.
                    // ConvertLocalGoods uses the same casts.
                    long num10 = 0L;
                    num10 = BitConverter.ToInt64(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.TotalVolume] = num10;
                    sourceIndex += 8;
                    num8 = (decimal) BitConverter.ToDouble(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.TotalTurnover] = num8;
                    sourceIndex += 8;
                    // The depth block stores five bid prices at offsets 77–96 and then five bid
                    // volumes at 97–116. The prices go into locals first, and each one is paired
                    // with its volume as the volumes are read; asks follow with the same layout at
                    // 117–156.
                    decimal num11 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    decimal num12 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    decimal num13 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    decimal num14 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    decimal num15 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    num9 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    item.Fields[QuoteTikPart.Bid] = num11;
                    item.Fields[QuoteTikPart.BidVolume] = num9;
                    num9 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    item.Fields[QuoteTikPart.Bid2] = num12;
                    item.Fields[QuoteTikPart.BidVolume2] = num9;
                    num9 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    item.Fields[QuoteTikPart.Bid3] = num13;
                    item.Fields[QuoteTikPart.BidVolume3] = num9;
                    num9 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    item.Fields[QuoteTikPart.Bid4] = num14;
                    item.Fields[QuoteTikPart.BidVolume4] = num9;
                    num9 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    item.Fields[QuoteTikPart.Bid5] = num15;
                    item.Fields[QuoteTikPart.BidVolume5] = num9;
                    decimal num16 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    decimal num17 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    decimal num18 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    decimal num19 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    decimal num20 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    int num21 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    item.Fields[QuoteTikPart.Ask] = num16;
                    item.Fields[QuoteTikPart.AskVolume] = num21;
                    num21 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    item.Fields[QuoteTikPart.Ask2] = num17;
                    item.Fields[QuoteTikPart.AskVolume2] = num21;
                    num21 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    item.Fields[QuoteTikPart.Ask3] = num18;
                    item.Fields[QuoteTikPart.AskVolume3] = num21;
                    num21 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    item.Fields[QuoteTikPart.Ask4] = num19;
                    item.Fields[QuoteTikPart.AskVolume4] = num21;
                    num21 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    item.Fields[QuoteTikPart.Ask5] = num20;
                    item.Fields[QuoteTikPart.AskVolume5] = num21;
                    // The record ends with pre-settle and settle floats at 157 and 161 and two
                    // 8-byte hold volumes at 165 and 173, reaching byte 180, the last of the 181.
                    num8 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.PreSettle] = num8;
                    sourceIndex += 4;
                    num8 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.Settle] = num8;
                    sourceIndex += 4;
                    num10 = BitConverter.ToInt64(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.PreHoldVolume] = num10;
                    sourceIndex += 8;
                    num10 = BitConverter.ToInt64(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.HoldVolume] = num10;
                    sourceIndex += 8;
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Decodes a reply made of a 10-byte header followed by 26-byte (0x1a) rows into
        /// SubPenData, and also returns the exchange and goods codes from the header. Payloads
        /// under 10 bytes give empty codes and an empty list.
        /// </summary>
        public List<SubPenData> ConvertSubPen(Datagram datagram, out string exchangeCode, out string goodsCode)
        {
            byte[] src = MessageDataResolver.ByteArrayFromDatagram(datagram);
            if ((src == null) || (src.Length < 10))
            {
                exchangeCode = string.Empty;
                goodsCode = string.Empty;
                return new List<SubPenData>();
            }
            exchangeCode = src[1].ToString();
            int num = 6;
            byte[] dst = new byte[num];
            int num2 = 0;
            int index = 0;
            // The code spans bytes 2 to 7 and stops at the first zero byte; spaces are then
            // removed, so "  AB12" becomes "AB12". Byte 8 is not read.
            for (index = 2; index < 8; index++)
            {
                if (Convert.ToInt32(src[index]) <= 0)
                {
                    break;
                }
                dst[index - 2] = src[index];
                num2++;
            }
            goodsCode = Encoding.ASCII.GetString(dst, 0, num2).Replace(" ", "");
            // Byte 9 gives the number of decimal places for row prices: 2 means raw prices are
            // divided by 100.
            int num4 = src[9];
            int num5 = (int)Math.Pow(10.0, (double)num4);
            List<SubPenData> list = new List<SubPenData>();
            // Rows are walked from the end back toward offset 10, so the list comes out in reverse
            // wire order. Alignment starts from the end: with 62 bytes the rows start at 36 and
            // 10, but with 60 bytes only the row at 34 is read and bytes 10 to 33 are skipped.
            for (int i = src.Length - 0x1a; i >= 10; i -= 0x1a)
            {
                // Row layout: seconds at +0, kept only as HH:mm:ss so the date is dropped, price
                // at +4, quantity at +8 and a one-character remark at +25; bytes +12 to +24 are
                // not read.
                SubPenData item = new SubPenData {
                    Time = BasicDateTime.AddSeconds((double) BitConverter.ToInt32(src, i)).ToString("HH:mm:ss")
                };
                // Example: raw 12345 with 2 decimals gives 123.45. Rows whose price is zero or
                // negative are dropped.
                decimal num7 = (decimal) BitConverter.ToInt32(src, i + 4) / num5;
                if (num7 > 0M)
                {
                    item.Price = num7;
                    int num8 = BitConverter.ToInt32(src, i + 8);
                    char ch = (char) src[i + 0x19];
                    item.CompleteQte = num8;
                    item.Remark = ch.ToString();
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Decodes trading-calendar entries starting at offset 10, each holding an exchange, a sort
        /// byte, a trade date and up to three open/close pairs. The loop runs while at least 39
        /// bytes remain from i. The body advances i field by field and the for statement adds one
        /// more each pass, so any change to the body's increments moves where the next entry is
        /// read.
        /// </summary>
        public List<TradeDateRules> CovertHisOpenCloseTimes(Datagram datagram)
        {
            byte[] src = MessageDataResolver.ByteArrayFromDatagram(datagram);
            List<TradeDateRules> list = new List<TradeDateRules>();
            for (int i = 10; (i < src.Length) && ((src.Length - i) >= 0x27); i++)
            {
                TradeDateRules item = new TradeDateRules {
                    ExchangeCode = src[i]
                };
                i++;
                item.Sort = src[i];
                // One byte is skipped after the sort byte, so the trade date starts three bytes
                // past the exchange byte.
                i += 2;
                int num2 = BitConverter.ToInt32(src, i);
                i += 4;
                // A trade date of 0 or less leaves TradeDate at its default.
                if (num2 > 0)
                {
                    item.TradeDate = BasicDateTime.AddSeconds((double) num2);
                }
                // Four bytes after the trade date are skipped before the first pair.
                i += 4;
                List<OpenCloseDate> list2 = new List<OpenCloseDate>();
                // The first open/close pair is always added, even when both values are 0, in which
                // case they map to BasicDateTime itself.
                OpenCloseDate date2 = new OpenCloseDate();
                num2 = BitConverter.ToInt32(src, i);
                date2.OpenDate = BasicDateTime.AddSeconds((double) num2);
                i += 4;
                num2 = BitConverter.ToInt32(src, i);
                date2.CloseDate = BasicDateTime.AddSeconds((double) num2);
                list2.Add(date2);
                date2 = new OpenCloseDate();
                i += 4;
                num2 = BitConverter.ToInt32(src, i);
                // The second and third pairs are added only when their close time is non-zero. A
                // zero open with a non-zero close still adds the pair, with OpenDate left unset.
                if (num2 != 0)
                {
                    date2.OpenDate = BasicDateTime.AddSeconds((double) num2);
                }
                i += 4;
                num2 = BitConverter.ToInt32(src, i);
                if (num2 != 0)
                {
                    date2.CloseDate = BasicDateTime.AddSeconds((double) num2);
                    list2.Add(date2);
                }
                date2 = new OpenCloseDate();
                i += 4;
                num2 = BitConverter.ToInt32(src, i);
                if (num2 != 0)
                {
                    date2.OpenDate = BasicDateTime.AddSeconds((double) num2);
                }
                i += 4;
                num2 = BitConverter.ToInt32(src, i);
                if (num2 != 0)
                {
                    date2.CloseDate = BasicDateTime.AddSeconds((double) num2);
                    list2.Add(date2);
                }
                item.OpenCloseTimes = list2;
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Uses the same pair decoding as CovertHisOpenCloseTimes but without a trade date. Entries
        /// start at offset 1 and hold exchange and sort bytes followed by three open/close pairs,
        /// and the loop runs while at least 26 bytes remain from i.
        /// </summary>
        public List<TradeDateRules> CovertOpenCloseTimes(Datagram datagram)
        {
            byte[] src = MessageDataResolver.ByteArrayFromDatagram(datagram);
            List<TradeDateRules> list = new List<TradeDateRules>();
            // As in the historical variant, i moves through the body field by field and the for
            // statement adds one more each pass.
            for (int i = 1; (i < src.Length) && ((src.Length - i) >= 0x1a); i++)
            {
                TradeDateRules item = new TradeDateRules {
                    ExchangeCode = src[i]
                };
                i++;
                item.Sort = src[i];
                // Only one increment follows the sort byte here, so the first open time sits two
                // bytes after the exchange byte.
                i++;
                List<OpenCloseDate> list2 = new List<OpenCloseDate>();
                OpenCloseDate date = new OpenCloseDate();
                // The first pair is always kept; a zero here maps to BasicDateTime rather than
                // being skipped.
                int num2 = BitConverter.ToInt32(src, i);
                date.OpenDate = BasicDateTime.AddSeconds((double) num2);
                i += 4;
                num2 = BitConverter.ToInt32(src, i);
                date.CloseDate = BasicDateTime.AddSeconds((double) num2);
                list2.Add(date);
                date = new OpenCloseDate();
                i += 4;
                // Later pairs follow the same rule as in the historical variant: each is kept only
                // when its close value is non-zero.
                num2 = BitConverter.ToInt32(src, i);
                if (num2 != 0)
                {
                    date.OpenDate = BasicDateTime.AddSeconds((double) num2);
                }
                i += 4;
                num2 = BitConverter.ToInt32(src, i);
                if (num2 != 0)
                {
                    date.CloseDate = BasicDateTime.AddSeconds((double) num2);
                    list2.Add(date);
                }
                date = new OpenCloseDate();
                i += 4;
                num2 = BitConverter.ToInt32(src, i);
                if (num2 != 0)
                {
                    date.OpenDate = BasicDateTime.AddSeconds((double) num2);
                }
                i += 4;
                num2 = BitConverter.ToInt32(src, i);
                if (num2 != 0)
                {
                    date.CloseDate = BasicDateTime.AddSeconds((double) num2);
                    list2.Add(date);
                }
                // Each entry gets its own list of one to three pairs.
                item.OpenCloseTimes = list2;
                list.Add(item);
            }
            return list;
        }
    }
}
