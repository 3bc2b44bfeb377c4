/*
 * Two types: HadDebat is 0 and NoDebat is 1.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    public enum ReckonModeType
    {
        HadDebat,
        NoDebat
    }
}
