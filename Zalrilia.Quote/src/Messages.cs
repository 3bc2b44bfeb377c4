using System;
using System.Text;
using Zalrilia.Log;
using Zalrilia.Messages;

namespace Zalrilia.Quote
{
    #region /* 请求消息枚举 */
    /// <summary>
    /// 行情系统数据消息枚举
    /// </summary>
    public enum QuoteDataMessage
    {
        /// <summary>
        /// 当日数据更新消息
        /// </summary>
        UpdateDayQuote = 1,
        /// <summary>
        /// 当日数据请求消息
        /// </summary>
        QueryDayQuote = 2,

        /// <summary>
        /// 分时数据更新消息
        /// </summary>
        [Obsolete("因盘面已独立出去，故不再支持tik数据的更新工作")]
        UpdateTik = 3,

        /// <summary>
        /// 1分钟数据更新消息
        /// </summary>
        UpdateMin = 4,

        /// <summary>
        /// 5分钟数据更新消息
        /// </summary>
        UpdateMin5 = 5,

        /// <summary>
        /// 30分钟数据更新消息
        /// </summary>
        UpdateMin30 = 6,

        /// <summary>
        /// 日线数据更新消息
        /// </summary>
        UpdateDay = 7,

        /// <summary>
        /// 1分钟数据删除消息
        /// </summary>
        [Obsolete("不再支持")]
        DeleteMin = 8,

        /// <summary>
        /// 5分钟数据删除消息
        /// </summary>
        [Obsolete("不再支持")]
        DeleteMin5 = 9,

        /// <summary>
        /// 30分钟数据删除消息
        /// </summary>
        [Obsolete("不再支持")]
        DeleteMin30 = 10,

        /// <summary>
        /// 日线数据删除消息
        /// </summary>
        [Obsolete("不再支持")]
        DeleteDay = 11,

        /// <summary>
        /// Using an obsolete member still compiles, with a warning. The codes 12, 13, 14, 16, 37
        /// and 38 stay in use by these names, so a new message needs a different number.
        /// </summary>
        [Obsolete("不再支持")]
        DeleteExchangeDate = 12,

        [Obsolete("不再支持")]
        UpdateExchangeDate = 13,

        [Obsolete("不再支持")]
        QueryExchangeDate = 14,

        [Obsolete("不再支持")]
        UpdateOpenCloseTime = 16,

        [Obsolete("不再支持")]
        QueryTik = 37,

        [Obsolete("因盘面已独立出去，故不再支持tik数据的更新工作")]
        DeleteTik = 38,

        /// <summary>
        /// 240分钟数据更新消息
        /// </summary>
        UpdateMin240 = 220,

        /// <summary>
        /// 240分钟数据删除消息
        /// </summary>
        [Obsolete("不再支持")]
        DeleteMin240 = 221,

        /// <summary>
        /// 周线数据更新消息
        /// </summary>
        UpdateWeek = 222,

        /// <summary>
        /// 周线数据删除消息
        /// </summary>
        [Obsolete("不再支持")]
        DeleteWeek = 223,

        /// <summary>
        /// 月线数据更新消息
        /// </summary>
        UpdateMonth = 224,

        /// <summary>
        /// 月线数据删除消息
        /// </summary>
        [Obsolete("不再支持")]
        DeleteMonth = 225,

        /// <summary>
        /// 季线数据更新消息
        /// </summary>
        UpdateQuarter = 226,

        /// <summary>
        /// 季线数据删除消息
        /// </summary>
        [Obsolete("不再支持")]
        DeleteQuarter = 227,

        /// <summary>
        /// 年线数据更新消息
        /// </summary>
        UpdateYear = 228,

        /// <summary>
        /// 年线数据删除消息
        /// </summary>
        [Obsolete("不再支持")]
        DeleteYear = 229,

        /// <summary>
        /// 结算计划更新消息
        /// </summary>
        UpdateSettlementPlan = 230,

        /// <summary>
        /// 结算计划删除消息
        /// </summary>
        [Obsolete("不再支持")]
        DeleteSettlementPlan = 231,

        /// <summary>
        /// 商品结算价更新消息
        /// </summary>
        UpdateSettle = 232,

        /// <summary>
        /// 商品属性更新消息
        /// </summary>
        UpdateGoodsProperty = 233,

        /// <summary>
        /// 分时数据
        /// </summary>
        Tik = 48,

        /// <summary>
        /// 1分钟K线数据
        /// </summary>
        Minute = 49,

        /// <summary>
        /// 5分钟K线数据
        /// </summary>
        Minute5 = 50,

        /// <summary>
        /// 30分钟K线数据
        /// </summary>
        Minute30 = 51,

        /// <summary>
        /// 日K线数据
        /// </summary>
        Day = 52,

        /// <summary>
        /// 240分钟K线数据
        /// </summary>
        Minute240 = 53,

        /// <summary>
        /// 周线数据
        /// </summary>
        Week = 106,

        /// <summary>
        /// 月线数据
        /// </summary>
        Month = 107,

        /// <summary>
        /// 季线数据
        /// </summary>
        Quarter = 108,

        /// <summary>
        /// 年线数据
        /// </summary>
        Year = 109,

        /// <summary>
        /// 盘面数据
        /// </summary>
        ChangeDetail = 110,

        /// <summary>
        /// The members from Minute (49) through HistoryOpenClose (122) have the same numbers as the
        /// like-named QuoteHistoryRequest members. Code 48 is Tik here but None there.
        /// </summary>
        [Obsolete("已被v替代")]
        QuoteDay = 115,

        /// <summary>
        /// 开盘收盘数据
        /// </summary>
        OpenClose = 117,

        /// <summary>
        /// 当日数据
        /// </summary>
        DayQuote = 118,

        /// <summary>
        /// 商品历史成交数据
        /// </summary>
        HistoryTik = 119,

        /// <summary>
        /// 已被结算计划替代
        /// </summary>
        [Obsolete("已被结算计划请求替代 请改用请求结算计划")]
        HistoryOpenClose = 122,

        /// <summary>
        /// 结算计划
        /// </summary>
        SettlementPlan = 123
    }

    /// <summary>
    /// 行情系统数据请求消息枚举
    /// </summary>
    public enum QuoteHistoryRequest
    {
        /// <summary>
        /// 清除请求
        /// </summary>
        None = 48,

        /// <summary>
        /// 1分钟K线数据请求消息
        /// </summary>
        Minute = 49,

        /// <summary>
        /// 5分钟K线数据请求消息
        /// </summary>
        Minute5 = 50,

        /// <summary>
        /// 30分钟K线数据请求消息
        /// </summary>
        Minute30 = 51,

        /// <summary>
        /// 日K线数据请求消息
        /// </summary>
        Day = 52,

        /// <summary>
        /// 240分钟K线数据请求消息
        /// </summary>
        Minute240 = 53,

        /// <summary>
        /// 屏蔽此请求的方法 此方法已被v替代
        /// </summary>
        [Obsolete("已被v替代")]
        HistoryDayQuote = 54,

        QuoteDayColumnBySort = 55,

        QuoteDayColumnByCode = 56,


        /// <summary>
        /// 价量表
        /// </summary>
        PriceVolume = 97,

        /// <summary>
        /// 交易日表
        /// </summary>
        ExchangeDate = 98,

        /// <summary>
        /// 周线数据请求消息
        /// </summary>
        Week = 106,

        /// <summary>
        /// 月线数据请求消息
        /// </summary>
        Month = 107,

        /// <summary>
        /// 季线数据请求消息
        /// </summary>
        Quarter = 108,

        /// <summary>
        /// 年线数据请求消息
        /// </summary>
        Year = 109,

        /// <summary>
        /// 盘面请求
        /// </summary>
        ChangeDetail = 110,

        /// <summary>
        /// SettlementPlan in this enum is 124, while QuoteDataMessage.SettlementPlan is 123. A
        /// numeric cast between the two enums does not map one SettlementPlan onto the other.
        /// </summary>
        [Obsolete("已被v替代")]
        QuoteDay = 115,

        /// <summary>
        /// 开盘收盘表
        /// </summary>
        OpenClose = 117,

        /// <summary>
        /// 当日数据请求消息
        /// </summary>
        DayQuote = 118,

        /// <summary>
        /// 商品历史成交数据请求消息
        /// </summary>
        HistoryTik = 119, //客户端或服务器发起请求,请求与当日交易时间相关的请求不再使用，统一用此消息请求
                          //服务器返回报文给请求方,类别 gettik 内容为json 内容为数字时间，价格，成交量，成交金额，akey。，加工之前历史的tick信息
		
		
		/// <summary>
		/// 已被结算计划请求替代 请改用请求结算计划
		/// </summary>
		[System.Obsolete("已被结算计划请求替代 请改用请求结算计划")]
		HistoryOpenClose = 122,
		
		/// <summary>
		/// 结算计划请求
		/// </summary>
		SettlementPlan = 124
	}
    #endregion

    #region /* 数据字段枚举 */

    /// <summary>
    /// 行情系统数据字段枚举
    /// </summary>
    ///<remarks>
    ///当需要加的字段，发现已经存在，则换一个新的编号即可。
    ///</remarks>
	public enum QuoteTikPart
	{
		/// <summary>
		/// 无意义
		/// </summary>
		None = 0,

		/// <summary>
		/// 间隔
		/// </summary>
		PriceSplit = 17,

		/// <summary>
		/// 间隔
		/// </summary>
		FieldStart = 1,

		/// <summary>
		/// 间隔
		/// </summary>
		ValueStart = 2,

		/// <summary>
		/// 货物名称
		/// </summary>
		Name = 32,

		/// <summary>
		/// 货物代码
		/// </summary>
		GoodsCode = 33,

		/// <summary>
		/// 结算组
		/// </summary>
		SettlementGroup = 34,

		/// <summary>
		/// 结算号
		/// </summary>
		SettlementId = 35,

		/// <summary>
		/// 最新价
		/// </summary>
		Last = 36,

		/// <summary>
		/// 该价成交量
		/// </summary>
		LastVolume = 37,

		/// <summary>
		/// 该价成交金额
		/// </summary>
		LastTurnover = 38,

		/// <summary>
		/// Every code is written to the wire as one raw byte and read back as the first char of
		/// UTF-8 text. New codes must therefore stay below 128 and must not be 0, 1, 2 or 17.
		/// FromBuffer has no case for LastLot, TotalLot, Average, PE1, PE2, PreDelta, Delta or
		/// Closed, so it keeps them as trimmed strings and not as numbers.
		/// </summary>
		LastLot = 39,

		/// <summary>
		/// 总成交量
		/// </summary>
		TotalVolume = 40,

		/// <summary>
		/// 总成交金额
		/// </summary>
		TotalTurnover = 41,

		/// <summary>
		/// TotalLot stays text after parsing, while TotalVolume is parsed to a long.
		/// </summary>
		TotalLot = 42,

		/// <summary>
		/// 昨收
		/// </summary>
		PreClose = 43,

		/// <summary>
		/// 最高价
		/// </summary>
		Highest = 44,

		/// <summary>
		/// 最低价
		/// </summary>
		Lowest = 45,

		/// <summary>
		/// 开盘价
		/// </summary>
		Opened = 46,

		/// <summary>
		/// 收盘价
		/// </summary>
		Closed = 47,

		/// <summary>
		/// 略
		/// </summary>
		LifeHigh = 48,

		/// <summary>
		/// 略
		/// </summary>
		LifeLow = 49,

		/// <summary>
		/// 前结算
		/// </summary>
		PreSettle = 50,

		/// <summary>
		/// 结算价
		/// </summary>
		Settle = 51,

		/// <summary>
		/// Average stays text after parsing, while Last and Settle become decimals.
		/// </summary>
		Average = 52,

		/// <summary>
		/// 涨停价
		/// </summary>
		LimitHigh = 53,

		/// <summary>
		/// 跌停价
		/// </summary>
		LimitLow = 54,

		PE1 = 55,

		PE2 = 56,

		/// <summary>
		/// 涨跌(现价-昨收)
		/// </summary>
		Change = 57,

		/// <summary>
		/// 涨跌(现价-前结算）
		/// </summary>
		ChangeFromOpen = 58,

		/// <summary>
		/// 涨跌幅度（百分比）
		/// </summary>
		ChangePercent = 59,

		/// <summary>
		/// 昨持仓量
		/// </summary>
		PreHoldVolume = 60,

		/// <summary>
		/// 持仓增量
		/// </summary>
		HoldIncrement = 61,

		PreDelta = 62,

		Delta = 63,

		/// <summary>
		/// 行情日期
		/// </summary>
		Date = 64,

		/// <summary>
		/// 行情时间
		/// </summary>
		Time = 65,

		/// <summary>
		/// 最新买入1
		/// </summary>
		Bid = 66,

		/// <summary>
		/// 最新买入2
		/// </summary>
		Bid2 = 67,

		/// <summary>
		/// 最新买入3
		/// </summary>
		Bid3 = 68,

		/// <summary>
		/// 最新买入4
		/// </summary>
		Bid4 = 69,

		/// <summary>
		/// 最新买入5
		/// </summary>
		Bid5 = 70,

		/// <summary>
		/// 买入1量
		/// </summary>
		BidVolume = 71,

		/// <summary>
		///买入2量
		/// </summary>
		BidVolume2 = 72,

		/// <summary>
		///买入3量
        /// </summary>
		BidVolume3 = 73,

		/// <summary>
		/// 买入4量
		/// </summary>
		BidVolume4 = 74,

		/// <summary>
		/// 买入5量
		/// </summary>
		BidVolume5 = 75,

		/// <summary>
		/// 卖出1价
		/// </summary>
		Ask = 76,

		/// <summary>
		/// 卖出价2
		/// </summary>
		Ask2 = 77,

		/// <summary>
		/// 卖出价3
		/// </summary>
		Ask3 = 78,

		/// <summary>
		/// 卖出价4
		/// </summary>
		Ask4 = 79,

		/// <summary>
		/// 卖出价5
		/// </summary>
		Ask5 = 80,

		/// <summary>
		/// 卖出量1
		/// </summary>
		AskVolume = 81,

		/// <summary>
		/// 卖出量2
		/// </summary>
		AskVolume2 = 82,

		/// <summary>
		///卖出量3
		/// </summary>
		AskVolume3 = 83,

		/// <summary>
		///卖出量4
		/// </summary>
		AskVolume4 = 84,

		/// <summary>
		///卖出量5
		/// </summary>
		AskVolume5 = 85,

		/// <summary>
		///交易所代码
		/// </summary>
		ExchangeCode = 86,

		/// <summary>
		/// 商品组代码
		/// </summary>
		GoodsGroupCode = 87,

		/// <summary>
		/// 精度
		/// </summary>
		DecimalPlace = 88,

		/// <summary>
		/// 叫买队列报文
		/// </summary>
		BidQueueInfo = 89,

		/// <summary>
		/// //叫卖队列报文
		/// </summary>
		AskQueueInfo = 90,

		/// <summary>
		/// 持仓量
		/// </summary>
		HoldVolume = 91,

		/// <summary>
		/// 执行价
		/// </summary>
		Strike = 92,

		/// <summary>
		/// 计算开盘价
		/// </summary>
		CalcOpen = 93,

		/// <summary>
		/// 叫买开盘
		/// </summary>
		BidOpen = 96,

		/// <summary>
		/// 叫买闭盘
		/// </summary>
		BidClose = 97,

		/// <summary>
		/// 昨总成交金额
		/// </summary>
		PreTotalTurnover = 98,

		/// <summary>
		///交易取消按金额
		/// </summary>
		TradeCancel = 99,

		/// <summary>
		///交易取消按量
		/// </summary>
		TradeCancelVolume = 100,

		/// <summary>
		/// 简单指示价格
		/// </summary>
		EAS = 101,

		/// <summary>
		/// 叫卖闭盘
		/// </summary>
		AskClose = 102,

		/// <summary>
		/// 叫卖高价
		/// </summary>
		AskHigh = 103,

		/// <summary>
		///叫卖低价
		/// </summary>
		AskLow = 104,

		/// <summary>
		/// 叫卖昨收
		/// </summary>
		AskPreClose = 105,

		/// <summary>
		/// 叫卖开盘
		/// </summary>
		AskOpen = 106,

		/// <summary>
		/// 交易类型
		/// </summary>
		TradeKind = 107,

		/// <summary>
		/// 计算开盘价
		/// </summary>
		IEP = 108,

		/// <summary>
		/// 指示匹配量
		/// </summary>
		IEV = 109,

		/// <summary>
		/// 灰市行情
		/// </summary>
		Grey = 110,

		/// <summary>
		/// 委托量1
		/// </summary>
		BidOrder = 112,

		/// <summary>
		/// 委托量2
		/// </summary>
		BidOrder2 = 113,

		/// <summary>
		/// 委托量3
		/// </summary>
		BidOrder3 = 114,

		/// <summary>
		/// 委托量4
		/// </summary>
		BidOrder4 = 115,

		/// <summary>
		/// 委托量5
		/// </summary>
		BidOrder5 = 116,

		/// <summary>
		/// 委托量1
		/// </summary>
		AskOrder = 117,

		/// <summary>
		/// 委托量2
		/// </summary>
		AskOrder2 = 118,

		/// <summary>
		/// 委托量3
		/// </summary>
		AskOrder3 = 119,

		/// <summary>
		/// 委托量4
		/// </summary>
		AskOrder4 = 120,

		/// <summary>
		/// 委托量5
		/// </summary>
		AskOrder5 = 121,
	}

    #endregion

    #region /*导航类枚举*/

    /// <summary>
    /// 行情系统导航枚举
    /// </summary>
    public enum QuoteControlTarget
    {
        /// <summary>
        /// 未定义推送内容
        /// </summary>
        None,
        /// <summary>
        /// 价格数据
        /// </summary>
        Price,
        /// <summary>
        /// 交易所数据
        /// </summary>
        Exchange,
        /// <summary>
        /// 品种数据
        /// </summary>
        GoodsGroup,
        /// <summary>
        /// 商品数据
        /// </summary>
        Goods
    }

    /// <summary>
    /// 行情系统数据处理方式枚举
    /// </summary>
    public enum QuoteControlProcess
    {
        /// <summary>
        /// 未定义处理方式
        /// </summary>
        None,
        /// <summary>
        /// 更新记录
        /// </summary>
        UpdateEntry = 3,
        /// <summary>
        /// 开市
        /// </summary>
        UpdateOpen,
        /// <summary>
        /// 收市
        /// </summary>
        UpdateClose,
        /// <summary>
        /// 结算数据就绪
        /// </summary>
        UpdateSettle = 11
    }

    public enum UserRequestMessage
    {
        AdditionalGoods = 45,
        ValidatedString = 999
    }



    #endregion

    #region /* 行情系统数据说明类 */

    /// <summary>
    /// 行情数据说明类
    /// </summary>
    public class QuoteControlBase
    {
        /// <summary>
        /// 交易所代码
        /// </summary>
        public string ExchangeCode { get; set; }

        /// <summary>
        /// 商品品种代码
        /// </summary>
        /// <remarks>传送数据的方向</remarks>
        public int Sort { get; set; }

        /// <summary>
        /// 数据更新时间
        /// </summary>
        public DateTime AtTime { get; set; }

        /// <summary>
        /// 消息发送的目标
        /// </summary>
        /// <remarks>消息中全部需要传输的内容标记方式</remarks>
        public QuoteControlTarget Target { get; set; }

        /// <summary>
        /// 消息接受后的处理方式
        /// </summary>
        /// <remarks> 对数据的操作方式描述</remarks>
        public QuoteControlProcess Process { get; set; }
    }
    #endregion

    /// <summary>
    /// 品种状态通知类
    /// </summary>
    public class ExchangeGoodGroupInfo
    {

        /// <summary>
        /// 交易所代码
        /// </summary>
        public int ExchangeCode { get; set; }

        /// <summary>
        /// 商品品种代码
        /// </summary>
        public int GoodsGroupCode { get; set; }

        /// <summary>
        ///  日期
        /// </summary>
        public string HqTradeDate { get; set; }

        /// <summary>
        ///  状态
        /// </summary>
        public int HqTradeStatus { get; set; }

    }

    /// <summary>
    /// 行情交易时间规则解析器
    /// </summary>
    public class ResolverQuoteControl
    {


        /// <summary>
        /// 字节组换交易时间规则
        /// </summary>
        /// <param name="buff">所需转换的字符组</param>
        /// <returns>交易时间规则实例</returns>
        public static ExchangeGoodGroupInfo FromByteArray(byte[] buff)
        {
            // Only two notice sizes are recognised: 128 bytes without a group code and 132 bytes
            // with one. A null buffer throws NullReferenceException at the Length check.
            ExchangeGoodGroupInfo qgrControl = new ExchangeGoodGroupInfo();
            // The date bytes are decoded as GB2312, not UTF-8.
            Encoding ecdGB = Encoding.GetEncoding("gb2312");
            if (buff.Length == 128)
            {
                // The exchange code is an Int32 at bytes 88–91 in both layouts. BitConverter reads
                // it in machine byte order.
                qgrControl.ExchangeCode = BitConverter.ToInt32(buff, 88);
                // The 128-byte form carries no commodity-group code, so 0 is stored.
                qgrControl.GoodsGroupCode = 0;
                // The status is the single byte at offset 13, so its range is 0–255.
                qgrControl.HqTradeStatus = buff[13];
                // This reads bytes 96–125 of the 128-byte form. Bytes 126–127 are not read.
                string srt = ecdGB.GetString(buff, 96, 30);
                // The date is the text before the first NUL in the field. If the field has no NUL,
                // IndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
                qgrControl.HqTradeDate = srt.Substring(0, srt.IndexOf('\0'));
            }
            else if (buff.Length == 132)
            {
                qgrControl.ExchangeCode = BitConverter.ToInt32(buff, 88);
                // The group code takes bytes 92–95. This pushes the date four bytes later, to
                // offset 100.
                qgrControl.GoodsGroupCode = BitConverter.ToInt32(buff, 92);
                qgrControl.HqTradeStatus = buff[13];
                // This reads bytes 100–129 of the 132-byte form. Bytes 130–131 are not read.
                string srt = ecdGB.GetString(buff, 100, 30);
                qgrControl.HqTradeDate = srt.Substring(0, srt.IndexOf('\0'));

            }
            else
            {
                // Any other length yields null, so callers must check the result.
                return null;
            }
            return qgrControl;
        }

    }

    /// <summary>
    /// 历史行情信息数据说明类
    /// </summary>
    public enum QuoteHistoryMessage
    {

        /// <summary>
        ///行情消息 无应答
        /// </summary>
        Normal = 0,

        /// <summary>
        ///当日数据
        /// </summary>
        QuoteDay = 1,

        /// <summary>
        /// 出市场
        /// </summary>
        Subscribe = 2,


        /// <summary>
        /// 行情信息5列应答
        /// </summary>
        QuoteDay5Column = 3,

        /// <summary>
        /// 行情日期应答
        /// </summary>
        ExchangeDate = 4,

        /// <summary>
        ///行情信息10列应答
        /// </summary>
        QuoteDay10Column = 5,

        /// <summary>
        ///历史开收盘价
        /// </summary>
        OpenClose = 6
    }
}
