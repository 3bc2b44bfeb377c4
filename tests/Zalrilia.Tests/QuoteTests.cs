/*
 * Sends one quote tick through QuoteConverter's byte form and the datagram resolver and reads it
 * back field by field. It also rolls unordered day bars up into week bars with CalcGTDayQuote,
 * checking their order, prices and volume.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zalrilia.Messages;
using Zalrilia.Quote;
using Zalrilia.Quote.HistoryClient;

namespace Zalrilia.Tests {
    public class QuoteTests {
        [Fact]
        public void TickPacketTravelsAsAQuoteDatagramAndReadsBack() {
            var tik = new QuoteTik { ExchangeCode = "1", GoodsCode = "AG0001", Sort = 2, AtTime = new DateTime(2024, 3, 1, 9, 30, 15) };
            tik.Fields.Add(QuoteTikPart.Last, 4521.5m);
            tik.Fields.Add(QuoteTikPart.LastVolume, 3);
            // 12345678901 exceeds Int32.MaxValue, so this checks that a long volume survives the
            // packet.
            tik.Fields.Add(QuoteTikPart.TotalVolume, 12345678901L);
            byte[] packet = QuoteConverter.ToBuffer(tik);

            var datagram = new QuoteDatagramResolver().FromByteArray(packet);
            Assert.Equal((byte)PrimaryFunction.Quote, datagram.Tag);
            var back = Assert.Single(QuoteConverter.FromBuffer(datagram.GetData()));
            // The symbol read back is the exchange code right-aligned to three characters, then
            // the goods code: "1" and "AG0001" give "  1AG0001".
            Assert.Equal("  1AG0001", back.Symbol);
            Assert.Equal(2, back.Sort);
            Assert.Equal(tik.AtTime, back.AtTime);
            Assert.Equal(4521.5m, back.Fields[QuoteTikPart.Last]);
            Assert.Equal(3, back.Fields[QuoteTikPart.LastVolume]);
            Assert.Equal(12345678901L, back.Fields[QuoteTikPart.TotalVolume]);
        }

        [Fact]
        public void DayBarsRollUpIntoWeekBars() {
            var monday = new DateTime(2024, 3, 4);
            var days = new List<HistoryCycle> {
                new HistoryCycle { StartTime = monday.AddDays(2), Opened = 11, Highest = 15, Lowest = 10, Closed = 14, TotalVolume = 5 },
                new HistoryCycle { StartTime = monday, Opened = 10, Highest = 12, Lowest = 9, Closed = 11, TotalVolume = 3 },
                new HistoryCycle { StartTime = monday.AddDays(7), Opened = 20, Highest = 21, Lowest = 19, Closed = 20, TotalVolume = 1 },
            };
            // 4 March 2024 is a Monday: the 4th and 6th share a week and the 11th starts the next,
            // so two weeks come back, newest first.
            var weeks = new CalcGTDayQuote(Cycle.Week).GetHistoryCycle(days);
            Assert.Equal(new[] { monday.AddDays(7), monday }, weeks.Select(w => w.StartTime));
            var first = weeks[1];
            // The first week opens at Monday's 10 and closes at Wednesday's 14 although Wednesday
            // was listed first; its high is max(12, 15) = 15 and its low is min(9, 10) = 9.
            Assert.Equal(new[] { 10m, 15m, 9m, 14m }, new[] { first.Opened, first.Highest, first.Lowest, first.Closed });
            // The week's volume is the sum of its days: 3 + 5 = 8.
            Assert.Equal(8, first.TotalVolume);
        }
    }
}
