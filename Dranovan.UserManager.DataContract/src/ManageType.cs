/*
 * Four kinds of management action, numbered zero to three; Manager is zero and therefore the
 * default.
 */
using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    [DataContract]
    public enum ManageType
    {
        [EnumMember]
        Manager = 0x00,
        [EnumMember]
        OpenAccount = 0x01,
        [EnumMember]
        ProxyOpenAccount = 0x02,
        [EnumMember]
        BrowseUser = 0x03
    }
}
