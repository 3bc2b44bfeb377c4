/*
 * Names a chart formula, holds its indicator lines, and can rebuild its display name from the
 * program being edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalriLia.Chart.Data.Models
{
    public class FormulaModel
    {
        public List<IndicatorModel> IndicatorList { get; set; }

        public string FormulaName { get; set; }

        public FormulaModel()
        {

        }

        public FormulaModel(string formulaName)
        {
            this.FormulaName = formulaName;
        }

        /// <summary>
        /// 是否定义了主图
        /// </summary>
        public bool IsMain
        {
            get
            {
                if (string.IsNullOrWhiteSpace(FormulaName)) return false;

                // The comparison is case-insensitive, so "MAIN" or "Main" also count as the main
                // chart.
                return FormulaName.ToLower() == "main";
            }
        }

        /// <summary>
        /// 是否定义了副图
        /// </summary>
        public bool IsVolume
        {
            get
            {
                if (string.IsNullOrWhiteSpace(FormulaName)) return false;

                return FormulaName.ToLower() == "vol";
            }
        }

        /// <summary>
        /// 算法（公式）是否作用在主图上（以叠加的方式显示）
        /// </summary>
        public bool IsMainIndicator { get; set; }

        public ProgramModel EditProgram { get; set; }

        /// <summary>
        /// 设置公式名称参数
        /// </summary>
        public void SetParamValue()
        {
            // Leaves FormulaName unchanged when there is no program or no custom parameters.
            if (EditProgram == null || EditProgram.CustomParams == null || !EditProgram.CustomParams.Any())
                return;
            string paramString = "(";
            // Values are joined in CustomParams key order, and a blank value falls back to the
            // default. For example, Name "MA", custom {N:"", M:"10"} and defaults {N:"5", M:"20"}
            // give "MA(5,10)"; a custom key with no default throws.
            foreach (var key in EditProgram.CustomParams.Keys)
            {
                if (!EditProgram.DefaultParams.ContainsKey(key)) throw new Exception("公式默认参数获取异常!");
                paramString += (string.IsNullOrEmpty(EditProgram.CustomParams[key].Value) ? EditProgram.DefaultParams[key] : EditProgram.CustomParams[key].Value) + ",";
            }
            paramString = paramString.TrimEnd(',') + ")";
            // If every value is empty, TrimEnd removes all the commas, leaving "()", and only the
            // bare program name is kept.
            FormulaName = EditProgram.Name + (paramString.Equals("()") ? string.Empty : paramString);
        }
    }
}
