using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// Declared out of numeric order, but only the assigned numbers are stored and sent.
    /// BusinessLicense (0) is the default.
    /// </summary>
    [DataContract]
    public enum CredentialTypeEnum
    {
        /// <summary>
        /// 身份证
        /// </summary>
        [EnumMember]
        Identity = 2,
        /// <summary>
        /// 通行证
        /// </summary>
        [EnumMember]
        Passport = 3,
        /// <summary>
        /// 组织机构代码
        /// </summary>
        [EnumMember]
        InstitutionCode = 1,
        /// <summary>
        /// 营业执照号
        /// </summary>
        [EnumMember]
        BusinessLicense = 0
    }
}
