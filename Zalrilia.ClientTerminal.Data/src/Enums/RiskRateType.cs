/*
 * Two risk rate kinds: OccupyWorth is 0 and WorthOccupy is 1.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    public enum RiskRateType
    {
        OccupyWorth,
        WorthOccupy
    }
}
