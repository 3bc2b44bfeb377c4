/*
 * A watch-list quote row that adds a turnover total to QuoteItemBase. Its UpdateFrom copies the
 * base prices, then copies TotalTurnover only when the source is also a MySelectedQuoteItem.
 */
namespace Zalrilia.ClientTerminal.Data.Model.QuoteItem
{
    /// <summary>
    ///     自选报价项
    /// </summary>
    public class MySelectedQuoteItem : QuoteItemBase
    {
        #region Fields

        private decimal _totalTurnover;

        #endregion Fields

        #region 显示属性

        public decimal TotalTurnover
        {
            get { return _totalTurnover; }
            set { Set(() => TotalTurnover, ref _totalTurnover, value); }
        }

        #endregion 显示属性



        public override void UpdateFrom(QuoteItemBase item)
        {
            base.UpdateFrom(item);

            var t = item as MySelectedQuoteItem;
            if (t == null)
            {
                return;
            }
            TotalTurnover = t.TotalTurnover;
        }
    }
}
