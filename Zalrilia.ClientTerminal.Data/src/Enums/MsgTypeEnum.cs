/*
 * Message categories coded 0 to 5, from None up to RiskControlMessage.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    public enum MsgTypeEnum
    {
        None,
        Bulletin,
        MSG,
        NTF,
        ALL,
        RiskControlMessage
    }
}
