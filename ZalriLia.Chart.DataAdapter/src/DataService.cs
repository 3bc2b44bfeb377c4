/*
 * Bridges chart bars and a formula library: bar lists are unpacked into parallel price, volume and
 * date arrays, loaded into a provider with a matching cycle, and each named formula is run over
 * it. Every output series is turned back into dated chart points, along with colours, dash style
 * and plot type. A second set of methods opens the formula manager or source editor with button
 * captions for the current language, reads namespace trees into models and writes edited custom
 * parameter values back to the files they came from. The editor language lives in the static
 * SetLanguage, so it is shared by all instances.
 */
using ElroVan.Finance;
using ElroVan.Finance.DataProvider;
using ElroVan.Finance.Win;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.Data.Models;
using ZalriLia.Chart.Utilities.Enums;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;

namespace ZalriLia.Chart.DataAdapter
{
    public class DataService : IDataService
    {
        #region private field
        #endregion

        /// <summary>
        /// Updates the given models in place and returns the same list. Each formula runs on one
        /// shared provider. Only indicators whose LineName matches an output name get new points;
        /// the others keep their old ones. The loop stops one entry short, so the package's last
        /// output is never matched.
        /// </summary>
        public List<FormulaModel> Calculate(List<IBarDataPoint> source, List<FormulaModel> sourceCharts, CycleType cycleType, TimeSpan minutes)
        {
            // Every public method that runs formulas builds the provider the same way: load the
            // bars first, then set the cycle.
            CommonDataProvider dataProvider = new CommonDataProvider(null);
            dataProvider.LoadBinary(
                            this.ConvertData(source));
            dataProvider.DataCycle = ConvertCycle(cycleType, minutes);

            foreach (var formula in sourceCharts)
            {
                // Any exception, such as an unknown formula name or a null IndicatorList, is
                // swallowed, so that formula keeps its old values and the loop goes on to the next
                // one.
                try
                {
                    FormulaBase formulaBase = FormulaBase.GetFormulaByName(formula.FormulaName);
                    var formulaPackage = formulaBase.Run(dataProvider);
                    if (formulaPackage.Count > 0)    //有输出
                    {
                        for (int i = 0; i < formulaPackage.Count - 1; ++i) //这里的结束减1表示精灵不需要显示
                        {
                            var model = formula.IndicatorList.FirstOrDefault(p => p.LineName == formulaPackage[i].Name);
                            if (model == null)
                                continue;

                            model.CalculateDataPoints = ConvertDataPoint(formulaPackage[i].Data, dataProvider["DATE"]);
                        }
                    }
                }

                catch
                {
                }
            }

            return sourceCharts;
        }

        /// <summary>
        /// Unlike the list overload, this rebuilds IndicatorList from the formula's full output,
        /// including the last entry. If the formula produces nothing, the existing list is left
        /// untouched. The same instance is returned.
        /// </summary>
        public FormulaModel Calculate(List<IBarDataPoint> source, FormulaModel formula, CycleType cycleType, TimeSpan minutes)
        {
            CommonDataProvider dataProvider = new CommonDataProvider(null);
            dataProvider.LoadBinary(
                            this.ConvertData(source));
            dataProvider.DataCycle = ConvertCycle(cycleType, minutes);

            try
            {
                FormulaBase formulaBase = FormulaBase.GetFormulaByName(formula.FormulaName);
                var formulaPackage = formulaBase.Run(dataProvider);
                if (formulaPackage.Count > 0)    //有输出
                {
                    if (formula.IndicatorList == null)
                    {
                        formula.IndicatorList = new List<IndicatorModel>();
                    }

                    // Clearing before refilling keeps a rerun from duplicating indicators. An
                    // exception part way through is swallowed and leaves a partly filled list.
                    formula.IndicatorList.Clear();

                    for (int i = 0; i < formulaPackage.Count; ++i)
                    {
                        var model = FormulaDataCovnert(formulaPackage[i], formula, dataProvider["DATE"]);
                        formula.IndicatorList.Add(model);
                    }
                }
            }

            catch
            {
            }

            return formula;
        }

        /// <summary>
        /// Returns null when the dialog is not confirmed with OK. After OK it returns one model per
        /// selected formula that produced output; formulas that throw or yield nothing are left
        /// out, so the list may be empty.
        /// </summary>
        public List<FormulaModel> OpenEditor(List<IBarDataPoint> source, string[] formulaArray, CycleType cycleType, TimeSpan minutes)
        {
            string currentFormulaSelect = formulaArray != null && formulaArray.Any() ? formulaArray[0] : "";
            // The UI culture is set on the calling thread before the form is created, so the
            // dialog picks up the chosen language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(SetLanguage.languageName);
            FormulaManager fm = new FormulaManager();
            if (fm.ShowForm(formulaArray, currentFormulaSelect) == System.Windows.Forms.DialogResult.OK)//刷新窗口公式和图形切换为插件选中的名称
            {
                // Selected names come back joined by '#'. For example "MA#MACD#" gives ["MA",
                // "MACD"], because empty entries are removed.
                string[] currentFormulaNames = fm.CurrentFormulas.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
                CommonDataProvider dataProvider = new CommonDataProvider(null);
                dataProvider.LoadBinary(
                                this.ConvertData(source));
                dataProvider.DataCycle = ConvertCycle(cycleType, minutes);
                List<FormulaModel> formulaModels = new List<FormulaModel>();
                foreach (string s in currentFormulaNames)
                {
                    try
                    {
                        FormulaModel formulaModel = new FormulaModel();
                        FormulaBase formulaBase = FormulaBase.GetFormulaByName(s);
                        var formulaPackage = formulaBase.Run(dataProvider);
                        if (formulaPackage.Count > 0)    //有输出
                        {
                            List<IndicatorModel> indicatorModels = new List<IndicatorModel>();

                            for (int i = 0; i < formulaPackage.Count; ++i)
                            {
                                // The model is passed in as the indicators' owner before its
                                // FormulaName and IndicatorList are filled in below.
                                var model = FormulaDataCovnert(formulaPackage[i], formulaModel, dataProvider["DATE"]);
                                indicatorModels.Add(model);
                            }

                            formulaModel.FormulaName = formulaBase.FormulaName;
                            formulaModel.IndicatorList = indicatorModels;
                            formulaModels.Add(formulaModel);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                return formulaModels;
            }

            return null;
        }

        #region private method
        /// <summary>
        /// Copies one output series into an indicator: its colours, its points stamped with the bar
        /// dates, its format, name, width, dash style and plot type. The switch on the dot style
        /// runs last, so it can override the plot type chosen from the render type.
        /// </summary>
        private IndicatorModel FormulaDataCovnert(FormulaData formulaData, FormulaModel formulaModel, double[] dateTime)
        {
            IndicatorModel indicatorModel = new IndicatorModel(formulaModel);

            indicatorModel.Alpha = formulaData.Alpha;
            // Only solid area brushes are converted; any other brush leaves AreaBrush unset.
            if (formulaData.AreaBrush is System.Drawing.SolidBrush)
            {
                var sb = formulaData.AreaBrush as System.Drawing.SolidBrush;
                indicatorModel.AreaBrush = System.Windows.Media.Color.FromArgb(sb.Color.A, sb.Color.R, sb.Color.G, sb.Color.B);
            }
            // Color.Empty marks an up colour that was never set, so the indicator keeps its own
            // default.
            if (formulaData.FormulaUpColor != System.Drawing.Color.Empty)
            {
                indicatorModel.UpBrush = System.Windows.Media.Color.FromArgb(formulaData.FormulaUpColor.A,
                                                                             formulaData.FormulaUpColor.R,
                                                                             formulaData.FormulaUpColor.G,
                                                                             formulaData.FormulaUpColor.B);
            }
            if (formulaData.FormulaDownColor != System.Drawing.Color.Empty)
            {
                indicatorModel.DownBrush = System.Windows.Media.Color.FromArgb(formulaData.FormulaDownColor.A,
                                                                               formulaData.FormulaDownColor.R,
                                                                               formulaData.FormulaDownColor.G,
                                                                               formulaData.FormulaDownColor.B);
            }

            indicatorModel.CalculateDataPoints = ConvertDataPoint(formulaData.Data, dateTime);
            indicatorModel.DataFormat = formulaData.Format;
            indicatorModel.LineName = formulaData.Name;
            indicatorModel.LineWidth = formulaData.LineWidth;

            switch (formulaData.DashStyle)
            {
                // Custom, Dash and DashDot all map to long dashes, and DashDotDot to plain dashes.
                // Any unlisted style falls back to solid.
                case System.Drawing.Drawing2D.DashStyle.Custom:
                    indicatorModel.DashStyleType = DashStyleType.LongDashes;
                    break;
                case System.Drawing.Drawing2D.DashStyle.Dash:
                    indicatorModel.DashStyleType = DashStyleType.LongDashes;
                    break;
                case System.Drawing.Drawing2D.DashStyle.DashDot:
                    indicatorModel.DashStyleType = DashStyleType.LongDashes;
                    break;
                case System.Drawing.Drawing2D.DashStyle.DashDotDot:
                    indicatorModel.DashStyleType = DashStyleType.Dashed;
                    break;
                case System.Drawing.Drawing2D.DashStyle.Dot:
                    indicatorModel.DashStyleType = DashStyleType.Dotted;
                    break;
                case System.Drawing.Drawing2D.DashStyle.Solid:
                    indicatorModel.DashStyleType = DashStyleType.Solid;
                    break;
                default:
                    indicatorModel.DashStyleType = DashStyleType.Solid;
                    break;
            }

            switch (formulaData.RenderType)
            {
                case FormulaRenderType.Line:
                    indicatorModel.LinePlotType = LinePlotType.Line;
                    break;
                case FormulaRenderType.Bias:       //BIAS线
                    indicatorModel.LinePlotType = LinePlotType.Bar;
                    indicatorModel.PlotNegValsDiffColor = true;
                    break;
                case FormulaRenderType.Vol:
                    indicatorModel.LinePlotType = LinePlotType.Bar;
                    indicatorModel.VolBar = true;
                    break;
                case FormulaRenderType.Pattern:
                    indicatorModel.LinePlotType = LinePlotType.Bar;
                    break;

                // Render types whose case only breaks leave LinePlotType at whatever
                // IndicatorModel already holds.
                case FormulaRenderType.Lighten:   //亮度
                    break;

                case FormulaRenderType.Mosaic:    //马赛克
                    break;

                case FormulaRenderType.Smooth:    //平滑
                    break;

                // A floating region fills between the main series and a second price series, which
                // is taken from the "PRICE2" sub-data and dated like the main points. The
                // condition entry is copied over unconverted.
                case FormulaRenderType.FloatRGN:    //浮动区间
                    indicatorModel.LinePlotType = LinePlotType.FillRGN;
                    double[] sud = formulaData.SubData["PRICE2"] as double[];
                    if (sud != null)
                    {
                        indicatorModel.SubData[indicatorModel.FillRNGKey] = ConvertDataPoint(sud, dateTime);
                    }
                    indicatorModel.SubData[indicatorModel.CondKey] = formulaData.SubData[indicatorModel.CondKey];
                    break;

                case FormulaRenderType.HorzLine:  //水平线
                    indicatorModel.LinePlotType = LinePlotType.HorzLine;
                    break;

                case FormulaRenderType.CrossDot:  //交叉点
                    indicatorModel.LinePlotType = LinePlotType.CROSSDOT;
                    break;

                case FormulaRenderType.Distribution:  //分布
                    indicatorModel.LinePlotType = LinePlotType.Line;
                    break;

                case FormulaRenderType.VolStick:
                    break;
                case FormulaRenderType.OHLC:
                    break;
                case FormulaRenderType.Candle:
                    break;
                case FormulaRenderType.DRAWKLINE:
                    indicatorModel.LinePlotType = LinePlotType.OHLC;
                    break;
                case FormulaRenderType.POINTDOT:
                    indicatorModel.LinePlotType = LinePlotType.OHLC;
                    break;
            }

            switch (formulaData.Dot)
            {
                // Line, Circle and Combine dots also replace the plot type set by the render-type
                // switch. Normal and unlisted dots keep it.
                case FormulaDot.Normal:
                    indicatorModel.PointDotType = PointDotType.NORMAL;
                    break;
                case FormulaDot.Line:
                    indicatorModel.PointDotType = PointDotType.Line;
                    indicatorModel.LinePlotType = LinePlotType.DotLine;
                    break;
                case FormulaDot.Circle:
                    indicatorModel.PointDotType = PointDotType.CIRCLEDOT;
                    indicatorModel.LinePlotType = LinePlotType.CIRCLEDOT;
                    break;
                case FormulaDot.Combine:
                    indicatorModel.PointDotType = PointDotType.Combine;
                    indicatorModel.LinePlotType = LinePlotType.Combine;
                    break;
                default:
                    indicatorModel.PointDotType = PointDotType.NORMAL;
                    break;
            }
            indicatorModel.LineWidth = formulaData.LineWidth;
            indicatorModel.SameColor = formulaData.SameColor;
            return indicatorModel;
        }

        /// <summary>
        /// Builds dated points, reading each date with DateTime.FromOADate as the inverse of the
        /// ToOADate used in ConvertData. When the output is shorter than the dates, every date gets
        /// a point and NaN values are kept.
        /// </summary>
        private List<ILineDataPoint> ConvertDataPoint(double[] dataArray, double[] dateArray)
        {
            if (dataArray == null)
                return null;

            int index = 0;
            var data = new List<ILineDataPoint>();
            if (dataArray.Length < dateArray.Length)
            {
                // Dates past the end of the output repeat the last value. For example, with 3
                // values and 5 dates, dates 0 to 2 take values 0 to 2, and dates 3 and 4 both copy
                // value 2. An empty output with any dates throws on the first date, because there
                // is no earlier point to copy.
                foreach (var dtime in dateArray)
                {
                    double time = dtime;

                    if (index >= dataArray.Length)
                    {
                        var lineData = new BarDataPoint(DateTime.FromOADate(time), data[index - 1].Value);
                        data.Add(lineData);
                    }
                    else
                    {
                        if (dataArray.Length == 0)
                        {
                            var lineData = new BarDataPoint(DateTime.FromOADate(time), (float)dataArray[index]);
                            data.Add(lineData);
                        }
                        else
                        {
                            var lineData = new BarDataPoint(DateTime.FromOADate(time), (float)dataArray[index]);
                            data.Add(lineData);
                        }
                    }

                    ++index;
                }
            }
            else
            {
                // With an output as long as the dates or longer, NaN values are dropped and each
                // remaining value keeps the date of its own bar; more values than dates throws.
                if (dataArray != null && dataArray.Count() > 0)
                {
                    foreach (var dt in dataArray)
                    {
                        if (!double.IsNaN(dt))
                        {
                            var lineData = new BarDataPoint(DateTime.FromOADate(dateArray[index]), (float)dt);
                            data.Add(lineData);
                        }
                        ++index;
                    }
                }
            }

            return data;
        }

        /// <summary>
        /// Maps the chart's cycle enum onto the library's cycle. Day and Daily both give a one-day
        /// cycle, TimeSharing gives one minute, and any value not listed falls back to Day. The
        /// minutes argument is read only for Custom.
        /// </summary>
        private DataCycle ConvertCycle(CycleType cycleType, TimeSpan minutes)
        {
            switch (cycleType)
            {
                case CycleType.Day:
                    return ElroVan.Finance.DataCycle.Day;

                case CycleType.Tik:
                    return ElroVan.Finance.DataCycle.Tick;

                case CycleType.Minute:
                    return ElroVan.Finance.DataCycle.Minute;

                case CycleType.Minute3:
                    return new ElroVan.Finance.DataCycle(ElroVan.Finance.DataCycleBase.Minute, 3);

                case CycleType.Minute5:
                    return new ElroVan.Finance.DataCycle(ElroVan.Finance.DataCycleBase.Minute, 5);

                case CycleType.Minute10:
                    return new ElroVan.Finance.DataCycle(ElroVan.Finance.DataCycleBase.Minute, 10);

                case CycleType.Minute15:
                    return new ElroVan.Finance.DataCycle(ElroVan.Finance.DataCycleBase.Minute, 15);

                case CycleType.Minute30:
                    return new ElroVan.Finance.DataCycle(ElroVan.Finance.DataCycleBase.Minute, 30);

                case CycleType.Minute60:
                    return new ElroVan.Finance.DataCycle(ElroVan.Finance.DataCycleBase.Minute, 60);

                case CycleType.Minute90:
                    return new ElroVan.Finance.DataCycle(ElroVan.Finance.DataCycleBase.Minute, 90);

                case CycleType.Minute120:
                    return new ElroVan.Finance.DataCycle(ElroVan.Finance.DataCycleBase.Minute, 120);

                case CycleType.Minute180:
                    return new ElroVan.Finance.DataCycle(ElroVan.Finance.DataCycleBase.Minute, 180);

                case CycleType.Minute240:
                    return new ElroVan.Finance.DataCycle(ElroVan.Finance.DataCycleBase.Minute, 240);

                case CycleType.Hour:
                    return ElroVan.Finance.DataCycle.Hour;

                case CycleType.Daily:
                    return ElroVan.Finance.DataCycle.Day;

                case CycleType.Week:
                    return ElroVan.Finance.DataCycle.Week;

                case CycleType.TimeSharing:
                    return ElroVan.Finance.DataCycle.Minute;

                case CycleType.Quarter:
                    return ElroVan.Finance.DataCycle.Quarter;

                case CycleType.Year:
                    return ElroVan.Finance.DataCycle.Year;

                case CycleType.Custom:
                    // TotalMinutes is truncated, so a span of 2.5 minutes gives a 2-minute cycle.
                    return new DataCycle(DataCycleBase.Minute, (int)minutes.TotalMinutes);

                default:
                    return ElroVan.Finance.DataCycle.Day;
            }
        }

        /// <summary>
        /// Unpacks the bars into six parallel arrays of equal length, in the order open, high, low,
        /// close, volume, date. Dates are stored as OLE Automation values so they fit in a double
        /// array.
        /// </summary>
        private double[][] ConvertData(List<IBarDataPoint> source)
        {
            double[] open = new double[source.Count];
            double[] high = new double[source.Count];
            double[] low = new double[source.Count];
            double[] close = new double[source.Count];
            double[] volume = new double[source.Count];
            double[] date = new double[source.Count];

            for (int i = 0; i < source.Count; i++)
            {
                open[i] = source[i].Open;
                high[i] = source[i].High;
                low[i] = source[i].Low;
                close[i] = source[i].Close;
                volume[i] = source[i].Volume;
                date[i] = source[i].Date.ToOADate();
            }

            return new double[][] { open, high, low, close, volume, date };
        }

        /// <summary>
        /// Opens the source file behind one formula in the source editor, passing the formula's
        /// runtime type name. The editor opens only if the derived file exists.
        /// </summary>
        public void EditFormula(string formulaName)
        {
            // The captions are changed only while the manager is unregistered, then it is
            // registered again. An unlisted language keeps whatever captions were set before.
            MessageBoxManager.Unregister();

            switch (SetLanguage.currentLanguage)
            {
                case ChartLanguageType.SimplifiedChinese:
                    MessageBoxManager.Yes = "是";
                    MessageBoxManager.No = "否";
                    MessageBoxManager.Cancel = "取消";
                    break;

                case ChartLanguageType.TraditionalChinese:
                    MessageBoxManager.Yes = "是";
                    MessageBoxManager.No = "否";
                    MessageBoxManager.Cancel = "取消";
                    break;

                case ChartLanguageType.English:
                    MessageBoxManager.Yes = "Yes";
                    MessageBoxManager.No = "No";
                    MessageBoxManager.Cancel = "Cancel";
                    break;
            }

            MessageBoxManager.Register();

            FormulaBase formulaBase = FormulaBase.GetFormulaByName(formulaName);

            string file = PluginManager.GetFormulaFile(formulaBase);
            if (file != null)
            {
                string dir = Path.GetDirectoryName(file);
                // The source path comes from the plugin file's name: the extension is stripped and
                // '_' becomes '.'. For example "fml\Basic_fml.dll" becomes "fml\Basic.fml".
                file = Path.GetFileNameWithoutExtension(file).Replace('_', '.');
                file = dir + @"\" + file;

                if (File.Exists(file))
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(SetLanguage.languageName);
                    FormulaSourceEditor.Open(file, formulaBase.GetType().ToString());
                }
            }
        }

        #endregion

        /// <summary>
        /// Every new instance resets the shared editor language to Simplified Chinese, which also
        /// changes it for any other live instance.
        /// </summary>
        public DataService()
        {
            SetLanguage.SetcurrentLanguage(ChartLanguageType.SimplifiedChinese);
        }

        public void SetEditorLanguage(ChartLanguageType language)
        {
            SetLanguage.SetcurrentLanguage(language);
        }

        /// <summary>
        /// With no file name, the source file behind the formula named "Main" is used, with its
        /// path derived the same way as in EditFormula. Returns null when FormulaSpace.Read returns
        /// null.
        /// </summary>
        public SpaceModel LoadSpaceFromFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                FormulaBase formulaBase = FormulaBase.GetFormulaByName("Main");
                string file = PluginManager.GetFormulaFile(formulaBase);
                if (file != null)
                {
                    string dir = Path.GetDirectoryName(file);
                    file = Path.GetFileNameWithoutExtension(file).Replace('_', '.');
                    fileName = dir + @"\" + file;
                }
            }

            FormulaSpace fs = FormulaSpace.Read(fileName);
            if (fs != null)
            {
                SpaceModel model = new SpaceModel();

                CovertToModel(model, fs);

                return model;
            }

            return null;
        }

        /// <summary>
        /// Recursively mirrors the namespace tree into SpaceModels. Each program becomes a
        /// ProgramModel holding its default values and its custom values keyed by parameter name.
        /// </summary>
        private void CovertToModel(SpaceModel model, FormulaSpace fs)
        {
            model.SpaceModels = new List<SpaceModel>();

            model.ProgramModels = new List<ProgramModel>();

            foreach (FormulaSpace s in fs.Namespaces)
            {
                var subSpace = new SpaceModel() { SpaceName = s.Name };

                model.SpaceModels.Add(subSpace);

                CovertToModel(subSpace, s);
            }

            if (fs.Programs != null)
            {
                foreach (FormulaProgram s in fs.Programs)
                {
                    var subProgram = new ProgramModel() { Name = s.Name, IsMainView = s.IsMainView };

                    model.ProgramModels.Add(subProgram);

                    if (s.Params != null && s.Params.Count > 0)
                    {
                        foreach (var p in s.Params)
                        {
                            var param = p as FormulaParam;
                            // Only FormulaParam entries with a non-empty name are kept. A name
                            // that appears twice keeps the later values.
                            if (param != null && !string.IsNullOrEmpty(param.Name))
                            {
                                subProgram.DefaultParams[param.Name] = param.DefaultValue;
                                subProgram.CustomParams[param.Name] = new CustomParamModel() { Value = param.CustomValue };
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes each model's custom values into the parameters of the matching program in that
        /// formula's source file, then writes every file it read. Formulas that cannot be found,
        /// and files that yield no path, are skipped.
        /// </summary>
        public void SaveFormulaParams(List<ProgramModel> programModels)
        {
            if (programModels == null || !programModels.Any())
                return;

            // Files are cached by derived path, so several programs in one file are edited on a
            // single FormulaSpace and written only once.
            Dictionary<string, FormulaSpace> spaceNames = new Dictionary<string, FormulaSpace>();

            foreach (var programModel in programModels)
            {
                FormulaBase formulaBase = FormulaBase.GetFormulaByName(programModel.Name);
                if (formulaBase == null)
                    continue;

                string file = PluginManager.GetFormulaFile(formulaBase);
                // For a null file path, GetDirectoryName and GetFileNameWithoutExtension both
                // return null, so the whitespace check below skips this model.
                string dir = Path.GetDirectoryName(file);
                file = Path.GetFileNameWithoutExtension(file);
                if (!string.IsNullOrWhiteSpace(file))
                {
                    file = file.Replace('_', '.');
                    var fileName = dir + @"\" + file;
                    FormulaProgram formulaProgram = null;
                    if (!spaceNames.ContainsKey(fileName))
                    {
                        FormulaSpace fs = FormulaSpace.Read(fileName);
                        // A null read is not cached, so a later model that maps to the same path
                        // tries reading it again.
                        if (fs != null)
                        {
                            spaceNames[fileName] = fs;

                            formulaProgram = fs.FindFormulaProgram(formulaBase);
                        }
                    }
                    else
                    {
                        formulaProgram = spaceNames[fileName].FindFormulaProgram(formulaBase);
                    }

                    if (formulaProgram != null)
                    {
                        if (programModel.CustomParams != null && programModel.CustomParams.Keys.Any())
                        {
                            foreach (var key in programModel.CustomParams.Keys)
                            {
                                string str = key;
                                // Only keys that already exist as parameters of the program are
                                // updated. Other keys in the model are ignored.
                                if (formulaProgram.Params[str] != null)
                                {
                                    formulaProgram.Params[str].CustomValue = programModel.CustomParams[str].Value;
                                }
                            }
                        }
                    }
                }
            }

            if (spaceNames.Any())
            {
                // Every cached space is written back, including one where no parameter value
                // changed.
                foreach (var spaceName in spaceNames.Keys)
                {
                    string str = spaceName;
                    spaceNames[str].Write(str);
                }
            }
        }

        /// <summary>
        /// Works like EditFormula but passes a fixed string to the editor in place of the formula's
        /// type name.
        /// </summary>
        public void OpenFormulaEdit(string formulaName)
        {
            MessageBoxManager.Unregister();

            switch (SetLanguage.currentLanguage)
            {
                case ChartLanguageType.SimplifiedChinese:
                    MessageBoxManager.Yes = "是";
                    MessageBoxManager.No = "否";
                    MessageBoxManager.Cancel = "取消";
                    break;

                case ChartLanguageType.TraditionalChinese:
                    MessageBoxManager.Yes = "是";
                    MessageBoxManager.No = "否";
                    MessageBoxManager.Cancel = "取消";
                    break;

                case ChartLanguageType.English:
                    MessageBoxManager.Yes = "Yes";
                    MessageBoxManager.No = "No";
                    MessageBoxManager.Cancel = "Cancel";
                    break;
            }

            MessageBoxManager.Register();

            FormulaBase formulaBase = FormulaBase.GetFormulaByName(formulaName);

            string file = PluginManager.GetFormulaFile(formulaBase);
            if (file != null)
            {
                string dir = Path.GetDirectoryName(file);
                file = Path.GetFileNameWithoutExtension(file).Replace('_', '.');
                file = dir + @"\" + file;

                if (File.Exists(file))
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(SetLanguage.languageName);
                    FormulaSourceEditor.Open(file, "FML.");
                }
            }
        }
    }
}
