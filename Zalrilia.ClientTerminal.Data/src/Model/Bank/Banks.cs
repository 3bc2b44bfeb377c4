/*
 * Holds a bank's identifier and display name as two plain properties without change notification.
 */
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model.Bank
{
    public class Banks
    {
        /// <summary>
        /// 银行ID
        /// </summary>
        public string BankId { get; set; }


        /// <summary>
        /// 银行名称
        /// </summary>
        public string BankName { get; set; }

    }
}
