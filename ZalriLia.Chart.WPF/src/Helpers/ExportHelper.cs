/*
 * Writes a list of dated price points to an .xlsx workbook. ExportToExcel checks the input, builds
 * the sheet and file names from the goods name, the cycle and the first and last dates, asks for a
 * target path with SaveFileDialog and starts a BackgroundWorker. Its DoWork step calls NPOIExport,
 * which writes a merged title row, a header row and one row for each OHLC point, newest first.
 * RunWorkerCompleted reports a localized outcome through OnExportCompleted and then calls Dispose.
 * The calls share their inputs through the private fields, and a new ExportToExcel call overwrites
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.Data.Models;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace ZalriLia.Chart.WPF.Helpers
{
    public class ExportHelper
    {
        /// <summary>
        /// Built from the WorkSheetName resource. It is cut to 31 characters for the sheet tab and
        /// appended to the completion message.
        /// </summary>
        private string _sheetName;
        private List<ILineDataPoint> _dataPoints;
        /// <summary>
        /// Number of decimal places handed to TextFormatting.FormatNumber for every price cell.
        /// </summary>
        private int _minUnit;
        private BackgroundWorker _backgroundWorker;
        /// <summary>
        /// Sheet name plus date range. It is used both as the suggested file name and as the text
        /// of the title cell.
        /// </summary>
        private string _defaultName;
        /// <summary>
        /// Called with (message, caption), or with two empty strings when the save dialog is
        /// dismissed.
        /// </summary>
        public ExportCompletedEventHandler OnExportCompleted;
        /// <summary>
        /// Raised once the dialog closes, whether or not the user confirmed a path.
        /// </summary>
        public EventHandler OnStartExport;

        /// <summary>
        /// 导出到Excel
        /// </summary>
        public void ExportToExcel(string goodsName, CycleType cycleType, List<ILineDataPoint> dataPoints, int minUnit)
        {
            // Invalid input returns without raising either event.
            if (string.IsNullOrWhiteSpace(goodsName))
            {
                return;
            }
            if (dataPoints == null || !dataPoints.Any())
            {
                return;
            }
            _minUnit = minUnit;
            _dataPoints = dataPoints;

            // The first and last points must implement IDateDataPoint, or the as-cast gives null
            // and reading Date throws. The range follows list order, not a sort, and each date is
            // rendered as eight digits, a space and four digits.
            var beginDate = (dataPoints[0] as IDateDataPoint).Date.ToString("yyyyMMdd HHmm");
            var endDate = (dataPoints[(dataPoints.Count) - 1] as IDateDataPoint).Date.ToString("yyyyMMdd HHmm");

            // The resource is used as a format string, with the goods name as argument 0 and the
            // cycle caption as argument 1.
            _sheetName = string.Format(LanguageManager.FindResource("WorkSheetName"), goodsName, GetCycleString(cycleType));
            // Example: sheet name S, begin B and end E give "S--(B-E)".
            _defaultName = _sheetName + "--(" + beginDate + "-" + endDate + ")";

            var dialog = new SaveFileDialog();
            dialog.FileName = _defaultName;
            dialog.DefaultExt = ".xlsx";
            dialog.Filter = "Excel WorkSheet(.xlsx)|*.xlsx";
            _backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
            _backgroundWorker.DoWork += BackgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
            // OnStartExport fires after the dialog closes. On cancel, a listener therefore sees
            // start followed by OnExportCompleted with empty strings.
            var dialogResult = dialog.ShowDialog();
            if (OnStartExport != null)
            {
                OnStartExport(null, null);
            }
            if (dialogResult == true)
            {
                if (_backgroundWorker.IsBusy)
                {
                    _backgroundWorker.CancelAsync();
                    return;
                }
                // The chosen path travels to DoWork as e.Argument.
                _backgroundWorker.RunWorkerAsync(dialog.FileName);
            }
            else
            {
                if (OnExportCompleted != null)
                {
                    OnExportCompleted(string.Empty, string.Empty);
                }
            }
        }

        public void Dispose()
        {
            // Called automatically after every completed export, so the data reference does not
            // outlive the export.
            _dataPoints = null;
            if (_backgroundWorker != null)
            {
                _backgroundWorker.Dispose();
                _backgroundWorker = null;
            }
        }
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string caption = LanguageManager.FindResource("ExportCaption");
            string content = LanguageManager.FindResource("ExportSuccess");
            // Error takes precedence over Cancelled. An exception thrown inside DoWork, including
            // one from NPOIExport, arrives here as e.Error.
            if (e.Error != null)
            {
                content = LanguageManager.FindResource("ExportFailed");
            }
            else if (e.Cancelled)
            {
                content = LanguageManager.FindResource("ExportCancelled");
            }
            if (OnExportCompleted != null)
            {
                OnExportCompleted(content + "[" + _sheetName + "]", caption);
            }
            // Disposing after the callback keeps _sheetName available while the message is built.
            Dispose();
        }

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string fileName = e.Argument as string;
            // If the path is blank or the data is gone, nothing is written, yet the completion
            // handler still reports success because there is no error and no cancellation.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                return;
            }
            if (_dataPoints == null || !_dataPoints.Any())
            {
                return; 
            }
            NPOIExport(fileName);
        }

        /// <summary>
        /// 获取周期的字符串表示
        /// </summary>
        private string GetCycleString(CycleType cycleType)
        {
            // Only TimeSharing and None are localized here. Every other type uses its enum name,
            // so Minute5 becomes "Minute5".
            switch (cycleType)
            {
                case CycleType.TimeSharing:
                    return LanguageManager.FindResource("TimeSpanControl_TimeSharingLine");
                case CycleType.None:
                    return LanguageManager.FindResource("TimeSpanControl_InstantLine");
                default:
                    return cycleType.ToString();
            }
        }
        private void NPOIExport(string fileName)
        {
            // The file is created, or truncated, before the workbook is built; the finally block
            // closes the stream on every path.
            var fs = File.Create(fileName);
            var xssf = new XSSFWorkbook();
            try
            {
                // Excel limits sheet names to 31 characters, so a 40-character name keeps only its
                // first 31.
                var sheetName = _sheetName.Length > 31 ? _sheetName.Substring(0, 31) : _sheetName.Substring(0, _sheetName.Length);
                var sheet = xssf.CreateSheet(sheetName);
                // Sorted by Date descending, so row 2 holds the latest point. Every element must
                // cast to IDateDataPoint, or the sort key throws.
                var dataPoints = _dataPoints.OrderByDescending(z => (z as IDateDataPoint).Date).ToList();
                var count = dataPoints.Count;

                var titleCellFont = xssf.CreateFont();
                titleCellFont.Color = 30;
                titleCellFont.Boldweight = (short)(FontBoldWeight.Bold);
                titleCellFont.FontHeightInPoints = 14;

                var titleCellStyle = xssf.CreateCellStyle();
                titleCellStyle.FillForegroundColor = HSSFColor.LightTurquoise.Index;
                titleCellStyle.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;

                titleCellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                titleCellStyle.VerticalAlignment = VerticalAlignment.Top;
                titleCellStyle.SetFont(titleCellFont);

                var titleRow = sheet.CreateRow(0);
                // Row height is in twentieths of a point: 32 * 16 = 512 gives 25.6 points.
                titleRow.Height = 32 * 16;
                var titleCell = titleRow.CreateCell(0);
                titleCell.SetCellValue(_defaultName);
                // The title cell spans columns 0 to 4, matching the five data columns below it.
                sheet.AddMergedRegion(new CellRangeAddress(0, 0, 0, 4));
                titleCell.CellStyle = titleCellStyle;

                var normalCellFont = xssf.CreateFont();
                normalCellFont.Color = 30;
                normalCellFont.Boldweight = (short)(FontBoldWeight.Bold);
                normalCellFont.FontHeightInPoints = 10;

                var normalCellStyle = xssf.CreateCellStyle();
                normalCellStyle.FillForegroundColor = HSSFColor.LightYellow.Index;
                normalCellStyle.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
                normalCellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                normalCellStyle.SetFont(normalCellFont);

                var headRow = sheet.CreateRow(1);
                var headCellDate = headRow.CreateCell(0);
                headCellDate.SetCellValue(LanguageManager.FindResource("ExportDate"));
                var headCellOpen = headRow.CreateCell(1);
                headCellOpen.SetCellValue(LanguageManager.FindResource("Indicator_QuoteBoard_Open"));
                var headCellHigh = headRow.CreateCell(2);
                headCellHigh.SetCellValue(LanguageManager.FindResource("Indicator_QuoteBoard_High"));
                var headCellLow = headRow.CreateCell(3);
                headCellLow.SetCellValue(LanguageManager.FindResource("Indicator_QuoteBoard_Low"));
                var headCellClose = headRow.CreateCell(4);
                headCellClose.SetCellValue(LanguageManager.FindResource("Indicator_QuoteBoard_Close"));

                headCellDate.CellStyle = normalCellStyle;
                headCellOpen.CellStyle = normalCellStyle;
                headCellHigh.CellStyle = normalCellStyle;
                headCellLow.CellStyle = normalCellStyle;
                headCellClose.CellStyle = normalCellStyle;

                // Widths are in 1/256 of a character: 16*30*16 = 7680 gives 30 characters for the
                // date column, and 5120 gives 20 characters for each price column.
                sheet.SetColumnWidth(0, 16 * 30 * 16);
                sheet.SetColumnWidth(1, 16 * 20 * 16);
                sheet.SetColumnWidth(2, 16 * 20 * 16);
                sheet.SetColumnWidth(3, 16 * 20 * 16);
                sheet.SetColumnWidth(4, 16 * 20 * 16);

                for (int i = 0; i < count; i++)
                {
                    ILineDataPoint item = dataPoints[i];
                    // A point that is not IOHLCDataPoint is skipped, but its row index i + 2 is
                    // still used up, so the sheet shows an empty row in its place.
                    if (item is IOHLCDataPoint)
                    {
                        var dataPoint = item as IOHLCDataPoint;
                        var dataRow = sheet.CreateRow(i + 2);
                        var dataCellDate = dataRow.CreateCell(0);
                        // The date is stored as text from Date's default ToString, not as an Excel
                        // date value.
                        dataCellDate.SetCellValue((dataPoint as IDateDataPoint).Date.ToString());
                        var dataCellOpen = dataRow.CreateCell(1);
                        // Prices are stored as text. Example: Open 12.5 with _minUnit 2 becomes
                        // "12.50".
                        dataCellOpen.SetCellValue(TextFormatting.FormatNumber(dataPoint.Open, _minUnit, false));
                        var dataCellHigh = dataRow.CreateCell(2);
                        dataCellHigh.SetCellValue(TextFormatting.FormatNumber(dataPoint.High, _minUnit, false));
                        var dataCellLow = dataRow.CreateCell(3);
                        dataCellLow.SetCellValue(TextFormatting.FormatNumber(dataPoint.Low, _minUnit, false));
                        var dataCellClose = dataRow.CreateCell(4);
                        dataCellClose.SetCellValue(TextFormatting.FormatNumber(dataPoint.Close, _minUnit, false));
                    }
                }

                xssf.Write(fs);
                fs.Close();

            }
            finally
            {
                // Runs even when a write step throws; the exception then continues to the worker
                // as e.Error.
                fs.Close();
            }
        }
    }
}
