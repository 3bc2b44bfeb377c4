namespace Zalrilia.ClientTerminal.Data.Quote {
    //表示请求行情的数据长度
    public enum ResponseDataLength {
        //请求历史数据时的长度
        HistoryData = 59,//请求历史数据时的字节长度
        /// <summary>
        /// HistoryData2 and HisQuoteRep are both 51, so an enum-to-name lookup returns only one of
        /// those names.
        /// </summary>
        HistoryData2 = 51,//上面那个实际长要多出8个实际没有用的字节，为了服务器方便而设置的
        //请求最后的行情数据的长度
        GoodsLastRecord = 181,
        //请求结算价格
        SettlementPlan = 0x17 + 0x10,
        //请求现货的列表字段属性
        GoodsProperty = 0X0B,
        //请求查询K线的数据库结果长度
        HisQuoteRep = 51
    }
}
