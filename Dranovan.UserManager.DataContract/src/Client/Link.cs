/*
 * Data contract pairing a link's name and endpoint address with two online counts; it is separate
 * from the Entity namespace types.
 */
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract.Client
{
    [DataContract]
    public class Link
    {
        [DataMember]
        public string LinkName { get; set; }

        [DataMember]
        public string EndpointAddress { get; set; }

        [DataMember]
        public int MaxOnLineCount { get; set; }

        [DataMember]
        public int InTimeOnLineCount { get; set; }
    }
}
