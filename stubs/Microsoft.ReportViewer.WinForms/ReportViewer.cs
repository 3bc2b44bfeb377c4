// Stand-in for Microsoft.Reporting.WinForms.ReportViewer (Microsoft Report Viewer, not served on NuGet):
// a WinForms control holding a local report's data sources; export writes that data as tab-separated
// text into the chosen file, print sends the same lines to a printer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly LocalReport localReport = new LocalReport();

        public LocalReport LocalReport { get { return localReport; } }

        public DialogResult ExportDialog(RenderingExtension extension, string deviceInfo, string fileName)
        {
            // Unlike Report Viewer, which renders to the chosen extension's format and shows a
            // save dialog, this stub ignores extension and deviceInfo and writes tab-separated
            // UTF-8 text to fileName without asking, always returning OK.
            File.WriteAllLines(fileName, localReport.ToLines(), Encoding.UTF8);
            return DialogResult.OK;
        }

        public DialogResult PrintDialog()
        {
            using (var document = new PrintDocument())
            using (var dialog = new System.Windows.Forms.PrintDialog { Document = document })
            {
                var result = dialog.ShowDialog();
                if (result != DialogResult.OK) return result;
                // The stub prints the data-source text lines rather than the rendered report
                // layout.
                var lines = new Queue<string>(localReport.ToLines());
                document.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top;
                    while (lines.Count > 0 && y < e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines.Dequeue(), Control.DefaultFont, Brushes.Black, e.MarginBounds.Left, y);
                        y += Control.DefaultFont.GetHeight(e.Graphics);
                    }
                    e.HasMorePages = lines.Count > 0;
                };
                document.Print();
                return result;
            }
        }
    }

    public class LocalReport
    {
        private readonly Collection<ReportDataSource> dataSources = new Collection<ReportDataSource>();

        public Collection<ReportDataSource> DataSources { get { return dataSources; } }

        public RenderingExtension[] ListRenderingExtensions()
        {
            // A fixed list in this stub.
            return new[] { new RenderingExtension("Excel"), new RenderingExtension("PDF"), new RenderingExtension("WORD") };
        }

        internal IEnumerable<string> ToLines()
        {
            foreach (var source in dataSources)
            {
                yield return source.Name;
                var table = source.Value as DataTable;
                if (table != null)
                {
                    yield return string.Join("\t", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                    foreach (DataRow row in table.Rows)
                        yield return string.Join("\t", row.ItemArray);
                    continue;
                }
                foreach (var item in source.Value as IEnumerable ?? new[] { source.Value })
                    yield return string.Join("\t", item.GetType().GetProperties().Select(p => p.GetValue(item, null)));
            }
        }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public sealed class RenderingExtension
    {
        internal RenderingExtension(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
