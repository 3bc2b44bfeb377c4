/*
 * Delivery flags: None is bit 1, not 0, so Buy|Sell makes 6.
 */
using System;

namespace Zalrilia.ClientTerminal.Data.Model {
    [Flags]
    public enum DeliveryType {
        None=1,
        Buy = 2,
        Sell = 4,
        TransferDelivery = 8
    }
}
