/*
 * Signing states coded 0 to 4, from SignStatus_Init through SignStatus_CancelSigned.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    public enum SignStatus
    {
        SignStatus_Init,
        SignStatus_Signing,
        SignStatus_Signed,
        SignStatus_CancelSigning,
        SignStatus_CancelSigned
    }
}
