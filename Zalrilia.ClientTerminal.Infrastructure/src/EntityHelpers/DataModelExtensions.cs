/*
 * Turns quote data models into quote-list view objects: column headers from field metadata, and
 * goods entries from goods parameters. Cloning rebuilds each goods entry through the same goods
 * conversion, using the parameters stored on the entry. It then copies the source entry's state
 * and name color onto the rebuilt entry. Cloning therefore depends on ToQuoteGoods keeping the
 * parameters on each entry it creates.
 */
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Resources;
using System.Collections.Generic;
using System.Linq;

namespace Zalrilia.ClientTerminal.Infrastructure.EntityHelpers
{
    /// <summary>
    /// 行情数据扩展方法类
    /// </summary>
    public static class DataModelExtensions
    {
        /// <summary>
        /// QuoteHeadDetailDataModel转QuoteListHeader
        /// </summary>
        public static QuoteListHeader ToQuoteListHeader(this QuoteHeadDetailDataModel dataModel)
        {
            if (dataModel == null)
                return null;

            // The mapped field sets the column's color, sorting and alignment. A display field
            // binds to the field name with "Display" appended but still sorts on the plain field.
            // For example, a mapped "Price" binds to "PriceDisplay" and sorts on "Price".
            var field = Helpers.QuoteFieldMapHelper.MapField(dataModel.Field);
            var colorProperty = Helpers.QuoteFieldMapHelper.MapColorField(field);
            var isDisplay = Helpers.QuoteFieldMapHelper.IsDisplayField(field);

            return new QuoteListHeader(dataModel.Name, isDisplay ? field + "Display" : field)
            {
                ColorProperty = colorProperty,
                Visible = dataModel.IsDefault,
                SortProperty = field,
                Width = dataModel.Width,
                TextAlignment = Helpers.QuoteFieldMapHelper.GetFieldAlign(field)
            };
        }

        /// <summary>
        /// 转换单个QuoteGoods
        /// </summary>
        public static QuoteGoods ToQuoteGoods(this GoodsParameters parameter)
        {
            if (parameter == null)
                return null;

            // Every converted entry gets the general market category, whatever the parameters
            // hold.
            var categroyTypes = QuoteCategoryType.Generalmarket;

            var quoteGoods = new QuoteGoods(parameter.ExchangeCode, parameter.GoodsCode, categroyTypes)
            {
                ListingStatus = parameter.GoodsStatus.ToString(),
                Name = parameter.GoodsName,
                QuoteCurrency = parameter.QuoteCurrency,
                QuoteUnit = parameter.PriceUnit.ToString(),
                BidPattern = parameter.BidPattern,
                GoodsParameters = parameter
            };

            return quoteGoods;
        }

        /// <summary>
        /// 克隆QuoteGoods
        /// </summary>
        public static List<QuoteGoods> ToCloneList(this IEnumerable<QuoteGoods> source)
        {
            // Null or empty input returns null, not an empty list, so callers must check for null.
            if (source == null || !source.Any())
                return null;

            var cloneList = new List<QuoteGoods>();

            foreach (var src in source)
            {
                // Entries without parameters cannot be rebuilt and are skipped, so the result can
                // be shorter than the source.
                if (src == null || src.GoodsParameters == null)
                    continue;

                var cloneTarget = src.GoodsParameters.ToQuoteGoods();
                cloneTarget.UpdateFrom(src);
                cloneTarget.NameColor = src.NameColor;
                cloneList.Add(cloneTarget);
            }

            return cloneList;
        }
    }
}
