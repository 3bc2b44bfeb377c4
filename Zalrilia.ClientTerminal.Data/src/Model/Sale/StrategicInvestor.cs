/*
 * Plain record of a strategic investor's placement for one goods code and market: the placed
 * quantity, sale price, locked-up quantity and lock-up period, all settable with no checks.
 */
namespace Zalrilia.ClientTerminal.Data.Model.Sale
{
    public class StrategicInvestor
    {
        public string GoodsCode
        {
            get;
            set;
        }

        public int MarketID
        {
            get;
            set;
        }

        public int PlacingQty
        {
            get;
            set;
        }

        public decimal SalePrice
        {
            get;
            set;
        }

        public int LockupQty
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as text; nothing here parses it.
        /// </summary>
        public string LockupPeriod
        {
            get;
            set;
        }
    }
}
