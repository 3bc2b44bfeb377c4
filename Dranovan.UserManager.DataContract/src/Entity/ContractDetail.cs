using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract.Entity
{
    /// <summary>
    /// 合同详细. The client reads and sets no member.
    /// </summary>
    [DataContract]
    public class ContractDetail
    {
    }
}
