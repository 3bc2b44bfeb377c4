using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// Base of the user manager responses. Errors reach the client as faults (MessageException),
    /// so it carries no members of its own.
    /// </summary>
    [DataContract]
    public class CustomException
    {
    }
}
