/*
 * Field identifiers starting at 1 and rising by one per member, so ShowField_ProtocolNo is 2 and
 * ShowField_SignUserIdType is 18.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    public enum ShowFieldStatus
    {
        ShowField_PaymentNo = 1,
        ShowField_ProtocolNo,
        ShowField_CertID,
        ShowField_Bank,
        ShowField_BranchBank,
        ShowField_BankAccountNo,
        ShowField_AccountName,
        ShowField_BankAccountPWD,
        ShowField_AgentName,
        ShowField_AgentCertType,
        ShowField_AgentCertID,
        ShowField_Province,
        ShowField_City,
        ShowField_MobilePhone,
        ShowField_IdentifyCode,
        ShowField_Draw_IdentifyCode,
        ShowField_qysettlecente_abc,
        ShowField_SignUserIdType
    }
}
