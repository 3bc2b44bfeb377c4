/*
 * Exports or prints the local report of a WinForms ReportViewer, doing nothing when the report has
 * no data sources. Export asks for a target file and maps its extension to one of the viewer's
 * rendering extensions before handing the export to the viewer.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;

namespace Zalrilia.PC.Common.Helpers
{
    public class ExportHelper
    {
        /// <summary>
        /// 导出报表
        /// </summary>
        public static void ExportReport(ReportViewer reportViewer,string fileName)
        {
            if (reportViewer.LocalReport.DataSources.Count == 0) return;


            // The dialog is queued on the WPF dispatcher, so ExportReport returns before the user
            // picks a file.
            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.FileName = fileName;
                dialog.Filter = "PDF|*.pdf|Word|*.doc|Excel|*.xls";
                if (dialog.ShowDialog().Equals(DialogResult.OK))
                {
                    if (string.IsNullOrWhiteSpace(dialog.FileName)) return;
                    // Matching is case-sensitive: "report.PDF" yields "PDF", fits none of the
                    // branches and ends in the failure message.
                    string extension = Path.GetExtension(dialog.FileName).Replace(".", "");
                    string deviceInfo = "";
                    RenderingExtension renderExtension = null;
                    if (extension.Equals("pdf"))
                        renderExtension = reportViewer.LocalReport.ListRenderingExtensions().FirstOrDefault(r => r.Name.Equals("PDF"));
                    else if (extension.Equals("xls"))
                        renderExtension = reportViewer.LocalReport.ListRenderingExtensions().FirstOrDefault(r => r.Name.Equals("Excel"));
                    else if (extension.Equals("doc"))
                        renderExtension = reportViewer.LocalReport.ListRenderingExtensions().FirstOrDefault(r => r.Name.Equals("WORD"));
                    // renderExtension stays null for an unlisted extension or when the report
                    // offers no rendering extension by that name.
                    if (renderExtension != null)
                        reportViewer.ExportDialog(renderExtension, deviceInfo, dialog.FileName);
                    else
                        System.Windows.MessageBox.Show("导出失败!");
                }


            }));
        }

        /// <summary>
        /// 打印报表
        /// </summary>
        public static void Printeport(ReportViewer reportViewer)
        {
            if (reportViewer.LocalReport.DataSources.Count == 0) return;
            reportViewer.PrintDialog();
        }
    }
}
