/*
 * Describes one formula program: its name, where it is shown, its user-set parameters and their
 * defaults. It turns that into a FormulaModel whose name includes the parameter values.
 */
using System;
using System.Collections.Generic;

namespace ZalriLia.Chart.Data.Models
{
    public class ProgramModel
    {
        private Dictionary<string, CustomParamModel> _customParams = new Dictionary<string, CustomParamModel>();
        private Dictionary<string, string> _defaultParams = new Dictionary<string, string>();

        /// <summary>
        /// Both dictionaries are created with each instance and exposed read-only, so they are
        /// never null and are filled in place.
        /// </summary>
        public Dictionary<string, CustomParamModel> CustomParams
        {
            get { return _customParams; }
        }
        public Dictionary<string, string> DefaultParams
        {
            get { return _defaultParams; }
        }

        public bool IsMainView { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// True when the program has parameters to show in the parameter dialog.
        /// </summary>
        public bool FormulaCanViewProperty
        {
            get { return CustomParams.Count > 0; }
        }

        /// <summary>
        /// Iterates DefaultParams, so every default key must also exist in CustomParams or the
        /// indexer throws KeyNotFoundException. Blank custom values are overwritten with their
        /// defaults on this object, which changes it. For example, Name "MACD" with defaults
        /// {S:"12", L:"26"} and blank customs yields "MACD(12,26)", and the customs become "12" and
        /// "26".
        /// </summary>
        public FormulaModel CovertToFormulaModel()
        {
            var formulaModel = new FormulaModel();
            string paramString = "(";
            foreach (var key in DefaultParams.Keys)
            {
                if (!DefaultParams.ContainsKey(key)) throw new Exception("公式默认参数获取异常!");
                if (string.IsNullOrEmpty(CustomParams[key].Value))
                {
                    CustomParams[key].Value = DefaultParams[key];
                }
                paramString += CustomParams[key].Value + ",";
            }
            paramString = paramString.TrimEnd(',') + ")";
            formulaModel.FormulaName = Name + (paramString.Equals("()") ? string.Empty : paramString);
            formulaModel.IsMainIndicator = this.IsMainView;
            // The back-reference lets FormulaModel.SetParamValue rebuild the name later from
            // edited parameters.
            formulaModel.EditProgram = this;
            return formulaModel;
        }
    }
}
