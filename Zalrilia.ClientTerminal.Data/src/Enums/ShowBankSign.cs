/*
 * Two display flags: NoShow is -1 and Show is 0.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    public enum ShowBankSign
    {
        ShowSignType_NoShow = -1,
        ShowSignType_Show = 0
    }
}
