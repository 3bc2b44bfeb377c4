/*
 * Describes one trading day for an exchange code: a sort value, the trade date and a list of
 * open/close time pairs.
 */
using System;
using System.Collections.Generic;

namespace Zalrilia.ClientTerminal.Data.Quote
{
    public class TradeDateRules
    {
        public int ExchangeCode { get; set; }

        public int Sort { get; set; }

        /// <summary>
        /// Null until assigned. No order or overlap is enforced among the entries.
        /// </summary>
        public List<OpenCloseDate> OpenCloseTimes { get; set; }

        public DateTime TradeDate { get; set; }
    }

    public class OpenCloseDate
    {
        public DateTime OpenDate { get; set; }

        public DateTime CloseDate { get; set; }
    }
}
