/*
 * Adds no members, so it serializes only RequestBase's login and contract codes.
 */
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract
{
    [DataContract]
    public class ExchangeRequest : RequestBase
    {

    }
}
