/*
 * Pairs one exchange id with the list of market ids that belong to it.
 */
using System.Collections.Generic;

namespace Zalrilia.ClientTerminal.Data.Model
{
   public class ExchangeMarket
    {
       public int ExchangeId
       {
           get;
           set;
       }
       public List<int> MarketIds
       {
           get;
           set;
       }
    }
}
