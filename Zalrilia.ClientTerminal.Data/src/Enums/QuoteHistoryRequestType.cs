namespace Zalrilia.ClientTerminal.Data.Enums
{
    // 查询类型
    public enum QuoteHistoryRequestType
    {
        /// <summary>
        /// The non-zero codes are ASCII characters; for example 0x31 is '1'.
        /// </summary>
        None = 0,
        Default = 0x30, // '0'
        Minute = 0x31, // '1'
        /// <summary>
        /// Decimal 50 equals 0x32, the character '2'.
        /// </summary>
        Minute5 = 50,
        Minute30 = 0x33, // '3'
        Day = 0x34, // '4'
        NotifyQuote = 0x36, // '6'  通知行情 
        GoodsColumnSort = 0x37, // '7' 商品日k排序（包括所有的排序方式）
        GoodsColumnSort2 = 0x38, // '8' 商品日k排序2（包括所有的排序方式）
        FJData = 0x61, // 'a'  请求附件消息数据
        ChangeDate = 0x62, // 'b' 请求行情附件消息的更改日期
        /// <summary>
        /// Decimal 120 equals 0x78, the character 'x'.
        /// </summary>
        ConditionVigilanceExtendInfom = 120,    //升贴水之类通知消息
        Week = 0x6a, // 'j'
        Month = 0x6b, // 'k'
        /// <summary>
        /// Decimal 110 equals 0x6E, the character 'n'.
        /// </summary>
        FBData = 110, // 'n'  请求F文件数据包
        QuoteTik = 0x73, // 's'  请求股票Tik数据
        BrokerOrder = 0x74, // 't'  Broker order
        OpenClose = 0x75, // 'u'  开市收市
        LastTik = 0x76, // 'v'  最近Tik
        ChangeDetail = 0x77, // 'w' 涨跌变换明细
        HisOpenClose = 0x7c, // '|' 历史开市收市
        CycleDays3Qty = 0x6c,
        CycleMinute10Qty = 0x39,
        CycleMinute240Qty = 0x35,
        TradingCalendar = 0x63
    }
}
