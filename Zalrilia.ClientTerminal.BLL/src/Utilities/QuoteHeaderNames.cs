using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.BLL.Utilities
{
    /// <summary>
    /// Localized column titles for the quote grid. Each field reads its resource string once, when
    /// the class is first touched, so a change of UI culture after that point is not picked up by
    /// these fields. Titles already bound in the view keep the string they got.
    /// </summary>
    public class QuoteHeaderNames
    {
        /// <summary>
        /// Instances carry no data; all titles are static fields, so this constructor only exists
        /// so the type can be created, for example as a XAML resource.
        /// </summary>
        public QuoteHeaderNames()
        { }

        /// <summary>
        /// 序号
        /// </summary>
        public static string Order = Zalrilia_Resource.QuoteHeaderNamesOrder;
        /// <summary>
        /// 代码
        /// </summary>
        public static string Code = Zalrilia_Resource.QuoteHeaderNamesCode;
        /// <summary>
        /// 名称
        /// </summary>
        public static string Name = Zalrilia_Resource.QuoteHeaderNamesName;
        /// <summary>
        /// 日期
        /// </summary>
        public static string Date = Zalrilia_Resource.QuoteHeaderNamesDate;
        /// <summary>
        /// 买盘价
        /// </summary>
        public static string BuyPrice = Zalrilia_Resource.QuoteHeaderNamesBuyPrice;
        /// <summary>
        /// 卖盘
        /// </summary>
        public static string SellPrice = Zalrilia_Resource.QuoteHeaderNamesSellPrice;
        /// <summary>
        /// 现价
        /// </summary>
        public static string CurrentPrice = Zalrilia_Resource.QuoteHeaderNamesCurrentPrice;
        /// <summary>
        /// 涨跌幅
        /// </summary>
        public static string IncreasePercent = Zalrilia_Resource.QuoteHeaderNamesIncreasePercent;
        /// <summary>
        /// 开
        /// </summary>
        public static string Open = Zalrilia_Resource.QuoteHeaderNamesOpen;
        /// <summary>
        /// 高
        /// </summary>
        public static string High = Zalrilia_Resource.QuoteHeaderNamesHigh;
        /// <summary>
        /// 低
        /// </summary>
        public static string Low = Zalrilia_Resource.QuoteHeaderNamesLow;
        /// <summary>
        /// 昨收
        /// </summary>
        public static string LastClose = Zalrilia_Resource.QuoteHeaderNamesLastClose;
        /// <summary>
        /// 涨跌
        /// </summary>
        public static string IncreaseValue = Zalrilia_Resource.QuoteHeaderNamesIncreaseValue;
        /// <summary>
        /// 振幅
        /// </summary>
        public static string Amplitude = Zalrilia_Resource.QuoteHeaderNamesAmplitude;
        /// <summary>
        /// 持仓
        /// </summary>
        public static string Positions = Zalrilia_Resource.QuoteHeaderNamesPositions;
        /// <summary>
        /// 现量
        /// </summary>
        public static string CurrentVolume = Zalrilia_Resource.QuoteHeaderNamesCurrentVolume;
        /// <summary>
        /// 总量
        /// </summary>
        public static string TotalVolume = Zalrilia_Resource.QuoteHeaderNamesTotalVolume;
        /// <summary>
        /// 买量
        /// </summary>
        public static string BuyVolume = Zalrilia_Resource.QuoteHeaderNamesBuyVolume;
        /// <summary>
        /// 卖量
        /// </summary>
        public static string SellVolume = Zalrilia_Resource.QuoteHeaderNamesSellVolume;
        /// <summary>
        /// 昨结
        /// </summary>
        public static string LastSettlement = Zalrilia_Resource.QuoteHeaderNamesLastSettlement;
        /// <summary>
        /// 日增仓
        /// </summary>
        public static string DayAddPositions = Zalrilia_Resource.QuoteHeaderNamesDayAddPositions;
        /// <summary>
        /// 报价单位
        /// </summary>
        public static string QuoteUnit = Zalrilia_Resource.QuoteHeaderNamesQuoteUnit;
        /// <summary>
        /// 交易单位
        /// </summary>
        public static string LotUnit = Zalrilia_Resource.QuoteHeaderNamesLotUnit;
        /// <summary>
        /// 报价货币种类
        /// </summary>
        public static string QuoteCurrency = Zalrilia_Resource.QuoteHeaderNamesQuoteCurrency;
        /// <summary>
        /// 市场
        /// </summary>
        public static string Market = Zalrilia_Resource.QuoteHeaderNamesMarket;
        /// <summary>
        /// 类别
        /// </summary>
        public static string Sort = Zalrilia_Resource.QuoteHeaderNamesSort;
        /// <summary>
        /// 成交量
        /// </summary>
        public static string Volume = Zalrilia_Resource.QuoteHeaderNamesVolume;
        /// <summary>
        /// 前结
        /// </summary>
        public static string LastPositions = Zalrilia_Resource.QuoteHeaderNamesLastPositions;
        /// <summary>
        /// 结算
        /// </summary>
        public static string Settlement = Zalrilia_Resource.QuoteHeaderNamesSettlement;
        /// <summary>
        /// 交割日
        /// </summary>
        public static string DeliveryDate = Zalrilia_Resource.QuoteHeaderNamesDeliveryDate;
        /// <summary>
        /// 市盈率
        /// </summary>
        public static string PriceEarningRatio = Zalrilia_Resource.QuoteHeaderNamesPriceEarningRatio;
        /// <summary>
        /// 委比
        /// </summary>
        public static string WeiBi = Zalrilia_Resource.QuoteHeaderNamesWeiBi;
        /// <summary>
        /// 委差
        /// </summary>
        public static string WeiCha = Zalrilia_Resource.QuoteHeaderNamesWeiCha;
        /// <summary>
        /// 流通股
        /// </summary>
        public static string NegotiableShares = Zalrilia_Resource.QuoteHeaderNamesNegotiableShares;
        /// <summary>
        /// 总市值
        /// </summary>
        public static string MarketCapitalizations = Zalrilia_Resource.QuoteHeaderNamesMarketCapitalizations;
        /// <summary>
        /// 总股本
        /// </summary>
        public static string TotalEquity = Zalrilia_Resource.QuoteHeaderNamesTotalEquity;
        /// <summary>
        /// 总成交额
        /// </summary>
        public static string TotalTurnover = Zalrilia_Resource.QuoteHeaderNamesTotalTurnover;
        /// <summary>
        /// 均价
        /// </summary>
        public static string AveragePrice = Zalrilia_Resource.QuoteHeaderNamesAveragePrice;
        /// <summary>
        /// 换手率
        /// </summary>
        public static string TurnoverRate = Zalrilia_Resource.QuoteHeaderNamesTurnoverRate;
        /// <summary>
        /// 内盘
        /// </summary>
        public static string InSize = Zalrilia_Resource.QuoteHeaderNamesInSize;
        /// <summary>
        /// 外盘
        /// </summary>
        public static string OutSize = Zalrilia_Resource.QuoteHeaderNamesOutSize;
        /// <summary>
        /// 量比
        /// </summary>
        public static string QuantityRelativeRatio = Zalrilia_Resource.QuoteHeaderNamesQuantityRelativeRatio;
        /// <summary>
        /// 结算价
        /// </summary>
        public static string SettlementPrice = Zalrilia_Resource.QuoteHeaderNamesSettlementPrice;


    }
}
