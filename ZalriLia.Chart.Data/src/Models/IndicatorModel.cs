/*
 * Holds one indicator line of a formula: its plot style settings (line type, dash, colors, alpha,
 * font, width, alignment), its calculated points and a Hashtable of extra data. It also exposes
 * two fixed key strings, "PRICE2" and "COND". The only constructor requires the owning
 * FormulaModel.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.Utilities.Enums;

namespace ZalriLia.Chart.Data.Models
{
    public class IndicatorModel
    {        
        private const string _cond = "COND";
        private const string _upLineName = "PRICE2";
        public double HighPercent;

        public LinePlotType LinePlotType { get; set; }
        public string DataFormat { get; set; }
        public byte Alpha { get; set; }
        public PointDotType PointDotType { get; set; }
        public Color AreaBrush { get; set; }
        public DashStyleType DashStyleType { get; set; }
        public Color UpBrush { get; set; }
        public Color DownBrush { get; set; }
        public TextAlignment TextAlignment { get; set; }


        /// <summary>
        /// 所属公式
        /// </summary>
        public FormulaModel ParentFormula { get; set; }

        /// <summary>
        /// There is no parameterless constructor, so every indicator is created with a parent
        /// reference, which may be null.
        /// </summary>
        public IndicatorModel(FormulaModel parentFormula)
        {
            this.ParentFormula = parentFormula;
        }

        public bool SameColor { get; set; }
        public FontFamily FontFamily { get; set; }

        public List<ILineDataPoint> CalculateDataPoints { get; set; }
        public Hashtable SubData
        {
            get { return _subData; }
        }

        /// <summary>
        /// Created once per instance and exposed only through a getter, so callers add to and
        /// remove from this table instead of replacing it.
        /// </summary>
        private Hashtable _subData = new Hashtable();

        public string FillRNGKey
        {
            get { return _upLineName; }
        }

        public string CondKey { get { return _cond; } }

        /// <summary>
        /// Defaults to true, while every other bool on the model defaults to false.
        /// </summary>
        private bool _isShowYestodayLines = true;
        /// <summary>
        /// 显示昨结昨收(每个数据均显示昨结或者昨收)
        /// </summary>
        public bool IsShowYestodayLines { get { return _isShowYestodayLines; } set { _isShowYestodayLines = value; } }
        public double LineWidth { get; set; }

        public string LineName { get; set; }
        public bool PlotNegValsDiffColor { get; set; }

        public bool VolBar { get; set; }

        //index指标
        public bool IsMainIndicator { get; set; }//算法（公式）是否作用在主图上（以叠加的方式显示）
    }
}
