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

    public class QuoteDatagramAdater
    {
        private static DateTime BasicDateTime = new DateTime(1970, 1, 1, 8, 0, 0);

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
                byte[] historyData = this.GetResQuoteHistoryData(goods.ExchangeCode, goods.GoodsCode, QuoteHistoryRequestType.CycleMinute10Qty);
                data.AddRange(historyData);
            }
            datagram.SetData(data.ToArray());
            return datagram;
        }

        public Datagram QuoteTradeTime(List<QuoteGoods> quoteList)
        {
            if ((quoteList == null) || !quoteList.Any<QuoteGoods>())
            {
                throw new NullReferenceException();
            }
            Datagram datagram = new Datagram
            {
                Tag = 0x40,
                Tag2 = 0
            };
            List<byte> data = new List<byte>();
            byte[] historyData = GetResQuoteHistoryData("0", "0", 0, QuoteHistoryRequestType.TradingCalendar, 1, BasicDateTime, BasicDateTime);
            data.AddRange(historyData);
            datagram.SetData(data.ToArray());
            return datagram;
        }

        public Datagram GetResQuoteHistory(string exchange, string goodcode, byte groupid, QuoteHistoryRequestType type, short datalen, DateTime startDt, DateTime endDt, byte Tag2)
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

        public Datagram GetQuoteTick(string exchange, string goodcode, byte groupid, short datalen, DateTime startDt, DateTime endDt)
        {
            return this.GetResQuoteHistory(exchange, goodcode, groupid, QuoteHistoryRequestType.Tick, datalen, startDt, endDt, 0);
        }

        private byte[] GetResQuoteHistoryData(string exchange, string goodcode, byte groupid, QuoteHistoryRequestType type, short datalen, DateTime startDt, DateTime endDt)
        {
            byte[] buffer = null;
            goodcode = goodcode.PadLeft(6, ' ');
            TimeSpan span = (TimeSpan)(startDt - BasicDateTime);
            TimeSpan span2 = (TimeSpan)(endDt - BasicDateTime);
            byte[] bytes = BitConverter.GetBytes((int) span.TotalSeconds);
            byte[] buffer3 = BitConverter.GetBytes((int) span2.TotalSeconds);
            using (MemoryStream stream = new MemoryStream())
            {
                stream.WriteByte(byte.Parse(exchange));
                stream.WriteByte(groupid);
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

        public QuoteHistoryRequestType ConvertRequestType(TimeSpan timeSpan, short datalen, out short requetDatalen)
        {
            QuoteHistoryRequestType type;
            double num = timeSpan.TotalMinutes / 30.0;
            if (((int)timeSpan.TotalMinutes) / 30 != 0)
            {
                num = ((num % ((int)num)) == 0.0) ? num : (num + 1.0);
                type = QuoteHistoryRequestType.CycleMinute30Qty;
            }
            else if (((int)timeSpan.TotalMinutes) / 5 != 0)
            {
                type = QuoteHistoryRequestType.CycleMinute5Qty;
                num = timeSpan.TotalMinutes / 5.0;
                num = ((num % ((int)num)) == 0.0) ? num : (num + 1.0);
            }
            else
            {
                type = QuoteHistoryRequestType.CycleMinute1Qty;
                num = timeSpan.TotalMinutes / 5.0;
                num = ((num % ((int)num)) == 0.0) ? num : (num + 1.0);
            }
            try {
                requetDatalen = Convert.ToInt16((double)(num * datalen));
            }
            catch (OverflowException) {
                requetDatalen = 32767;
            }
            return type;
        }

        public List<IBarDataPoint> ConvertHistoryQuote(Datagram datagram)
        {
            byte[] nsrcData = MessageDataResolver.ByteArrayFromDatagram(datagram);
            List<IBarDataPoint> list = new List<IBarDataPoint>();
            HistoryDataStruct.HisQuoteRepHead head = new HistoryDataStruct.HisQuoteRepHead();
            int num = Marshal.SizeOf(head);
            if ((nsrcData == null) || (nsrcData.Length < num))
            {
                return list;
            }
            ArraySegment<byte> segment = new ArraySegment<byte>(nsrcData, 0, num);
            head = (HistoryDataStruct.HisQuoteRepHead) HistoryDataStruct.BytesToStruct(segment.Array, typeof(HistoryDataStruct.HisQuoteRepHead));
            int nDecPoint = head.nDecPoint;
            double num3 = Math.Pow(10.0, (double) nDecPoint);
            int num4 = Marshal.SizeOf(typeof(HistoryDataStruct.HisQuoteRep));
            int num5 = (nsrcData.Length - num) / num4;
            if (num5 > 0)
            {
                int num7 = 0;
                if (nDecPoint > 0)
                {
                    num7 = nDecPoint;
                }
                for (int i = 0; i < num5; i++)
                {
                    try
                    {
                        HistoryDataStruct.HisQuoteRep rep = new HistoryDataStruct.HisQuoteRep();
                        byte[] dst = new byte[num4];
                        int sourceIndex = num + (num4 * i);
                        Array.Copy(nsrcData, sourceIndex, dst, 0, num4);
                        rep = (HistoryDataStruct.HisQuoteRep) HistoryDataStruct.BytesToStruct(dst, typeof(HistoryDataStruct.HisQuoteRep));
                        DateTime time = BasicDateTime.AddSeconds((double) rep.lDataTime);
                        float num8 = (float) Math.Round((double) (((double) rep.lOpen) / num3), num7, MidpointRounding.AwayFromZero);
                        float num9 = (float) Math.Round((double) (((double) rep.lHigh) / num3), num7, MidpointRounding.AwayFromZero);
                        float num10 = (float) Math.Round((double) (((double) rep.lLow) / num3), num7, MidpointRounding.AwayFromZero);
                        float num11 = (float) Math.Round((double) (((double) rep.lClose) / num3), num7, MidpointRounding.AwayFromZero);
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

        public QuoteHistoryRequestType ConvertRequestType(CycleType cycleType, short datalen, out short requetDataLen)
        {
            QuoteHistoryRequestType type = QuoteHistoryRequestType.CycleMinute1Qty;
            double num = 1.0;
            switch (cycleType)
            {
                case CycleType.DayK:
                    type = QuoteHistoryRequestType.CycleMinute240Qty;
                    break;

                case CycleType.HourK:
                    type = QuoteHistoryRequestType.CycleMinute30Qty;
                    num = 2.0;
                    break;

                case CycleType.MinuteK:
                    type = QuoteHistoryRequestType.CycleMinute1Qty;
                    break;

                case CycleType.TenMinuteK:
                    type = QuoteHistoryRequestType.CycleMinute5Qty;
                    num = 2.0;
                    break;

                case CycleType.TwoHourK:
                    type = QuoteHistoryRequestType.CycleMinute30Qty;
                    num = 4.0;
                    break;

                case CycleType.FifteenMinuteK:
                    type = QuoteHistoryRequestType.CycleMinute5Qty;
                    num = 3.0;
                    break;

                case CycleType.ThreeHourK:
                    type = QuoteHistoryRequestType.CycleMinute30Qty;
                    num = 6.0;
                    break;

                case CycleType.FourHourK:
                    type = QuoteHistoryRequestType.CycleMinute30Qty;
                    num = 8.0;
                    break;

                case CycleType.ThreeMinuteK:
                    type = QuoteHistoryRequestType.CycleMinute1Qty;
                    num = 3.0;
                    break;

                case CycleType.ThirtyMinuteK:
                    type = QuoteHistoryRequestType.CycleMinute30Qty;
                    break;

                case CycleType.FiveMinuteK:
                    type = QuoteHistoryRequestType.CycleMinute5Qty;
                    break;

                case CycleType.SixtyMinuteK:
                    type = QuoteHistoryRequestType.CycleMinute30Qty;
                    num = 2.0;
                    break;

                case CycleType.NinetyMinuteK:
                    type = QuoteHistoryRequestType.CycleMinute30Qty;
                    num = 3.0;
                    break;

                case CycleType.MonthK:
                    type = QuoteHistoryRequestType.CycleDays1Qty;
                    break;

                case CycleType.QuarterK:
                    type = QuoteHistoryRequestType.CycleDays1Qty;
                    num = 3.0;
                    break;

                case CycleType.WeekK:
                    type = QuoteHistoryRequestType.CycleDays3Qty;
                    num = 3.0;
                    break;

                case CycleType.YearK:
                    type = QuoteHistoryRequestType.CycleDays1Qty;
                    num = 12.0;
                    break;
            }
            try
            {
                requetDataLen = Convert.ToInt16((double)(num * datalen));
            }
            catch (OverflowException)
            {
                requetDataLen = 0x7fff;
            }
            return type;
        }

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
                    QuoteGoods goods = quoteList.FirstOrDefault<QuoteGoods>(x => x.Symbol.ToLower() == tik.Symbol.ToLower());
                    if (goods != null)
                    {
                        num = (goods.GoodsParameters == null) ? 0 : goods.GoodsParameters.HqExchFigures;
                        goods.Date = tik.AtTime;
                        if ((goods.IsShowQuote && (tik.Fields != null)) && tik.Fields.Any<KeyValuePair<QuoteTikPart, object>>())
                        {
                            foreach (KeyValuePair<QuoteTikPart, object> pair in tik.Fields)
                            {
                                if (pair.Value != null)
                                {
                                    try
                                    {
                                        switch (pair.Key)
                                        {
                                            case QuoteTikPart.ClearPrice:
                                                goods.AveragePrice = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.Highest:
                                                goods.High = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.IncreaseByDay:
                                                goods.DayAddPositions = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.ClearVolume:
                                                goods.Positions = (long)pair.Value;
                                                break;

                                            case QuoteTikPart.New:
                                                goods.CurrentPrice = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.Curr:
                                                goods.CurrentVolume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.Lowest:
                                                goods.Low = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.Name:
                                                goods.Name = pair.Value.ToString();
                                                break;

                                            case QuoteTikPart.Open:
                                                goods.Open = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.PE:
                                                goods.PriceEarningRatio = (decimal)pair.Value;
                                                break;

                                            case QuoteTikPart.Close:
                                                goods.LastClose = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.CarryValue:
                                                goods.LastPositions = (long)pair.Value;
                                                break;

                                            case QuoteTikPart.LastClearPrice:
                                                goods.LastSettlement = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.ClearPrice2:
                                                goods.Settlement = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.TotalAmount:
                                                goods.TotalTurnover = (decimal)pair.Value;
                                                break;

                                            case QuoteTikPart.TotalVolume:
                                                goods.TotalVolume = (long)pair.Value;
                                                break;

                                            case QuoteTikPart.SellPrice1:
                                                {
                                                    goods.AskList[0].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                    decimal d = (decimal)pair.Value;
                                                    goods.AskPrice += Math.Round(d, num, MidpointRounding.AwayFromZero);
                                                    break;
                                                }
                                            case QuoteTikPart.SellPrice2:
                                                goods.AskList[1].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.SellPrice3:
                                                goods.AskList[2].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.SellPrice4:
                                                goods.AskList[3].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.SellPrice5:
                                                goods.AskList[4].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.BuyPrice1:
                                                {
                                                    goods.BidList[0].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                    decimal num11 = (decimal)pair.Value;
                                                    goods.BidPrice += Math.Round(num11, num, MidpointRounding.AwayFromZero);
                                                    break;
                                                }
                                            case QuoteTikPart.BuyPrice2:
                                                goods.BidList[1].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.BuyPrice3:
                                                goods.BidList[2].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.BuyPrice4:
                                                goods.BidList[3].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.BuyPrice5:
                                                goods.BidList[4].Price = Math.Round((decimal)pair.Value, num, MidpointRounding.AwayFromZero);
                                                break;

                                            case QuoteTikPart.SellVolume1:
                                                goods.AskVolume = (int)pair.Value;
                                                goods.AskList[0].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.SellVolume2:
                                                goods.AskList[1].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.SellVolume3:
                                                goods.AskList[2].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.SellVolume4:
                                                goods.AskList[3].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.SellVolume5:
                                                goods.AskList[4].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BuyVolume1:
                                                goods.BidVolume = (int)pair.Value;
                                                goods.BidList[0].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BuyVolume2:
                                                goods.BidList[1].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BuyVolume3:
                                                goods.BidList[2].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BuyVolume4:
                                                goods.BidList[3].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BuyVolume5:
                                                goods.BidList[4].Volume = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.SellOrderNum1:
                                                goods.AskList[0].Order = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.SellOrderNum2:
                                                goods.AskList[1].Order = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.SellOrderNum3:
                                                goods.AskList[2].Order = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.SellOrderNum4:
                                                goods.AskList[3].Order = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.SellOrderNum5:
                                                goods.AskList[4].Order = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BuyOrderNum1:
                                                goods.BidList[0].Order = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BuyOrderNum2:
                                                goods.BidList[1].Order = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BuyOrderNum3:
                                                goods.BidList[2].Order = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BuyOrderNum4:
                                                goods.BidList[3].Order = (int)pair.Value;
                                                break;

                                            case QuoteTikPart.BuyOrderNum5:
                                                goods.BidList[4].Order = (int)pair.Value;
                                                break;
                                        }
                                        localList.Add(goods);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return localList;
        }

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
                    string exchangeCode = nsrcData[startIndex + 1].ToString();
                    for (index = 0; index < 7; index++)
                    {
                        destinationArray[index] = nsrcData[(startIndex + index) + 2];
                    }
                    string goodsCode = Encoding.ASCII.GetString(destinationArray, 0, destinationArray.Length);
                    index = goodsCode.IndexOf('\0', 0);
                    if (index > 0)
                    {
                        goodsCode = goodsCode.Substring(0, index);
                    }
                    index = 0;
                    sourceIndex = 9;
                    item = new QuoteTik {
                        ExchangeCode = exchangeCode,
                        GoodsCode = goodsCode
                    };
                    double num7 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    decimal num8 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.Close] = num8;
                    sourceIndex += 4;
                    num7 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    num8 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.Open] = num8;
                    sourceIndex += 4;
                    num8 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.Highest] = num8;
                    sourceIndex += 4;
                    num8 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.Lowest] = num8;
                    sourceIndex += 4;
                    num7 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    if (num7 > 0.0)
                    {
                        item.AtTime = BasicDateTime.AddSeconds(num7);
                    }
                    sourceIndex += 4;
                    num8 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.New] = num8;
                    sourceIndex += 4;
                    int num9 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.Curr] = num9;
                    sourceIndex += 4;
                    num9 = (int) BitConverter.ToInt64(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 8;
                    num9 = (int) BitConverter.ToInt64(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 8;
                    long num10 = 0L;
                    num10 = BitConverter.ToInt64(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.TotalVolume] = num10;
                    sourceIndex += 8;
                    num8 = (decimal) BitConverter.ToDouble(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.TotalAmount] = num8;
                    sourceIndex += 8;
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
                    item.Fields[QuoteTikPart.BuyPrice1] = num11;
                    item.Fields[QuoteTikPart.BuyVolume1] = num9;
                    num9 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    item.Fields[QuoteTikPart.BuyPrice2] = num12;
                    item.Fields[QuoteTikPart.BuyVolume2] = num9;
                    num9 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    item.Fields[QuoteTikPart.BuyPrice3] = num13;
                    item.Fields[QuoteTikPart.BuyVolume3] = num9;
                    num9 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    item.Fields[QuoteTikPart.BuyPrice4] = num14;
                    item.Fields[QuoteTikPart.BuyVolume4] = num9;
                    num9 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    item.Fields[QuoteTikPart.BuyPrice5] = num15;
                    item.Fields[QuoteTikPart.BuyVolume5] = num9;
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
                    item.Fields[QuoteTikPart.SellPrice1] = num16;
                    item.Fields[QuoteTikPart.SellVolume1] = num21;
                    num21 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    item.Fields[QuoteTikPart.SellPrice2] = num17;
                    item.Fields[QuoteTikPart.SellVolume2] = num21;
                    num21 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    item.Fields[QuoteTikPart.SellPrice3] = num18;
                    item.Fields[QuoteTikPart.SellVolume3] = num21;
                    num21 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    item.Fields[QuoteTikPart.SellPrice4] = num19;
                    item.Fields[QuoteTikPart.SellVolume4] = num21;
                    num21 = BitConverter.ToInt32(nsrcData, sourceIndex + startIndex);
                    sourceIndex += 4;
                    item.Fields[QuoteTikPart.SellPrice5] = num20;
                    item.Fields[QuoteTikPart.SellVolume5] = num21;
                    num8 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.LastClearPrice] = num8;
                    sourceIndex += 4;
                    num8 = (decimal) BitConverter.ToSingle(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.ClearPrice2] = num8;
                    sourceIndex += 4;
                    num10 = BitConverter.ToInt64(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.CarryValue] = num10;
                    sourceIndex += 8;
                    num10 = BitConverter.ToInt64(nsrcData, sourceIndex + startIndex);
                    item.Fields[QuoteTikPart.ClearVolume] = num10;
                    sourceIndex += 8;
                    list.Add(item);
                }
            }
            return list;
        }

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
            int num4 = src[9];
            int num5 = (int)Math.Pow(10.0, (double)num4);
            List<SubPenData> list = new List<SubPenData>();
            for (int i = src.Length - 0x1a; i >= 10; i -= 0x1a)
            {
                SubPenData item = new SubPenData {
                    Time = BasicDateTime.AddSeconds((double) BitConverter.ToInt32(src, i)).ToString("HH:mm:ss")
                };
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
                i += 2;
                int num2 = BitConverter.ToInt32(src, i);
                i += 4;
                if (num2 > 0)
                {
                    item.TradeDate = BasicDateTime.AddSeconds((double) num2);
                }
                i += 4;
                List<OpenCloseDate> list2 = new List<OpenCloseDate>();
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

        public List<TradeDateRules> CovertOpenCloseTimes(Datagram datagram)
        {
            byte[] src = MessageDataResolver.ByteArrayFromDatagram(datagram);
            List<TradeDateRules> list = new List<TradeDateRules>();
            for (int i = 1; (i < src.Length) && ((src.Length - i) >= 0x19); i++)
            {
                TradeDateRules item = new TradeDateRules {
                    ExchangeCode = src[i]
                };
                i++;
                item.Sort = src[i];
                List<OpenCloseDate> list2 = new List<OpenCloseDate>();
                OpenCloseDate date = new OpenCloseDate();
                int num2 = BitConverter.ToInt32(src, i);
                date.OpenDate = BasicDateTime.AddSeconds((double) num2);
                i += 4;
                num2 = BitConverter.ToInt32(src, i);
                date.CloseDate = BasicDateTime.AddSeconds((double) num2);
                list2.Add(date);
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
                item.OpenCloseTimes = list2;
                list.Add(item);
            }
            return list;
        }
    }
}
