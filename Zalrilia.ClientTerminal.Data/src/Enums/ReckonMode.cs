/*
 * Two modes: ExchparameterMode_YFZ is 0 and ExchparameterMode_WFZ is 1.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    public enum ReckonMode
    {

        ExchparameterMode_YFZ,
        ExchparameterMode_WFZ
    }
}
