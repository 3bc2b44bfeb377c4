/*
 * Holds one foreign-exchange row for the quote list, built on the shared price and colour logic of
 * QuoteItemBase, and refreshed in place through UpdateFrom.
 */
namespace Zalrilia.ClientTerminal.Data.Model.QuoteItem
{
    /// <summary>
    /// 外汇报价项
    /// </summary>
    public class ForexQuoteItem : QuoteItemBase
    {
        private decimal _buPrice;

        private string _lotUnit;//每手份额

        private string _order;

        private decimal _sellPrice;

        public decimal BuPrice
        {
            get { return _buPrice; }
            set { Set(() => BuPrice, ref _buPrice, value); }
        }

        /// <summary>
        /// 每手份额
        /// </summary>
        public string LotUnit
        {
            get { return _lotUnit; }
            set { Set(() => LotUnit, ref _lotUnit, value); }
        }

        /// <summary>
        /// 品种序号
        /// </summary>
        public string Order
        {
            get { return _order; }
            set { Set(() => Order, ref _order, value); }
        }

        public decimal SellPrice
        {
            get { return _sellPrice; }
            set { Set(() => SellPrice, ref _sellPrice, value); }
        }

        /// <summary>
        /// Base prices are copied first. BuPrice and SellPrice follow only when item is also a
        /// ForexQuoteItem. LotUnit and Order are never copied here, so they keep their earlier
        /// values.
        /// </summary>
        public override void UpdateFrom(QuoteItemBase item)
        {
            base.UpdateFrom(item);

            var t = item as ForexQuoteItem;
            if (t == null)
            {
                return;
            }

            BuPrice = t.BuPrice;
            SellPrice = t.SellPrice;
        }
    }
}
