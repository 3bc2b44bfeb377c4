/*
 * Converts between quote records and the binary price frame. FromBuffer reads exchange code, sort
 * and a seconds count from a fixed header, decodes the rest as UTF-8 text, splits it into records
 * at PriceSplit characters and each record into key/value fields, building one QuoteTik per
 * record. The two ToBuffer overloads do the reverse: one frame for a single quote, or one frame
 * per run of consecutive quotes sharing exchange code and sort. Each frame's bytes 1–4 are patched
 * with the frame's total length once it is complete.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Zalrilia.Log;
using Zalrilia.Messages;

namespace Zalrilia.Quote
{
    /// <summary>
    /// 行情数据转换器
    /// </summary>
    public static class QuoteConverter
    {
        /// <summary>
        /// 行情时间基值
        /// </summary>
        static readonly DateTime BaseTime = new DateTime(1970, 1, 1, 8, 0, 0);

        /// <summary>
        /// 二进制序列转行情数据
        /// </summary>
        /// <param name="buffer">二进制序列。</param>
        /// <returns>行情数据列表。</returns>
        public static QuoteTik[] FromBuffer(byte[] buffer)
        {
            // Buffers shorter than 23 bytes give null; any longer buffer gives an array, which may
            // be empty when no record survives.
            if (buffer == null || buffer.Length<23)
            {
                return null;
            }

            // Header read here: byte 6 is the exchange code, kept as decimal text (byte 5 becomes
            // "5"), byte 7 the sort, bytes 8–11 seconds from BaseTime. Bytes 12–14 are skipped and
            // text starts at index 15, matching the layout ToBuffer writes.
            String exchangeCode = buffer[6].ToString();
            int sort = buffer[7]; //此处类型可能为int

            int atTime = BitConverter.ToInt32(buffer, 8);
            DateTime dateTime = BaseTime.AddSeconds(atTime);

            //过滤会导致 行情数据中途出现null的情况
            string context = Encoding.UTF8.GetString(buffer, 15, buffer.Length-15);
            // Removing NUL characters from the whole text before splitting keeps them out of every
            // key and value.
            context = context.Replace("\0", "");

            // RemoveEmptyEntries drops the empty records produced by adjacent or trailing
            // separators.
            string[] datumGroups = context.Split(new[] { (char)QuoteTikPart.PriceSplit }, StringSplitOptions.RemoveEmptyEntries);

            var result = new List<QuoteTik>();

            string[] datumParts;

            for (int i = 0; i < datumGroups.Length; i++)
            {
                string datum = datumGroups[i];
                // A record of two characters or fewer cannot hold a separator, a key, a value
                // separator and a value, so it is skipped.
                if (datum.Length <= 2)
                {
                    continue;
                }

                QuoteTik quote = new QuoteTik();

                try
                {
                    // Every record starts with the frame's header time; a Date or Time field later
                    // in the record overrides the matching part through the QuoteTik setters.
                    quote.AtTime = dateTime;
                    quote.ExchangeCode = exchangeCode;
                    quote.Sort = sort;

               

                    datumParts = datum.Split(new[] { (char)QuoteTikPart.FieldStart }, StringSplitOptions.RemoveEmptyEntries);

                    QuoteTikPart part;
                    foreach (string f in datumParts)
                    {
                        // p > 0 requires at least one key character before the ValueStart
                        // separator; fields without a separator, or starting with it, are ignored.
                        // Only the first key character is used, so '$' (code 36) maps to Last.
                        int p = f.IndexOf((char)QuoteTikPart.ValueStart);
                        if (p > 0)
                        {
                            string k = f.Substring(0, p);

                            String v = f.Substring(p + 1).Trim();
                            part = (QuoteTikPart)k[0];
                            switch (part)
                            {
                                case QuoteTikPart.GoodsCode:
                                    quote.GoodsCode = v;
                                    // Fields.Add throws on a key repeated within one record; the
                                    // catch below then drops that whole record and logs it.
                                    quote.Fields.Add(part, v);
                                    break;
                                case QuoteTikPart.Last:
                                case QuoteTikPart.TotalTurnover:
                                case QuoteTikPart.PreClose:
                                case QuoteTikPart.Highest:
                                case QuoteTikPart.Lowest:
                                case QuoteTikPart.Opened:
                                case QuoteTikPart.PreSettle:
                                case QuoteTikPart.Settle:
                                case QuoteTikPart.Bid:
                                case QuoteTikPart.Bid2:
                                case QuoteTikPart.Bid3:
                                case QuoteTikPart.Bid4:
                                case QuoteTikPart.Bid5:
                                case QuoteTikPart.Ask:
                                case QuoteTikPart.Ask2:
                                case QuoteTikPart.Ask3:
                                case QuoteTikPart.Ask4:
                                case QuoteTikPart.Ask5:
                                    // Prices are stored as absolute decimals, so "-12.5" is kept
                                    // as 12.5.
                                    quote.Fields.Add(part, Math.Abs(decimal.Parse(v)));
                                    break;
                                case QuoteTikPart.LastVolume:
                                case QuoteTikPart.BidVolume:
                                case QuoteTikPart.BidVolume2:
                                case QuoteTikPart.BidVolume3:
                                case QuoteTikPart.BidVolume4:
                                case QuoteTikPart.BidVolume5:
                                case QuoteTikPart.AskVolume:
                                case QuoteTikPart.AskVolume2:
                                case QuoteTikPart.AskVolume3:
                                case QuoteTikPart.AskVolume4:
                                case QuoteTikPart.AskVolume5:
                                    // Volumes are truncated toward zero before taking the absolute
                                    // value: "15.9" becomes 15 and "-3" becomes 3; a value beyond
                                    // the int range throws and drops the record.
                                    quote.Fields.Add(part, Math.Abs((int)decimal.Parse(v)));
                                    break;
                                case QuoteTikPart.TotalVolume:
                                    quote.Fields.Add(part, Math.Abs((long)decimal.Parse(v)));
                                    break;
                                case QuoteTikPart.HoldIncrement:
                                    // Unlike the volumes above, the hold increment keeps its sign.
                                    quote.Fields.Add(part, (int)decimal.Parse(v));
                                    break;
                                case QuoteTikPart.PreHoldVolume:
                                case QuoteTikPart.HoldVolume:
                                    quote.Fields.Add(part, (long)decimal.Parse(v));
                                    break;
                                case QuoteTikPart.Time:
                                    // Time and Date are both kept as raw strings in Fields and
                                    // passed to the setters that update AtTime.
                                    quote.Time = v;
                                    quote.Fields.Add(part, v);
                                    break;
                                case QuoteTikPart.Date:
                                    quote.Date = v;
                                    quote.Fields.Add(part, v);
                                    break;
                                case QuoteTikPart.DecimalPlace:
                                    // The precision is made non-negative and capped at 4, so "6"
                                    // gives 4. It is not added to Fields, so ToBuffer does not
                                    // write it back.
                                    int decimalPlace = Math.Abs((int)decimal.Parse(v));
                                    if (decimalPlace > 4)
                                    {
                                        decimalPlace = 4;
                                    }
                                    quote.DecimalPlace = (byte)decimalPlace;
                                    break;
                                default:
                                    // Keys not listed above are kept as trimmed strings.
                                    quote.Fields.Add(part, v);
                                    break;
                            }
                        }
                    }

                    // The exchange test uses the header byte, since quote.ExchangeCode is always
                    // copied from it; a record with exchange byte 0 or with no goods code is
                    // logged and left out.
                    if (string.IsNullOrEmpty(quote.ExchangeCode) || exchangeCode == "0" || string.IsNullOrEmpty(quote.GoodsCode))
                    {
                        FileLog.Default.Write(
                            EntryType.Information,
                            string.Format("服务处理一个行情报文时发现标识符不完整：交易所代码或商品代码丢失，此条数据被忽略，原数据为{0} {1}：{2}", exchangeCode, quote.AtTime, datum));
                        continue;
                    }
                    result.Add(quote);
                }
                catch (Exception ex)
                {
                    // A parse failure in one record drops only that record; the remaining records
                    // are still decoded.
                    FileLog.Default.Write(EntryType.Information, "服务处理一个行情报文时出现异常：" + ex.GetBaseException().Message + " 原数据为：" + datum);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// 将行情数据转换为可发送的二进制序列格式。
        /// </summary>
        /// <param name="quote">行情数据。</param>
        /// <returns>二进制序列。</returns>
        public static byte[] ToBuffer(QuoteTik quote)
        {
            if (quote == null)
            {
                throw new ArgumentNullException("quote", "传入的一笔行情数据为空。");
            }
            // FromBuffer takes the goods code only from the field table, so it is added here when
            // missing; this changes the caller's quote.
            if (!quote.Fields.ContainsKey(QuoteTikPart.GoodsCode))
            {
                quote.Fields.Add(QuoteTikPart.GoodsCode, quote.GoodsCode);
            }

            byte[] result = null;
            using (MemoryStream ms = new MemoryStream())
            {
                ms.WriteByte((byte)PriceInformation.Tag); //价格开始符  0xFF

                //设备标识和数据长度
                byte[] lenBytes = BitConverter.GetBytes(10);
                // These four bytes at index 1–4 are a placeholder, overwritten by the frame's
                // total length after writing.
                ms.Write(lenBytes, 0, lenBytes.Length);
                ms.WriteByte((byte)DataSource.QuoteRealtime);
                // byte.Parse requires ExchangeCode to be decimal text from 0 to 255, or it throws;
                // the Sort cast keeps only the low byte in the default unchecked context, so 300
                // is written as 44.
                ms.WriteByte(byte.Parse(quote.ExchangeCode));
                ms.WriteByte((byte)quote.Sort);

                //报价时间
                lenBytes = BitConverter.GetBytes((int)(quote.AtTime - BaseTime).TotalSeconds);
                // The time is sent as whole seconds from BaseTime; any fraction of a second is
                // dropped.
                ms.Write(lenBytes, 0, lenBytes.Length);

                // The two Unknow51 bytes and Body fill bytes 12–14, so fields start at index 15,
                // where FromBuffer begins decoding text.
                ms.WriteByte((byte)PriceInformation.Unknow51);
                ms.WriteByte((byte)PriceInformation.Unknow51);
                ms.WriteByte((byte)PriceInformation.Body);

                // Each field is written as FieldStart, the key as one byte, ValueStart, then the
                // value's text in UTF-8; a null value becomes empty text.
                foreach (KeyValuePair<QuoteTikPart, object> field in quote.Fields)
                {
                    ms.WriteByte((byte)QuoteTikPart.FieldStart);
                    ms.WriteByte((byte)field.Key);
                    ms.WriteByte((byte)QuoteTikPart.ValueStart);

                    String value = string.Empty + field.Value;
                    lenBytes = Encoding.UTF8.GetBytes(value);
                    ms.Write(lenBytes, 0, lenBytes.Length);
                }

                // The single record ends with PriceSplit, and BodyTag closes the frame.
                ms.WriteByte((byte)QuoteTikPart.PriceSplit); //尾
                ms.WriteByte((byte)PriceInformation.BodyTag); //尾

                result = ms.ToArray();
            }

            if(result!=null)
            {
                byte[] lenBytes = BitConverter.GetBytes(result.Length);
                // For a 60-byte frame, bytes 1–4 receive 60 in machine byte order.
                Buffer.BlockCopy(lenBytes, 0, result, 1, lenBytes.Length);
            }

            return result;
        }

        /// <summary>
        /// 将行情数据转换为可发送的二进制序列格式。
        /// </summary>
        /// <param name="quotes">行情数据。</param>
        /// <returns>二进制序列。</returns>
        public static byte[] ToBuffer(QuoteTik[] quotes)
        {
            // Both a null and an empty array are rejected with ArgumentNullException.
            if (quotes == null || quotes.Length == 0)
            {
                throw new ArgumentNullException("quotes", "传入的行情数据为空。");
            }

            QuoteTik[] ts=quotes;

            
            System.Collections.Generic.List<byte> result = new System.Collections.Generic.List<byte>();

            string exchangeCode = string.Empty;
            DateTime atTime = DateTime.MinValue;
            byte[] groupBuff = null;
            using (MemoryStream ms = new MemoryStream())
            {
                foreach (QuoteTik quote in ts)
                {
                    //准备资源
                    string exchangeB = quote.ExchangeCode + " " + quote.Sort;
                    // Quotes are grouped by exchange code and sort together, and only consecutive
                    // quotes share a frame; a pair seen again after a different one opens another
                    // frame.
                    if (!exchangeCode.Equals(exchangeB))
                    {
                        // The stream holds at least the 14-byte header once a group has begun, so
                        // this is false only for the first quote. Closing a frame appends BodyTag,
                        // patches its length at index 1, copies it to the result and empties the
                        // stream for the next group.
                        if (ms.Length > 5)
                        {
                            ms.WriteByte((byte)PriceInformation.BodyTag); //尾
                            groupBuff = ms.ToArray();
                            byte[] groupLenBytes = BitConverter.GetBytes(groupBuff.Length);
                            Buffer.BlockCopy(groupLenBytes, 0, groupBuff, 1, groupLenBytes.Length);
                            result.AddRange(groupBuff);
                            groupBuff = null;
                            ms.SetLength(0);
                        }

                        exchangeCode = exchangeB;

                        ms.WriteByte((byte)PriceInformation.Tag); //价格开始符  0xFF

                        //设备标识和数据长度
                        byte[] lenBytes = BitConverter.GetBytes(1);
                        ms.Write(lenBytes, 0, lenBytes.Length);
                        ms.WriteByte((byte)DataSource.QuoteRealtime);
                        ms.WriteByte(byte.Parse(quote.ExchangeCode));
                        ms.WriteByte((byte)quote.Sort);

                        //报价时间
                        atTime = quote.AtTime;
                        lenBytes = BitConverter.GetBytes((int)(quote.AtTime - BaseTime).TotalSeconds);
                        ms.Write(lenBytes, 0, lenBytes.Length);

                        // The frame header takes its time from the group's first quote; later
                        // quotes are compared with it below.
                        ms.WriteByte((byte)PriceInformation.Unknow51);
                        ms.WriteByte((byte)PriceInformation.Unknow51); //写入日期和时间
                    }

                    // Here the Body byte is written before every quote, not once per frame, so
                    // each following record begins with Body after the previous PriceSplit.
                    ms.WriteByte((byte)PriceInformation.Body);

                    // A quote whose time differs from the frame header's gets Date (yyyyMMdd) and
                    // Time (HHmmss) fields unless it already has them, so FromBuffer can restore
                    // its own time; this changes the caller's quote.
                    if(atTime.CompareTo(quote.AtTime)!=0)
                    {
                        if (!quote.Fields.ContainsKey(QuoteTikPart.Date))
                        {
                            quote.Fields.Add(QuoteTikPart.Date, quote.AtTime.ToString("yyyyMMdd"));
                        }
                        if (!quote.Fields.ContainsKey(QuoteTikPart.Time))
                        {
                            quote.Fields.Add(QuoteTikPart.Time, quote.AtTime.ToString("HHmmss"));
                        }
                    }

                    foreach (KeyValuePair<QuoteTikPart, object> field in quote.Fields)
                    {
                        ms.WriteByte((byte)QuoteTikPart.FieldStart);
                        ms.WriteByte((byte)field.Key);
                        ms.WriteByte((byte)QuoteTikPart.ValueStart);

                        String value = string.Empty + field.Value;
                        byte[] lenBytes = Encoding.UTF8.GetBytes(value);
                        ms.Write(lenBytes, 0, lenBytes.Length);
                    }

                    ms.WriteByte((byte)QuoteTikPart.PriceSplit);
                }

                // The last group is still open after the loop and is closed the same way; with a
                // non-empty array this always runs.
                if (ms.Length > 5)
                {
                    ms.WriteByte((byte)PriceInformation.BodyTag); //尾
                    groupBuff = ms.ToArray();
                    byte[] lenBytes = BitConverter.GetBytes(groupBuff.Length);
                    Buffer.BlockCopy(lenBytes, 0, groupBuff, 1, lenBytes.Length);
                    result.AddRange(groupBuff);
                }
            }
            // The result is the frames of all groups joined end to end, in input order.
            byte[] resultBuff = result.ToArray();
            return resultBuff;
        }
    }
}
