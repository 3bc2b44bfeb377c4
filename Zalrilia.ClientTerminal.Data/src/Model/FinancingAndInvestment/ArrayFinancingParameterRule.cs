/*
 * Holds per-market financing fee and rule settings as plain auto-properties, with no validation or
 * calculation. Each charge kind (subscribe, buy, transfer and sell) is stored as a double amount
 * next to an int type code.
 */
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment
{
   public class ArrayFinancingParameterRule
    {
       public int MarketId
       {
            get;
            set;
       }
       public string MarketName
       {
           get;
           set;
       }
       /// <summary>
       /// Nothing in this class ties a CHARGESET value to its matching CHARGETYPE or checks their
       /// ranges. Whoever reads them must interpret each pair together.
       /// </summary>
       public double SUBSCRIBECHARGESET
       {
           get;
           set;
       }
       public int SUBSCRIBECHARGETYPE
       {
           get;
           set;
       }
       public double BUYCHARGESET
       {
           get;
           set;
       }
       public int BUYCHARGETYPE
       {
           get;
           set;
       }
       public double TRANSFERCHARGESET
       {
           get;
           set;
       }
       public int TRANSFERCHARGETYPE
       {
           get;
           set;
       }
       
       public double SELLCHARGESET
       {
           get;
           set;
       }
       public int SELLCHARGETYPE
       {
           get;
           set;
       }
       public int AUTOBREAKCONTDAYS
       {
           get;
           set;
       }
       public string OrderTypeRight
       {
           get;
           set;
       }
       public int IsShow
       {
           get;
           set;
       }
    }
}
