/*
 * Shows the fixed "no data found" information box through MessageBoxHelper.ShowInfo.
 */
namespace Zalrilia.WPF.Controls.Windows
{
    /// <summary>
    /// 常用提示框
    /// </summary>
    public static class AlertBoxHelper
    {
        /// <summary>
        /// 查询无数据提示
        /// </summary>
        public static void ShowDataNotFound()
        {
            MessageBoxHelper.ShowInfo("没有查询到数据！", "提示");
        }
    }
}
