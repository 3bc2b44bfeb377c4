/*
 * Delegate for export-completion handlers, which receive a message text and a caption text.
 */
namespace ZalriLia.Chart.WPF.Helpers
{
    public delegate void ExportCompletedEventHandler(string message, string caption);
}
