using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.BLL.Utilities
{
    /// <summary>
    /// 传统行情类型列表
    /// </summary>
    public class QuoteCategoryNames
    {

        /// <summary>
        /// The constructor holds no state; every name is a static field, so callers read
        /// QuoteCategoryNames.Forex and so on without making an instance. Creating one gives
        /// nothing the static fields don't already give.
        /// </summary>
        public QuoteCategoryNames()
        { }

        /// <summary>
        /// 贵金属
        /// </summary>
        public static string PreciousMetal = Zalrilia_Resource.QuoteCategoryNamesPreciousMetal;
        /// <summary>
        /// 外汇
        /// </summary>
        public static string Forex = Zalrilia_Resource.QuoteCategoryNamesForex;
        /// <summary>
        /// 期货
        /// </summary>
        public static string Futures = Zalrilia_Resource.QuoteCategoryNamesFutures;
        /// <summary>
        /// 股票
        /// </summary>
        public static string Stock = Zalrilia_Resource.QuoteCategoryNamesStock;
        /// <summary>
        /// 溢出合约
        /// </summary>
        public static string OutSize = Zalrilia_Resource.QuoteCategoryNamesOutSize;
        /// <summary>
        /// 指数
        /// </summary>
        public static string Index = Zalrilia_Resource.QuoteCategoryNamesIndex;
        /// <summary>
        /// 上海金
        /// </summary>
        public static string ShangHaiGold = Zalrilia_Resource.QuoteCategoryNamesShangHaiGold;
        /// <summary>
        /// 国际贵金属
        /// </summary>
        public static string InternationalPreciousMetal = Zalrilia_Resource.QuoteCategoryNamesInternationalPreciousMetal;
        /// <summary>
        /// 上海期货黄金
        /// </summary>
        public static string ShangHaiFurturesGold = Zalrilia_Resource.QuoteCategoryNamesShangHaiFurturesGold;
        /// <summary>
        /// 纽约黄金
        /// </summary>
        public static string NYMEXGold = Zalrilia_Resource.QuoteCategoryNamesNYMEXGold;
        /// <summary>
        /// 主要外汇
        /// </summary>
        public static string MainForex = Zalrilia_Resource.QuoteCategoryNamesMainForex;
        /// <summary>
        /// 国际外汇
        /// </summary>
        public static string InternationalForex = Zalrilia_Resource.QuoteCategoryNamesInternationalForex;
        /// <summary>
        /// 股指期货
        /// </summary>
        public static string StockIndexFutures = Zalrilia_Resource.QuoteCategoryNamesStockIndexFutures;
        /// <summary>
        /// 外汇期货
        /// </summary>
        public static string ForexFutures = Zalrilia_Resource.QuoteCategoryNamesForexFutures;
        /// <summary>
        /// 黄金期货
        /// </summary>
        public static string GoldFutures = Zalrilia_Resource.QuoteCategoryNamesGoldFutures;
        /// <summary>
        /// 金属期货
        /// </summary>
        public static string MetalFutures = Zalrilia_Resource.QuoteCategoryNamesMetalFutures;
        /// <summary>
        /// 能源期货
        /// </summary>
        public static string EnergyFutures = Zalrilia_Resource.QuoteCategoryNamesEnergyFutures;
        /// <summary>
        /// 农业期货
        /// </summary>
        public static string AgriculturalProductsFutures = Zalrilia_Resource.QuoteCategoryNamesAgriculturalProductsFutures;
        /// <summary>
        /// 政府债券期货
        /// </summary>
        public static string GovernmentDebtFutures = Zalrilia_Resource.QuoteCategoryNamesGovernmentDebtFutures;
        /// <summary>
        /// 上海A股
        /// </summary>
        public static string ShangHaiA = Zalrilia_Resource.QuoteCategoryNamesShangHaiA;
        /// <summary>
        /// 深圳A股
        /// </summary>
        public static string ShenZhenA = Zalrilia_Resource.QuoteCategoryNamesShenZhenA;
        /// <summary>
        /// 上海B股
        /// </summary>
        public static string ShangHaiB = Zalrilia_Resource.QuoteCategoryNamesShangHaiB;
        /// <summary>
        /// 深圳B股
        /// </summary>
        public static string ShenZhenB = Zalrilia_Resource.QuoteCategoryNamesShenZhenB;
        /// <summary>
        /// 沪深300
        /// </summary>
        public static string HuShen300 = Zalrilia_Resource.QuoteCategoryNamesHuShen300;
        /// <summary>
        /// 上海指数
        /// </summary>
        public static string ShangHaiIndex = Zalrilia_Resource.QuoteCategoryNamesShangHaiIndex;
        /// <summary>
        /// 深圳指数
        /// </summary>
        public static string ShenZhenIndex = Zalrilia_Resource.QuoteCategoryNamesShenZhenIndex;
        /// <summary>
        /// 老创业板
        /// </summary>
        public static string ShenZhenGEM = Zalrilia_Resource.QuoteCategoryNamesShenZhenGEM;
        /// <summary>
        /// 深圳中小板
        /// </summary>
        public static string ShenZhenSMB = Zalrilia_Resource.QuoteCategoryNamesShenZhenSMB;
        /// <summary>
        /// 港股
        /// </summary>
        public static string HongKongExchange = Zalrilia_Resource.QuoteCategoryNamesHongKongExchange;
        /// <summary>
        /// 新加坡交易所
        /// </summary>
        public static string SingaporeExchange = Zalrilia_Resource.QuoteCategoryNamesSingaporeExchange;
        /// <summary>
        /// 伦敦期货交易所
        /// </summary>
        public static string LongdonFutures = Zalrilia_Resource.QuoteCategoryNamesLongdonFutures;
        /// <summary>
        /// 芝加哥期货交易所
        /// </summary>
        public static string ChicagoFutures = Zalrilia_Resource.QuoteCategoryNamesChicagoFutures;
        /// <summary>
        /// 芝加哥板块交易所
        /// </summary>
        public static string ChicagoBizExchange = Zalrilia_Resource.QuoteCategoryNamesChicagoBizExchange;
        /// <summary>
        /// 东京金融交易所
        /// </summary>
        public static string TokyoBizExchange = Zalrilia_Resource.QuoteCategoryNamesTokyoBizExchange;
        /// <summary>
        /// 国内商品指数
        /// </summary>
        public static string ChinaGoodsIndex = Zalrilia_Resource.QuoteCategoryNamesChinaGoodsIndex;
        /// <summary>
        /// 国际商品指数
        /// </summary>
        public static string InternationalGoodsIndex = Zalrilia_Resource.QuoteCategoryNamesInternationalGoodsIndex;
        /// <summary>
        /// 国际指数
        /// </summary>
        public static string InternatinalIndex = Zalrilia_Resource.QuoteCategoryNamesInternatinalIndex;
    }
}
