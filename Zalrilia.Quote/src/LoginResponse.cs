/*
 * Data contract of a login reply; its one member, IsSuccessed, carries the outcome.
 */
using System.Runtime.Serialization;

namespace Zalrilia.Quote
{
    /// <summary>
    /// 行情服务登录结果
    /// </summary>
    [DataContract]
    public class LoginResponse
    {
        [DataMember] public bool IsSuccessed { get; set; }
    }
}
