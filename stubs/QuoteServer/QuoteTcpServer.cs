// Stand-in for the raw TCP datagram quote server that the terminal's QuoteRealTimeProxy (QuotationProxy 1)
// talks to, built on Zalrilia.Communication.TcpServer at 127.0.0.1:<port>. Requests and answers as the
// client side writes and reads them (QuoteSubscribeHelper, QuoteDatagramAdater, MessageDataResolver):
// - Info_program (0x51), body the validate string: answered on Info_program with the goods sort table
//   (an XML dataset, rows SecCode, Exchange, Sort).
// - Subcribe_Quote (0x52), body 9 bytes a goods (exchange byte, " " + goods code padded to 8): replaces the
//   client's subscription; the latest tick of each goods is pushed at once and then every QuoteData.TickSeconds
//   as an Info_Distribute (0x50) datagram that holds a QuoteConverter packet.
// - QuoteHistory (0x40): answered on the same tag and session id, the body packed by MessageDataResolver:
//   day quotes (9 bytes a goods, type 0x39 in the second byte), otherwise a 20-byte query (exchange, sort,
//   type, goods code, 0, short count, int start, int end in seconds after 1970-01-01 08:00) for the trading
//   calendar (type 0x63), ticks (0x30, or 0x73 as the terminal asks) or bars (0x31 1 minute, 0x32 5, 0x33 30, 0x35 240, 0x34 day).
//   0x6c, which the terminal sends for its week chart, gets day bars; the ElroVan.Finance stand-in rolls such base bars up into the chart's cycle.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Zalrilia.Communication;
using Zalrilia.Messages;
using Zalrilia.Quote;

namespace QuoteServer
{
    public class QuoteTcpServer
    {
        static readonly DateTime BaseTime = new DateTime(1970, 1, 1, 8, 0, 0);
        readonly QuoteData data;
        readonly TcpServer server;
        readonly ConcurrentDictionary<string, Goods[]> subscriptions = new ConcurrentDictionary<string, Goods[]>();
        Timer timer;

        public QuoteTcpServer(QuoteData data, int port)
        {
            this.data = data;
            server = new TcpServer("127.0.0.1", port);
            server.MaxPacketLength = 1024 * 1024 * 8;
            server.DatagramReceived += Server_DatagramReceived;
            server.PointStateChanged += (sender, e) =>
            {
                Goods[] goods;
                if (e.State == CommunicationState.Closed || e.State == CommunicationState.Faulted) subscriptions.TryRemove(e.SessionId, out goods);
            };
        }

        public void Start()
        {
            server.Open();
            timer = new Timer(state => { foreach (var id in subscriptions.Keys) Push(id); }, null, QuoteData.TickSeconds * 1000, QuoteData.TickSeconds * 1000);
        }

        public void Stop()
        {
            timer.Dispose();
            server.Close();
        }

        void Server_DatagramReceived(object sender, DatagramEventArgs e)
        {
            TcpPoint point = server.GetClient(e.SessionId);
            byte[] body = e.Datagram.GetData() ?? new byte[0];
            switch ((PrimaryFunction)e.Datagram.Tag)
            {
                case PrimaryFunction.Info_program:
                    point.AsyncSend(MessageDataResolver.ToDatagram(MessageDataResolver.FromXmlDataSet(SortTable()), e.Datagram));
                    break;
                case PrimaryFunction.Subcribe_Quote:
                    var goods = new List<Goods>();
                    for (int i = 0; i + 9 <= body.Length; i += 9)
                    {
                        Goods g = data.Find(body[i], Encoding.ASCII.GetString(body, i + 1, 8).Trim());
                        if (g != null) goods.Add(g);
                    }
                    subscriptions[e.SessionId] = goods.ToArray();
                    Push(e.SessionId);
                    break;
                case PrimaryFunction.QuoteHistory:
                    point.AsyncSend(MessageDataResolver.ToDatagram(History(body), e.Datagram));
                    break;
            }
        }

        void Push(string sessionId)
        {
            TcpPoint point = server.GetClient(sessionId);
            Goods[] goods;
            if (point == null || !subscriptions.TryGetValue(sessionId, out goods)) return;
            foreach (Goods g in goods)
            {
                // The client reads the packet back with its resolver's ToByteArray, so the packet's header
                // travels in the datagram's Tag2, SessionId, Mode and Version.
                Datagram datagram = server.Resolver.FromByteArray(QuoteConverter.ToBuffer(data.Tik(g)));
                datagram.Tag = (byte)PrimaryFunction.Info_Distribute;
                point.AsyncSend(datagram);
            }
        }

        XmlDataSet SortTable()
        {
            var table = new XmlDataTable("GoodsSort");
            foreach (Goods g in data.Goods)
            {
                table.Add(new XmlDataRow
                {
                    new XmlFieldValue("SecCode", FieldValueType.String, g.GoodsCode),
                    new XmlFieldValue("Exchange", FieldValueType.String, g.ExchangeCode),
                    new XmlFieldValue("Sort", FieldValueType.String, g.Sort.ToString())
                });
            }
            var result = new XmlDataSet();
            result.Add(table);
            return result;
        }

        byte[] History(byte[] body)
        {
            using (var ms = new MemoryStream())
            using (var writer = new BinaryWriter(ms))
            {
                if (body.Length >= 9 && body.Length % 9 == 0 && body[1] == 0x39)
                {
                    // Day quotes: 181 bytes a goods.
                    for (int i = 0; i < body.Length; i += 9)
                    {
                        Goods g = data.Find(body[i], Encoding.ASCII.GetString(body, i + 2, 6).Trim());
                        if (g == null) continue;
                        DayQuote q = data.DayQuote(g);
                        writer.Write((byte)0x39);
                        writer.Write(byte.Parse(g.ExchangeCode));
                        writer.Write(Encoding.ASCII.GetBytes(g.GoodsCode.PadRight(7, '\0')), 0, 7);
                        writer.Write(0);
                        writer.Write((float)q.PreClose);
                        writer.Write(0);
                        writer.Write((float)q.Opened);
                        writer.Write((float)q.Highest);
                        writer.Write((float)q.Lowest);
                        writer.Write(Seconds(q.LastTime));
                        writer.Write((float)q.Last);
                        writer.Write(q.LastVolume);
                        writer.Write(0L);
                        writer.Write(0L);
                        writer.Write(q.TotalVolume);
                        writer.Write((double)q.TotalTurnover);
                        foreach (decimal bid in new[] { q.Bid, q.Bid2, q.Bid3, q.Bid4, q.Bid5 }) writer.Write((float)bid);
                        foreach (int volume in new[] { q.BidVolume, q.BidVolume2, q.BidVolume3, q.BidVolume4, q.BidVolume5 }) writer.Write(volume);
                        foreach (decimal ask in new[] { q.Ask, q.Ask2, q.Ask3, q.Ask4, q.Ask5 }) writer.Write((float)ask);
                        foreach (int volume in new[] { q.AskVolume, q.AskVolume2, q.AskVolume3, q.AskVolume4, q.AskVolume5 }) writer.Write(volume);
                        writer.Write((float)q.PreClose);
                        writer.Write((float)q.Settle);
                        writer.Write(q.PreHoldVolume);
                        writer.Write(0L);
                    }
                    return ms.ToArray();
                }
                if (body.Length < 20) return ms.ToArray();

                byte type = body[2];
                Goods goods = data.Find(body[0], Encoding.ASCII.GetString(body, 3, 6).Trim());
                short count = BitConverter.ToInt16(body, 10);
                int start = BitConverter.ToInt32(body, 12), end = BitConverter.ToInt32(body, 16);
                DateTime from = start > 0 ? BaseTime.AddSeconds(start) : DateTime.MinValue, to = end > 0 ? BaseTime.AddSeconds(end) : DateTime.MinValue;
                // Head of 10 bytes: type, exchange, goods code, sort, decimal places.
                writer.Write(type);
                writer.Write(body[0]);
                writer.Write(body, 3, 6);
                writer.Write(body[1]);
                writer.Write(goods == null ? (byte)0 : goods.DecimalPlace);
                if (type == 0x63)
                {
                    // Trading calendar: today's plan per exchange and sort in 32 bytes each, and 7 bytes
                    // of padding, as CovertHisOpenCloseTimes reads them.
                    foreach (SettlementPlan plan in data.Plans(DateTime.Today, DateTime.MinValue))
                    {
                        writer.Write(byte.Parse(plan.ExchangeCode));
                        writer.Write((byte)plan.Sort);
                        writer.Write((byte)0);
                        writer.Write(Seconds(plan.ExchangeDate));
                        writer.Write(0);
                        writer.Write(Seconds(plan.OpenTime));
                        writer.Write(Seconds(plan.CloseTime));
                        writer.Write(new byte[13]);
                    }
                    writer.Write(new byte[7]);
                    return ms.ToArray();
                }
                if (goods == null) return ms.ToArray();
                decimal scale = (decimal)Math.Pow(10, goods.DecimalPlace);
                if (type == 0x30 || type == 0x73)
                {
                    // Ticks, oldest first, 26 bytes each: time, price, volume, then 'B' or 'S' at the end.
                    List<HistoryTik> ticks = data.Ticks(goods, from, to, count);
                    ticks.Reverse();
                    for (int i = 0; i < ticks.Count; i++)
                    {
                        writer.Write(Seconds(ticks[i].AtTime));
                        writer.Write((int)(ticks[i].Price * scale));
                        writer.Write((int)ticks[i].Volume);
                        writer.Write(new byte[13]);
                        writer.Write((byte)(i > 0 && ticks[i].Price < ticks[i - 1].Price ? 'S' : 'B'));
                    }
                    return ms.ToArray();
                }
                int minutes = type == 0x31 ? 1 : type == 0x32 ? 5 : type == 0x33 ? 30 : type == 0x35 ? 240 : type == 0x34 || type == 0x6c ? 1440 : 0;
                if (minutes == 0) return ms.ToArray();
                // Bars, oldest first, 36 bytes each: time, open, high, low, close (prices times 10^decimal
                // places), volume and turnover as doubles.
                List<HistoryCycle> bars = data.Bars(goods, minutes, from, to, count);
                bars.Reverse();
                foreach (HistoryCycle bar in bars)
                {
                    writer.Write(Seconds(bar.StartTime));
                    foreach (decimal price in new[] { bar.Opened, bar.Highest, bar.Lowest, bar.Closed }) writer.Write((int)(price * scale));
                    writer.Write((double)bar.TotalVolume);
                    writer.Write((double)bar.TotalTurnover);
                }
                return ms.ToArray();
            }
        }

        static int Seconds(DateTime time)
        {
            return (int)(time - BaseTime).TotalSeconds;
        }
    }
}
