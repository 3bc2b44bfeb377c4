/*
 * Identity document kinds, numbered implicitly in declaration order from Id at 0 up to
 * MixtureBusinessLicense at 21. Reordering or inserting a member changes the stored code of every
 * member after it.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "CardType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum CardType
    {
        [EnumMember] Id,

        [EnumMember] Pass,

        [EnumMember] Organization,

        [EnumMember] Driver,

        [EnumMember] BusinessLicense,

        [EnumMember] OfficerCertificate,

        [EnumMember] ArmyCivilianCadres,

        [EnumMember] PoliceID,

        [EnumMember] ArmySoldiersCertificate,

        [EnumMember] ResidenceBooklet,

        /// <summary>
        /// Lower-case names such as temporaryId and other are serialized exactly as spelled, so
        /// changing their case changes the contract name.
        /// </summary>
        [EnumMember] temporaryId,

        [EnumMember] ForeignPassport,

        [EnumMember] ChinesePassport,

        [EnumMember] ArmedPoliceCivilianCadres,

        [EnumMember] ArmedPoliceCertificate,

        [EnumMember] OverseasCustomerNumber,

        [EnumMember] StudentCard,

        [EnumMember] RetirementCertificate,
        [EnumMember] BusinessLicenseToPublic,
        [EnumMember] taiwangPassport,
        [EnumMember] other,
        [EnumMember] MixtureBusinessLicense
    }
}
