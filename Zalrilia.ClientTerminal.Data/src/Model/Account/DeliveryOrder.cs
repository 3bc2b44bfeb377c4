using GalaSoft.MvvmLight;

namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    ///     交割单交割时
    /// </summary>
    public class DeliveryOrder : ObservableObject
    {
        /// <summary>
        ///     买卖方向
        /// </summary>
        private string _buyOrSell;

        /// <summary>
        ///     交割单价
        /// </summary>
        private decimal _deliveryPrice;

        /// <summary>
        ///     产品
        /// </summary>
        private string _goods;

        /// <summary>
        ///     买卖手数
        /// </summary>
        private double _lot;

        /// <summary>
        ///     订单编号
        /// </summary>
        private string _orderNumber;

        /// <summary>
        ///     买卖方向
        /// </summary>
        public string BuyOrSell
        {
            // BuyOrSell is kept as display text rather than as the Direction enum used by the
            // other order models.
            get { return _buyOrSell; }
            set { Set(() => BuyOrSell, ref _buyOrSell, value); }
        }

        /// <summary>
        ///     交割单价
        /// </summary>
        public decimal DeliveryPrice
        {
            get { return _deliveryPrice; }
            set { Set(() => DeliveryPrice, ref _deliveryPrice, value); }
        }

        /// <summary>
        ///     产品
        /// </summary>
        public string Goods
        {
            get { return _goods; }
            set { Set(() => Goods, ref _goods, value); }
        }

        /// <summary>
        ///     买卖手数
        /// </summary>
        public double Lot
        {
            // Lot is a double here, while CloseOrder and CompleteOrder use decimal, so fractional
            // lots may not round-trip exactly between them.
            get { return _lot; }
            set { Set(() => Lot, ref _lot, value); }
        }

        /// <summary>
        ///     订单编号
        /// </summary>
        public string OrderNumber
        {
            // The order number is a string here, unlike the long numbers in the other order
            // models.
            get { return _orderNumber; }
            set { Set(() => OrderNumber, ref _orderNumber, value); }
        }
    }
}
