/*
 * Turns a received byte frame into a Datagram for the quote system, and holds one decoded quote
 * record as a field table plus identity and time properties. FromByteArray checks the frame's
 * length and its head and foot tags, reads the call byte that follows the four length bytes, and
 * parses the header of Quote and QuoteData calls itself while handing every other call to the base
 * resolver. QuoteTik keys decoded values by QuoteTikPart, and setting its Date or Time string
 * re-derives AtTime, so the two may arrive in either order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Zalrilia.Communication;
using Zalrilia.Log;
using Zalrilia.Messages;

namespace Zalrilia.Quote
{
    /// <summary>
    /// 行情系统数据报文解析器
    /// </summary>
    public class QuoteDatagramResolver:DatagramResolver
    {
        const int MiniDatagramLength = 7; //  FE + 4(Length) + 1(Call) + FE = 1+4+1+1

        /// <summary>
        /// 从数据流还原 Datagram 对象实例。
        /// </summary>
        /// <param name="buffer">数据流。</param>
        /// <returns>Datagram 对象实例。</returns>
        public override Datagram FromByteArray(byte[] buffer)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }
            // A buffer is only parsed if it has at least 7 bytes, its first byte equals HeadTag
            // and its last byte equals FootTag; any other non-null buffer yields null rather than
            // an exception.
            if (buffer.Length >= MiniDatagramLength
                && buffer[0].Equals(HeadTag) && buffer[buffer.Length - 1].Equals(FootTag))
            {
                Datagram dg = CreateDatagram();
                // An exception while reading the header is caught, and null is returned instead of
                // the partly filled datagram. For example, a Quote frame of 7 to 13 bytes runs out
                // of bytes partway and is not returned with only some of its fields set.
                try
                {
                    // The head byte and the four length bytes are skipped without being read or
                    // checked, so the call byte always comes from index 5.
                    int offset = 1;
                    offset += 4;

                    dg.Tag = buffer[offset];
                    offset++;
                    
                    // Only Quote and QuoteData calls carry the extended header read here; every
                    // other call re-parses the whole buffer in the base resolver.
                    switch((PrimaryFunction)dg.Tag)
                    {
                        case PrimaryFunction.Quote: //查盘消息、历史数据消息
                        case PrimaryFunction.QuoteData:
                            // Header layout after the call byte: Tag2 at bytes 6–7, SessionId at
                            // 8–11, Mode at 12 and Version at 13, all in machine byte order, so
                            // data starts at index 14.
                            dg.Tag2 = BitConverter.ToUInt16(buffer, offset);
                            offset += 2;

                            dg.SessionId = BitConverter.ToUInt32(buffer, offset);
                            offset += 4;

                            dg.Mode = buffer[offset];
                            offset++;

                            dg.Version = buffer[offset];
                            offset++;

                            // Counts the bytes between the header and the foot tag; a 20-byte
                            // frame gives 20 - 14 - 1 = 5, and an exactly 15-byte frame gives 0
                            // and sets no data. The whole buffer, not a slice, is passed to
                            // SetData.
                            int dataLength = buffer.Length - offset - 1;
                            if (dataLength != 0)
                            {
                                dg.SetData(buffer);
                            }
                            break;
                        default:
                            return base.FromByteArray(buffer);
                    }
                }
                catch
                {
                    return null;
                }
                return dg;
            }
            return null;
        }
    }
     

    /// <summary>
    /// 行情报文数据类
    /// </summary>
    /// <remarks>当需要使用方面的方法时，需添加功能Class和Extend</remarks>
    [DataContract]
    public class QuoteTik
    {
        /// <summary>
        /// 行情报文的值表列表
        /// </summary>
        [DataMember]
        private Dictionary<QuoteTikPart, Object> _Fields;

        /// <summary>
        /// Starts with an empty field table and four decimal places, the same upper bound
        /// QuoteConverter.FromBuffer applies to a decoded DecimalPlace.
        /// </summary>
        public QuoteTik()
        {
            _Fields = new Dictionary<QuoteTikPart, object>();
            DecimalPlace = 4;
        }

        /// <summary>
        /// 行情报文的值表列表
        /// </summary>
        public Dictionary<QuoteTikPart, Object> Fields
        {
            get
            {
                return _Fields;
            }
        }

        /// <summary>
        /// 交易所代码
        /// </summary>
        [DataMember]
        public String ExchangeCode { get; set; }

        /// <summary>
        /// 商品代码
        /// </summary>
        [DataMember]
        public String GoodsCode { get; set; }

        /// <summary>
        /// 商品排序
        /// </summary>
        [DataMember]
        public int Sort { get; set; }

        /// <summary>
        /// 交易品种代码：长度为9，前3位为交易所代码，后6位为商品代码。
        /// </summary>
        public String Symbol
        {
            // Builds the padded code from the first 3 characters of ExchangeCode and the last 6 of
            // GoodsCode, each left-padded with spaces, then upper-cased; ExchangeCode "1" and
            // GoodsCode "abc1234" give "  1BC1234".
            get
            {
                String exchangeCode = ExchangeCode;
                String goodsCode = GoodsCode;

                if (!String.IsNullOrEmpty(exchangeCode) && exchangeCode.Length > 3)
                {
                    exchangeCode = exchangeCode.Substring(0, 3);
                }

                if (!String.IsNullOrEmpty(goodsCode) && goodsCode.Length > 6)
                {
                    goodsCode = goodsCode.Substring(goodsCode.Length - 6, 6);
                }

                String symbol = exchangeCode.PadLeft(3, ' ') + goodsCode.PadLeft(6, ' ');

                return symbol.ToUpperInvariant();
            }
        }

        /// <summary>
        /// 数据日期
        /// </summary>
        [DataMember]
        public DateTime AtTime { get; set; }

        /// <summary>
        /// 小数位
        /// </summary>
        [DataMember]
        public byte DecimalPlace { get; set; }

        /// <summary>
        /// 报价日期，从字段表序列化得来。
        /// </summary>
        internal String Date
        {
            get
            {
                return _Date;
            }
            set
            {
                // Every assignment re-runs SetAtTime, so AtTime follows the latest Date and Time
                // strings.
                _Date = value;
                SetAtTime();
            }
        }

        /// <summary>
        /// 加载时的日期字符串缓存
        /// </summary>
        private String _Date;

        /// <summary>
        /// 报价时间，从字段表序列化得来。
        /// </summary>
        internal String Time
        {
            get
            {
                return _Time;
            }
            set
            {
                _Time = value;
                SetAtTime();
            }
        }

        /// <summary>
        /// 加载时的时间字符串缓存
        /// </summary>
        private String _Time;

        /// <summary>
        /// 根据日期和时间字符串设置数据日期
        /// </summary>
        private void SetAtTime()
        {
            // A Date of at least 8 characters is read as yyyyMMdd and replaces only the date part
            // of AtTime, keeping its hour, minute and second; a Time of at least 6 characters is
            // read as HHmmss and replaces only the time part. Time "093015" sets 09:30:15 on
            // whatever date AtTime already holds. Non-numeric text or out-of-range values throw
            // from the setter.
            if (!string.IsNullOrEmpty(Date) && Date.Length >= 8)
            {
                int year = int.Parse(_Date.Substring(0, 4));
                int month = int.Parse(_Date.Substring(4, 2));
                int day = int.Parse(_Date.Substring(6, 2));
                AtTime = new DateTime(year, month, day, AtTime.Hour, AtTime.Minute, AtTime.Second);
            }

            if (!string.IsNullOrEmpty(Time) && Time.Length >= 6)
            {
                int hour = int.Parse(_Time.Substring(0, 2));
                int minute = int.Parse(_Time.Substring(2, 2));
                int second = int.Parse(_Time.Substring(4, 2));

                AtTime = new DateTime(AtTime.Year, AtTime.Month, AtTime.Day, hour, minute, second);
            }
        }
    }
}
