/*
 * Trial or normal version; TrialVersion is zero, so a field that is never assigned reads as a
 * trial version.
 */
using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    [DataContract]
    public enum VersionTypeEnum
    {
        /// <summary>
        /// 试用版
        /// </summary>
        [EnumMember]
        TrialVersion = 0x00,
        /// <summary>
        /// 正常版
        /// </summary>
        [EnumMember]
        Normal = 0x01
    }
}
