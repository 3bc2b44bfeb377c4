namespace Dranovan.BusinessManager.DataContract.Entity
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 账户银行签约信息 sent with AddAccountInfoRequest. The client reads and sets no member.
    /// </summary>
    [DataContract(Name = "AccountBankSignInfo", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class AccountBankSignInfo
    {
    }
}
