/*
 * Toolbar button flags in powers of two: Quotation|Trading is 10, and None is 0.
 */
using System;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    [Flags]
    public enum ToolbarButtonType : int
    {
        Default=1,
        Quotation=2,
        AnalysisChart = 4,
        Trading=8,
        None = 0
    }
}
