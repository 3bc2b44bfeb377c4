using System;

namespace Zalrilia.ClientTerminal.Data.Model.Bank
{
   /// <summary>
   /// Signing request with the bank account password. Every field is a plain auto property with no
   /// notification.
   /// </summary>
   public  class SignBankPDW
    {
       /// <summary>
       /// 资金账户
       /// </summary>
       public string AccountCode { get; set; }

       /// <summary>
       /// 银行账户密码
       /// </summary>
       public string BankAccountPWD { get; set; }

       /// <summary>
       /// 币种
       /// </summary>
       public string Currency { get; set; }


       /// <summary>
       /// 银行账户
       /// </summary>
       public string CusBankId { get; set; }

       /// <summary>
       /// 交易所流水编号
       /// </summary>
       public string ExchTicket { get; set; }

       /// <summary>
       /// 外部操作ID(用来区分不用的签约客户端)
       /// </summary>
       public Int64 ExtOperatorID { get; set; }
    }
}
