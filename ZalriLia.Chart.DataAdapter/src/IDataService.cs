/*
 * Defines the chart's entry points to the formula library: running formulas over bars, opening the
 * manager and source editors, switching the editor language, and loading or saving formula
 * parameters.
 */
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.Data.Models;
using System;
using System.Collections.Generic;

namespace ZalriLia.Chart.DataAdapter
{
    public interface IDataService
    {
        List<FormulaModel> Calculate(List<IBarDataPoint> source, List<FormulaModel> sourceChart, CycleType cycleType, TimeSpan minutes);
        FormulaModel Calculate(List<IBarDataPoint> source, FormulaModel formula, CycleType cycleType, TimeSpan minutes);
        /// <summary>
        /// Returns null when the manager dialog is cancelled.
        /// </summary>
        List<FormulaModel> OpenEditor(List<IBarDataPoint> source, string[] formulaArray, CycleType cycleType, TimeSpan minutes);
        void EditFormula(string formulaName);
        void OpenFormulaEdit(string formulaName);
        void SetEditorLanguage(ChartLanguageType language);
        SpaceModel LoadSpaceFromFile(string fileName);
        void SaveFormulaParams(List<ProgramModel> programModels);
    }
}
