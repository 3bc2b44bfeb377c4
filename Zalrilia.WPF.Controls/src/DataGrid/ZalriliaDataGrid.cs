using System.Windows;

namespace Zalrilia.WPF.Controls.DataGrid
{
    /// <summary>
    /// 表格：the terminal's grids define or build their columns themselves and show data only, so
    /// columns are not generated from the items and there is no new-item row.
    /// </summary>
    public class ZalriliaDataGrid : System.Windows.Controls.DataGrid
    {
        static ZalriliaDataGrid()
        {
            AutoGenerateColumnsProperty.OverrideMetadata(typeof(ZalriliaDataGrid), new FrameworkPropertyMetadata(false));
            CanUserAddRowsProperty.OverrideMetadata(typeof(ZalriliaDataGrid), new FrameworkPropertyMetadata(false));
        }
    }
}
