using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 证件类型枚举
    /// </summary>
    public enum ClientCardType
    {
        #region 经销商证件类型

        /// <summary>
        /// 身份证
        /// </summary>
        [ItemDisc("Bank_IDCard")]
        Id = 0,

        /// <summary>
        /// 护照
        /// </summary>
        [ItemDisc("Bank_Passport")]
        Pass = 1,

        /// <summary>
        /// 机构号
        /// </summary>
        [ItemDisc("Bank_Organization")]
        Organization = 2,

        /// <summary>
        /// 驾驶执照
        /// </summary>
        [ItemDisc("Bank_DrivingLicense")]
        Driver = 3,

        /// <summary>
        /// 营业执照
        /// </summary>
        [ItemDisc("Bank_BusinessLicense")]
        BusinessLicense = 4,

        /// <summary>
        /// 军官证
        /// </summary>
        [ItemDisc("Bank_OfficerCertificate")]
        OfficerCertificate = 5,

        /// <summary>
        /// 军队文职人员证
        /// </summary>
        [ItemDisc("Bank_ArmyCivilianCadres")]
        ArmyCivilianCadres = 6,

        /// <summary>
        /// 警官证（原）
        /// </summary>
        [ItemDisc("Bank_PoliceID")]
        PoliceID = 7,

        /// <summary>
        /// 士兵证
        /// </summary>
        [ItemDisc("Bank_ArmySoldiersCertificate")]
        ArmySoldiersCertificate = 8,

        /// <summary>
        /// 户口簿
        /// </summary>
        [ItemDisc("Bank_ResidenceBooklet")]
        ResidenceBooklet = 9,

        /// <summary>
        /// 临时身份证
        /// </summary>
        [ItemDisc("Bank_temporaryId")]
        temporaryId = 10,

        /// <summary>
        /// 外国护照（原）
        /// </summary>
        [ItemDisc("Bank_ForeignPassport")]
        ForeignPassport = 11,

        /// <summary>
        /// 中国护照（原）
        /// </summary>
        [ItemDisc("Bank_ChinesePassport")]
        ChinesePassport = 12,

        /// <summary>
        /// 武警文职人员证
        /// </summary>
        [ItemDisc("Bank_ArmedPoliceCivilianCadres")]
        ArmedPoliceCivilianCadres = 13,

        /// <summary>
        /// 武警证
        /// </summary>
        [ItemDisc("Bank_ArmedPoliceCertificate")]
        ArmedPoliceCertificate = 14,

        /// <summary>
        /// 港澳通行证（外国人永久居留证）
        /// </summary>
        [ItemDisc("Bank_OverseasCustomerNumber")]
        OverseasCustomerNumber = 15,

        /// <summary>
        /// 学生证（1-22周岁）
        /// </summary>
        [ItemDisc("Bank_StudentCard")]
        StudentCard = 16,

        /// <summary>
        /// 退休证
        /// </summary>
        [ItemDisc("Bank_RetirementCertificate")]
        RetirementCertificate = 17,

        /// <summary>
        /// 事业单位法人字（1-999）
        /// </summary>
        [ItemDisc("Bank_BusinessLicenseToPublic")]
        BusinessLicenseToPublic = 18,
        /// <summary>
        /// 台湾通行证
        /// </summary>
        [ItemDisc("Bank_taiwangPassport")]
        taiwangPassport = 19,
        /// <summary>
        /// 其他
        /// </summary>
        [ItemDisc("Bank_other")]
        other = 20
        #endregion
    }
}
