/*
 * Colour theme names, with no explicit values, numbered from zero.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    public enum ColorStyle
    {
        None,

        CoolBlack,

        SkyBlue,

        DarkRed,
        Green,
        TwoRow,
        White
    }
}
