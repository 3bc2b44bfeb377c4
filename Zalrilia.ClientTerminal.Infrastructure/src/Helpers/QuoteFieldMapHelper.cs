/*
 * Translates quote column names used by the display layout into property names of the goods model,
 * and derives binding names for those properties' color and border. A static constructor fills
 * fixed lookup tables once, and the public methods only read them, so the mapping never changes
 * while the process runs. MapField does the column-to-property step. The other tables list
 * property names such as "GoodsCode" and "LastClose", so their methods expect names that have
 * already passed through MapField.
 */
using System.Collections.Generic;
using System.Windows;
using Zalrilia.PC.Common.Helpers;

namespace Zalrilia.ClientTerminal.Infrastructure.Helpers
{
    public static class QuoteFieldMapHelper
    {
        #region 静态数据定义

        /// <summary>
        /// Property names whose color binds to the shared "DefaultColor" instead of a color of
        /// their own.
        /// </summary>
        private static readonly List<string> DefaultColorFields;
        /// <summary>
        /// Property names for which IsDisplayField returns false.
        /// </summary>
        private static readonly List<string> DirectDisplayFields;
        /// <summary>
        /// Maps column names to property names. Keys are compared with
        /// FormatHelper.StringEqualityComparer, while the lists here use List.Contains, which
        /// compares names exactly.
        /// </summary>
        private static readonly Dictionary<string, string> FieldMap;
        /// <summary>
        /// Left empty, so GetFieldAlign returns Center for every name until entries are added here.
        /// </summary>
        private static readonly List<string> RightAlignFields;
        /// <summary>
        /// Property names that get a border binding through MapShowBorderField.
        /// </summary>
        private static readonly List<string> ChanageBorderFields; 

        static QuoteFieldMapHelper()
        {
            FieldMap = new Dictionary<string, string>(FormatHelper.StringEqualityComparer)
                           {
                               {"MarketCode", "GoodsCode"},
                               {"SName", "Name"},
                               {"Time", "Date"},
                               {"Buy", "BidPrice"},
                               {"Sell", "AskPrice"},
                               {"Pr", "CurrentPrice"},
                               {"ChgRt", "IncreasePercent"},
                               {"OpenPr", "Open"},
                               {"HighPr", "High"},
                               {"LowPr", "Low"},
                               {"ClosePrLast", "LastClose"},
                               {"YClear", "LastSettlement"},
                               {"Chg", "IncreaseValue"},
                               {"Amplitude", "Amplitude"},
                               {"position", "Positions"},
                               {"Addp", "DayAddPositions"},
                               {"Volume", "CurrentVolume"},
                               {"TVolume", "TotalVolume"},
                               {"BidVolume", "BidVolume"},
                               {"AskVolume", "AskVolume"},
                               {"WtUnit", "QuoteUnit"},
                               {"BoardLot", "LotUnit"},
                               {"Currency", "QuoteCurrency"},
                               {"Exchange", "ExchangeName"},
                               {"Sort", "SortName"},
                               {"APr", "AveragePrice"},
                               {"TrdSum", "TradeTurnover"},
                               {"Vratio", "QuantityRelativeRatio"},
                               {"OverturnRt", "TurnoverRate"},
                               {"PE", "PriceEarningRatio"},
                               {"Insite", "InSize"},
                               {"outsite", "OutSize"},
                               {"ORatio", "WeiBi"},
                               {"Ospread", "WeiCha"},
                               {"LShares", "NegotiableShares"},
                               {"LMktVal", "MarketCapitalizations"},
                               {"TShares", "TotalEquity"}
                           };
            DefaultColorFields = new List<string>
                                     {
                                         "Amplitude",
                                         "GoodsCode",
                                         "Date",
                                         "SortName",
                                         "LastClose",
                                         "LotUnit",
                                         "CurrentVolume",
                                         "AskVolume",
                                         "BidVolume",
                                         "QuoteCurrency",
                                         "TotalVolume",
                                         "LastSettlement",
                                         "Positions",
                                         "DayAddPositions",
                                         "QuoteUnit",
                                         "TradeTurnover",
                                         "TotalTurnover",
                                         "TurnoverRate",
                                         "PriceEarningRatio",
                                         "NegotiableShares",
                                         "MarketCapitalizations",
                                         "TotalEquity",
                                         "ExchangeName"
                                     };
            DirectDisplayFields = new List<string>
                                      {
                                          "GoodsCode",
                                          "Name",
                                          "LotUnit",
                                          "QuoteUnit",
                                          "SortName",
                                          "ExchangeName",
                                          "QuoteCurrency"
                                      };
            RightAlignFields = new List<string>
                                   {
                                   };
            ChanageBorderFields = new List<string>() {"BidPrice","AskPrice","CurrentPrice"};
        }

        #endregion

        /// <summary>
        /// Returns Right for names in RightAlignFields and Center for all others, unknown names
        /// included.
        /// </summary>
        public static TextAlignment GetFieldAlign(string fieldName)
        {
            if (RightAlignFields.Contains(fieldName))
            {
                return TextAlignment.Right;
            }
            return TextAlignment.Center;
        }

        /// <summary>
        /// Returns false for the seven directly displayed names, such as "GoodsCode" or "Name", and
        /// true for every other name, unknown ones included.
        /// </summary>
        public static bool IsDisplayField(string fieldName)
        {
            return !DirectDisplayFields.Contains(fieldName);
        }

        /// <summary>
        /// For example, "Date" gives "DefaultColor" and "CurrentPrice" gives "CurrentPriceColor".
        /// </summary>
        public static string MapColorField(string fieldName)
        {
            if (DefaultColorFields.Contains(fieldName))
            {
                return "DefaultColor";
            }
            else
            {
                return fieldName + "Color";
            }
        }

        /// <summary>
        /// For example, "Pr" gives "CurrentPrice". A name not in the table comes back unchanged.
        /// </summary>
        public static string MapField(string fieldName)
        {
            if (FieldMap.ContainsKey(fieldName))
            {
                return FieldMap[fieldName];
            }

            return fieldName;
        }

        /// <summary>
        /// Returns true only for "BidPrice", "AskPrice" and "CurrentPrice".
        /// </summary>
        public static bool IsShowBorderField(string fieldName)
        {
            return ChanageBorderFields.Contains(fieldName);
        }

        /// <summary>
        /// For example, "BidPrice" gives "IsBidPriceBorder". This method does not check
        /// IsShowBorderField, so it builds a name for any input.
        /// </summary>
        public static string MapShowBorderField(string fieldName)
        {
            return "Is" + fieldName + "Border";
        }
    }
}
