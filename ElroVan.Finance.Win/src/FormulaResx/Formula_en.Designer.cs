namespace ElroVan.Finance.Win.FormulaResx {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Formula_en {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Formula_en() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ElroVan.Finance.Win.FormulaResx.Formula-en", typeof(Formula_en).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ABS1 {
            get {
                return ResourceManager.GetString("ABS1", resourceCulture);
            }
        }
        
        internal static string ABS2 {
            get {
                return ResourceManager.GetString("ABS2", resourceCulture);
            }
        }
        
        internal static string ACOS {
            get {
                return ResourceManager.GetString("ACOS", resourceCulture);
            }
        }
        
        internal static string ADVANCE {
            get {
                return ResourceManager.GetString("ADVANCE", resourceCulture);
            }
        }
        
        internal static string AMOUNT {
            get {
                return ResourceManager.GetString("AMOUNT", resourceCulture);
            }
        }
        
        internal static string ASIN {
            get {
                return ResourceManager.GetString("ASIN", resourceCulture);
            }
        }
        
        internal static string ASKPRICE {
            get {
                return ResourceManager.GetString("ASKPRICE", resourceCulture);
            }
        }
        
        internal static string ASKVOL {
            get {
                return ResourceManager.GetString("ASKVOL", resourceCulture);
            }
        }
        
        internal static string ATAN {
            get {
                return ResourceManager.GetString("ATAN", resourceCulture);
            }
        }
        
        internal static string ATR {
            get {
                return ResourceManager.GetString("ATR", resourceCulture);
            }
        }
        
        internal static string AVEDEV {
            get {
                return ResourceManager.GetString("AVEDEV", resourceCulture);
            }
        }
        
        internal static string B_IF {
            get {
                return ResourceManager.GetString("B_IF", resourceCulture);
            }
        }
        
        internal static string BACKSET1 {
            get {
                return ResourceManager.GetString("BACKSET1", resourceCulture);
            }
        }
        
        internal static string BACKSET2 {
            get {
                return ResourceManager.GetString("BACKSET2", resourceCulture);
            }
        }
        
        internal static string BARSCOUNT {
            get {
                return ResourceManager.GetString("BARSCOUNT", resourceCulture);
            }
        }
        
        internal static string BARSLAST {
            get {
                return ResourceManager.GetString("BARSLAST", resourceCulture);
            }
        }
        
        internal static string BARSSINCE {
            get {
                return ResourceManager.GetString("BARSSINCE", resourceCulture);
            }
        }
        
        internal static string BETWEEN {
            get {
                return ResourceManager.GetString("BETWEEN", resourceCulture);
            }
        }
        
        internal static string BIDPRICE {
            get {
                return ResourceManager.GetString("BIDPRICE", resourceCulture);
            }
        }
        
        internal static string BIDVOL1 {
            get {
                return ResourceManager.GetString("BIDVOL1", resourceCulture);
            }
        }
        
        internal static string BUYVOL {
            get {
                return ResourceManager.GetString("BUYVOL", resourceCulture);
            }
        }
        
        internal static string C {
            get {
                return ResourceManager.GetString("C", resourceCulture);
            }
        }
        
        internal static string CAPITAL {
            get {
                return ResourceManager.GetString("CAPITAL", resourceCulture);
            }
        }
        
        internal static string CEILING {
            get {
                return ResourceManager.GetString("CEILING", resourceCulture);
            }
        }
        
        internal static string CLOSE {
            get {
                return ResourceManager.GetString("CLOSE", resourceCulture);
            }
        }
        
        internal static string CODE {
            get {
                return ResourceManager.GetString("CODE", resourceCulture);
            }
        }
        
        internal static string CONTAIN {
            get {
                return ResourceManager.GetString("CONTAIN", resourceCulture);
            }
        }
        
        internal static string CORR {
            get {
                return ResourceManager.GetString("CORR", resourceCulture);
            }
        }
        
        internal static string COS {
            get {
                return ResourceManager.GetString("COS", resourceCulture);
            }
        }
        
        internal static string COUNT {
            get {
                return ResourceManager.GetString("COUNT", resourceCulture);
            }
        }
        
        internal static string CROSS {
            get {
                return ResourceManager.GetString("CROSS", resourceCulture);
            }
        }
        
        internal static string DATACOUNT {
            get {
                return ResourceManager.GetString("DATACOUNT", resourceCulture);
            }
        }
        
        internal static string DATE {
            get {
                return ResourceManager.GetString("DATE", resourceCulture);
            }
        }
        
        internal static string DATE2BAR {
            get {
                return ResourceManager.GetString("DATE2BAR", resourceCulture);
            }
        }
        
        internal static string DATEDIFF {
            get {
                return ResourceManager.GetString("DATEDIFF", resourceCulture);
            }
        }
        
        internal static string DAY {
            get {
                return ResourceManager.GetString("DAY", resourceCulture);
            }
        }
        
        internal static string DECLINE {
            get {
                return ResourceManager.GetString("DECLINE", resourceCulture);
            }
        }
        
        internal static string DEVSQ {
            get {
                return ResourceManager.GetString("DEVSQ", resourceCulture);
            }
        }
        
        internal static string DMA {
            get {
                return ResourceManager.GetString("DMA", resourceCulture);
            }
        }
        
        internal static string DOUBLEDATE {
            get {
                return ResourceManager.GetString("DOUBLEDATE", resourceCulture);
            }
        }
        
        internal static string DRAWICON {
            get {
                return ResourceManager.GetString("DRAWICON", resourceCulture);
            }
        }
        
        internal static string DRAWLINE1 {
            get {
                return ResourceManager.GetString("DRAWLINE1", resourceCulture);
            }
        }
        
        internal static string DRAWLINE2 {
            get {
                return ResourceManager.GetString("DRAWLINE2", resourceCulture);
            }
        }
        
        internal static string DRAWNUMBER {
            get {
                return ResourceManager.GetString("DRAWNUMBER", resourceCulture);
            }
        }
        
        internal static string DRAWTEXT1 {
            get {
                return ResourceManager.GetString("DRAWTEXT1", resourceCulture);
            }
        }
        
        internal static string DRAWTEXT2 {
            get {
                return ResourceManager.GetString("DRAWTEXT2", resourceCulture);
            }
        }
        
        internal static string DYNAINFO {
            get {
                return ResourceManager.GetString("DYNAINFO", resourceCulture);
            }
        }
        
        internal static string EMA {
            get {
                return ResourceManager.GetString("EMA", resourceCulture);
            }
        }
        
        internal static string EVERY {
            get {
                return ResourceManager.GetString("EVERY", resourceCulture);
            }
        }
        
        internal static string EXCHANGE {
            get {
                return ResourceManager.GetString("EXCHANGE", resourceCulture);
            }
        }
        
        internal static string EXIST {
            get {
                return ResourceManager.GetString("EXIST", resourceCulture);
            }
        }
        
        internal static string EXP {
            get {
                return ResourceManager.GetString("EXP", resourceCulture);
            }
        }
        
        internal static string EXTDATA {
            get {
                return ResourceManager.GetString("EXTDATA", resourceCulture);
            }
        }
        
        internal static string EXTEND {
            get {
                return ResourceManager.GetString("EXTEND", resourceCulture);
            }
        }
        
        internal static string FILLAREA {
            get {
                return ResourceManager.GetString("FILLAREA", resourceCulture);
            }
        }
        
        internal static string FILLRGN {
            get {
                return ResourceManager.GetString("FILLRGN", resourceCulture);
            }
        }
        
        internal static string FILTER {
            get {
                return ResourceManager.GetString("FILTER", resourceCulture);
            }
        }
        
        internal static string FINANCE {
            get {
                return ResourceManager.GetString("FINANCE", resourceCulture);
            }
        }
        
        internal static string FINDPEAK1 {
            get {
                return ResourceManager.GetString("FINDPEAK1", resourceCulture);
            }
        }
        
        internal static string FINDPEAK2 {
            get {
                return ResourceManager.GetString("FINDPEAK2", resourceCulture);
            }
        }
        
        internal static string FINDPEAK3 {
            get {
                return ResourceManager.GetString("FINDPEAK3", resourceCulture);
            }
        }
        
        internal static string FINDPEAK4 {
            get {
                return ResourceManager.GetString("FINDPEAK4", resourceCulture);
            }
        }
        
        internal static string FINDTROUGH1 {
            get {
                return ResourceManager.GetString("FINDTROUGH1", resourceCulture);
            }
        }
        
        internal static string FINDTROUGH2 {
            get {
                return ResourceManager.GetString("FINDTROUGH2", resourceCulture);
            }
        }
        
        internal static string FINDTROUGH3 {
            get {
                return ResourceManager.GetString("FINDTROUGH3", resourceCulture);
            }
        }
        
        internal static string FINDTROUGH4 {
            get {
                return ResourceManager.GetString("FINDTROUGH4", resourceCulture);
            }
        }
        
        internal static string FLOOR {
            get {
                return ResourceManager.GetString("FLOOR", resourceCulture);
            }
        }
        
        internal static string FML1 {
            get {
                return ResourceManager.GetString("FML1", resourceCulture);
            }
        }
        
        internal static string FML2 {
            get {
                return ResourceManager.GetString("FML2", resourceCulture);
            }
        }
        
        internal static string FML3 {
            get {
                return ResourceManager.GetString("FML3", resourceCulture);
            }
        }
        
        internal static string FORCAST {
            get {
                return ResourceManager.GetString("FORCAST", resourceCulture);
            }
        }
        
        internal static string GETSTOCK {
            get {
                return ResourceManager.GetString("GETSTOCK", resourceCulture);
            }
        }
        
        internal static string H {
            get {
                return ResourceManager.GetString("H", resourceCulture);
            }
        }
        
        internal static string HHV1 {
            get {
                return ResourceManager.GetString("HHV1", resourceCulture);
            }
        }
        
        internal static string HHV2 {
            get {
                return ResourceManager.GetString("HHV2", resourceCulture);
            }
        }
        
        internal static string HHVBARS {
            get {
                return ResourceManager.GetString("HHVBARS", resourceCulture);
            }
        }
        
        internal static string HIGH {
            get {
                return ResourceManager.GetString("HIGH", resourceCulture);
            }
        }
        
        internal static string HOUR {
            get {
                return ResourceManager.GetString("HOUR", resourceCulture);
            }
        }
        
        internal static string IF {
            get {
                return ResourceManager.GetString("IF", resourceCulture);
            }
        }
        
        internal static string INDEXOF {
            get {
                return ResourceManager.GetString("INDEXOF", resourceCulture);
            }
        }
        
        internal static string INTPART {
            get {
                return ResourceManager.GetString("INTPART", resourceCulture);
            }
        }
        
        internal static string ISBUYORDER {
            get {
                return ResourceManager.GetString("ISBUYORDER", resourceCulture);
            }
        }
        
        internal static string ISDOWN {
            get {
                return ResourceManager.GetString("ISDOWN", resourceCulture);
            }
        }
        
        internal static string ISEQUAL {
            get {
                return ResourceManager.GetString("ISEQUAL", resourceCulture);
            }
        }
        
        internal static string ISLASTBAR {
            get {
                return ResourceManager.GetString("ISLASTBAR", resourceCulture);
            }
        }
        
        internal static string ISLASTDAY {
            get {
                return ResourceManager.GetString("ISLASTDAY", resourceCulture);
            }
        }
        
        internal static string ISLASTVALUE {
            get {
                return ResourceManager.GetString("ISLASTVALUE", resourceCulture);
            }
        }
        
        internal static string ISUP {
            get {
                return ResourceManager.GetString("ISUP", resourceCulture);
            }
        }
        
        internal static string L {
            get {
                return ResourceManager.GetString("L", resourceCulture);
            }
        }
        
        internal static string LAST {
            get {
                return ResourceManager.GetString("LAST", resourceCulture);
            }
        }
        
        internal static string LASTDOUBLEDATE {
            get {
                return ResourceManager.GetString("LASTDOUBLEDATE", resourceCulture);
            }
        }
        
        internal static string LLV1 {
            get {
                return ResourceManager.GetString("LLV1", resourceCulture);
            }
        }
        
        internal static string LLV2 {
            get {
                return ResourceManager.GetString("LLV2", resourceCulture);
            }
        }
        
        internal static string LLVBARS {
            get {
                return ResourceManager.GetString("LLVBARS", resourceCulture);
            }
        }
        
        internal static string LN {
            get {
                return ResourceManager.GetString("LN", resourceCulture);
            }
        }
        
        internal static string LOG1 {
            get {
                return ResourceManager.GetString("LOG1", resourceCulture);
            }
        }
        
        internal static string LOG10 {
            get {
                return ResourceManager.GetString("LOG10", resourceCulture);
            }
        }
        
        internal static string LOG2 {
            get {
                return ResourceManager.GetString("LOG2", resourceCulture);
            }
        }
        
        internal static string LONGCROSS {
            get {
                return ResourceManager.GetString("LONGCROSS", resourceCulture);
            }
        }
        
        internal static string LOW {
            get {
                return ResourceManager.GetString("LOW", resourceCulture);
            }
        }
        
        internal static string LR1 {
            get {
                return ResourceManager.GetString("LR1", resourceCulture);
            }
        }
        
        internal static string LR2 {
            get {
                return ResourceManager.GetString("LR2", resourceCulture);
            }
        }
        
        internal static string MA {
            get {
                return ResourceManager.GetString("MA", resourceCulture);
            }
        }
        
        internal static string MAX {
            get {
                return ResourceManager.GetString("MAX", resourceCulture);
            }
        }
        
        internal static string MAXVALUE {
            get {
                return ResourceManager.GetString("MAXVALUE", resourceCulture);
            }
        }
        
        internal static string MIN {
            get {
                return ResourceManager.GetString("MIN", resourceCulture);
            }
        }
        
        internal static string MINUTE {
            get {
                return ResourceManager.GetString("MINUTE", resourceCulture);
            }
        }
        
        internal static string MINVALUE {
            get {
                return ResourceManager.GetString("MINVALUE", resourceCulture);
            }
        }
        
        internal static string MOD {
            get {
                return ResourceManager.GetString("MOD", resourceCulture);
            }
        }
        
        internal static string MONTH {
            get {
                return ResourceManager.GetString("MONTH", resourceCulture);
            }
        }
        
        internal static string MUL {
            get {
                return ResourceManager.GetString("MUL", resourceCulture);
            }
        }
        
        internal static string NEAR {
            get {
                return ResourceManager.GetString("NEAR", resourceCulture);
            }
        }
        
        internal static string NEARESTTIME {
            get {
                return ResourceManager.GetString("NEARESTTIME", resourceCulture);
            }
        }
        
        internal static string O {
            get {
                return ResourceManager.GetString("O", resourceCulture);
            }
        }
        
        internal static string OLEDATE {
            get {
                return ResourceManager.GetString("OLEDATE", resourceCulture);
            }
        }
        
        internal static string OPEN {
            get {
                return ResourceManager.GetString("OPEN", resourceCulture);
            }
        }
        
        internal static string ORGDATA {
            get {
                return ResourceManager.GetString("ORGDATA", resourceCulture);
            }
        }
        
        internal static string PARTLINE {
            get {
                return ResourceManager.GetString("PARTLINE", resourceCulture);
            }
        }
        
        internal static string PEAK1 {
            get {
                return ResourceManager.GetString("PEAK1", resourceCulture);
            }
        }
        
        internal static string PEAK2 {
            get {
                return ResourceManager.GetString("PEAK2", resourceCulture);
            }
        }
        
        internal static string PEAK3 {
            get {
                return ResourceManager.GetString("PEAK3", resourceCulture);
            }
        }
        
        internal static string PEAK4 {
            get {
                return ResourceManager.GetString("PEAK4", resourceCulture);
            }
        }
        
        internal static string PEAK5 {
            get {
                return ResourceManager.GetString("PEAK5", resourceCulture);
            }
        }
        
        internal static string PEAKBARS1 {
            get {
                return ResourceManager.GetString("PEAKBARS1", resourceCulture);
            }
        }
        
        internal static string PEAKBARS2 {
            get {
                return ResourceManager.GetString("PEAKBARS2", resourceCulture);
            }
        }
        
        internal static string PEAKBARS3 {
            get {
                return ResourceManager.GetString("PEAKBARS3", resourceCulture);
            }
        }
        
        internal static string PEAKBARS4 {
            get {
                return ResourceManager.GetString("PEAKBARS4", resourceCulture);
            }
        }
        
        internal static string PEAKBARS5 {
            get {
                return ResourceManager.GetString("PEAKBARS5", resourceCulture);
            }
        }
        
        internal static string PEAKBARS6 {
            get {
                return ResourceManager.GetString("PEAKBARS6", resourceCulture);
            }
        }
        
        internal static string POLYLINE {
            get {
                return ResourceManager.GetString("POLYLINE", resourceCulture);
            }
        }
        
        internal static string POW {
            get {
                return ResourceManager.GetString("POW", resourceCulture);
            }
        }
        
        internal static string POWER {
            get {
                return ResourceManager.GetString("POWER", resourceCulture);
            }
        }
        
        internal static string RANGE {
            get {
                return ResourceManager.GetString("RANGE", resourceCulture);
            }
        }
        
        internal static string REF {
            get {
                return ResourceManager.GetString("REF", resourceCulture);
            }
        }
        
        internal static string REVERSE {
            get {
                return ResourceManager.GetString("REVERSE", resourceCulture);
            }
        }
        
        internal static string ROUND1 {
            get {
                return ResourceManager.GetString("ROUND1", resourceCulture);
            }
        }
        
        internal static string ROUND2 {
            get {
                return ResourceManager.GetString("ROUND2", resourceCulture);
            }
        }
        
        internal static string SAR1 {
            get {
                return ResourceManager.GetString("SAR1", resourceCulture);
            }
        }
        
        internal static string SAR2 {
            get {
                return ResourceManager.GetString("SAR2", resourceCulture);
            }
        }
        
        internal static string SARTURN {
            get {
                return ResourceManager.GetString("SARTURN", resourceCulture);
            }
        }
        
        internal static string SELLVOL {
            get {
                return ResourceManager.GetString("SELLVOL", resourceCulture);
            }
        }
        
        internal static string SETATTR {
            get {
                return ResourceManager.GetString("SETATTR", resourceCulture);
            }
        }
        
        internal static string SETHLINE {
            get {
                return ResourceManager.GetString("SETHLINE", resourceCulture);
            }
        }
        
        internal static string SETNAME1 {
            get {
                return ResourceManager.GetString("SETNAME1", resourceCulture);
            }
        }
        
        internal static string SETNAME2 {
            get {
                return ResourceManager.GetString("SETNAME2", resourceCulture);
            }
        }
        
        internal static string SETNAME3 {
            get {
                return ResourceManager.GetString("SETNAME3", resourceCulture);
            }
        }
        
        internal static string SETTEXTVISIBLE1 {
            get {
                return ResourceManager.GetString("SETTEXTVISIBLE1", resourceCulture);
            }
        }
        
        internal static string SETTEXTVISIBLE2 {
            get {
                return ResourceManager.GetString("SETTEXTVISIBLE2", resourceCulture);
            }
        }
        
        internal static string SETVALUETEXTMODE {
            get {
                return ResourceManager.GetString("SETVALUETEXTMODE", resourceCulture);
            }
        }
        
        internal static string SETYMINMAX {
            get {
                return ResourceManager.GetString("SETYMINMAX", resourceCulture);
            }
        }
        
        internal static string SGN {
            get {
                return ResourceManager.GetString("SGN", resourceCulture);
            }
        }
        
        internal static string SHOWYGRIDLINE {
            get {
                return ResourceManager.GetString("SHOWYGRIDLINE", resourceCulture);
            }
        }
        
        internal static string SIN {
            get {
                return ResourceManager.GetString("SIN", resourceCulture);
            }
        }
        
        internal static string SLOPE {
            get {
                return ResourceManager.GetString("SLOPE", resourceCulture);
            }
        }
        
        internal static string SMA {
            get {
                return ResourceManager.GetString("SMA", resourceCulture);
            }
        }
        
        internal static string SQR {
            get {
                return ResourceManager.GetString("SQR", resourceCulture);
            }
        }
        
        internal static string SQRT1 {
            get {
                return ResourceManager.GetString("SQRT1", resourceCulture);
            }
        }
        
        internal static string SQRT2 {
            get {
                return ResourceManager.GetString("SQRT2", resourceCulture);
            }
        }
        
        internal static string STD {
            get {
                return ResourceManager.GetString("STD", resourceCulture);
            }
        }
        
        internal static string STDP {
            get {
                return ResourceManager.GetString("STDP", resourceCulture);
            }
        }
        
        internal static string STICKLINE1 {
            get {
                return ResourceManager.GetString("STICKLINE1", resourceCulture);
            }
        }
        
        internal static string STICKLINE2 {
            get {
                return ResourceManager.GetString("STICKLINE2", resourceCulture);
            }
        }
        
        internal static string STKLABEL {
            get {
                return ResourceManager.GetString("STKLABEL", resourceCulture);
            }
        }
        
        internal static string STKMARKET {
            get {
                return ResourceManager.GetString("STKMARKET", resourceCulture);
            }
        }
        
        internal static string STKNAME {
            get {
                return ResourceManager.GetString("STKNAME", resourceCulture);
            }
        }
        
        internal static string STOCK {
            get {
                return ResourceManager.GetString("STOCK", resourceCulture);
            }
        }
        
        internal static string STOCKNAME {
            get {
                return ResourceManager.GetString("STOCKNAME", resourceCulture);
            }
        }
        
        internal static string STRCMP {
            get {
                return ResourceManager.GetString("STRCMP", resourceCulture);
            }
        }
        
        internal static string STRNCMP {
            get {
                return ResourceManager.GetString("STRNCMP", resourceCulture);
            }
        }
        
        internal static string SUM1 {
            get {
                return ResourceManager.GetString("SUM1", resourceCulture);
            }
        }
        
        internal static string SUM2 {
            get {
                return ResourceManager.GetString("SUM2", resourceCulture);
            }
        }
        
        internal static string SUMBARS {
            get {
                return ResourceManager.GetString("SUMBARS", resourceCulture);
            }
        }
        
        internal static string SYMBOL {
            get {
                return ResourceManager.GetString("SYMBOL", resourceCulture);
            }
        }
        
        internal static string TAN {
            get {
                return ResourceManager.GetString("TAN", resourceCulture);
            }
        }
        
        internal static string TIME {
            get {
                return ResourceManager.GetString("TIME", resourceCulture);
            }
        }
        
        internal static string TOVALUE1 {
            get {
                return ResourceManager.GetString("TOVALUE1", resourceCulture);
            }
        }
        
        internal static string TOVALUE2 {
            get {
                return ResourceManager.GetString("TOVALUE2", resourceCulture);
            }
        }
        
        internal static string TreeNode1 {
            get {
                return ResourceManager.GetString("TreeNode1", resourceCulture);
            }
        }
        
        internal static string TreeNode10 {
            get {
                return ResourceManager.GetString("TreeNode10", resourceCulture);
            }
        }
        
        internal static string TreeNode11 {
            get {
                return ResourceManager.GetString("TreeNode11", resourceCulture);
            }
        }
        
        internal static string TreeNode12 {
            get {
                return ResourceManager.GetString("TreeNode12", resourceCulture);
            }
        }
        
        internal static string TreeNode13 {
            get {
                return ResourceManager.GetString("TreeNode13", resourceCulture);
            }
        }
        
        internal static string TreeNode14 {
            get {
                return ResourceManager.GetString("TreeNode14", resourceCulture);
            }
        }
        
        internal static string TreeNode2 {
            get {
                return ResourceManager.GetString("TreeNode2", resourceCulture);
            }
        }
        
        internal static string TreeNode3 {
            get {
                return ResourceManager.GetString("TreeNode3", resourceCulture);
            }
        }
        
        internal static string TreeNode4 {
            get {
                return ResourceManager.GetString("TreeNode4", resourceCulture);
            }
        }
        
        internal static string TreeNode5 {
            get {
                return ResourceManager.GetString("TreeNode5", resourceCulture);
            }
        }
        
        internal static string TreeNode6 {
            get {
                return ResourceManager.GetString("TreeNode6", resourceCulture);
            }
        }
        
        internal static string TreeNode7 {
            get {
                return ResourceManager.GetString("TreeNode7", resourceCulture);
            }
        }
        
        internal static string TreeNode8 {
            get {
                return ResourceManager.GetString("TreeNode8", resourceCulture);
            }
        }
        
        internal static string TreeNode9 {
            get {
                return ResourceManager.GetString("TreeNode9", resourceCulture);
            }
        }
        
        internal static string TROUGH1 {
            get {
                return ResourceManager.GetString("TROUGH1", resourceCulture);
            }
        }
        
        internal static string TROUGH2 {
            get {
                return ResourceManager.GetString("TROUGH2", resourceCulture);
            }
        }
        
        internal static string TROUGH3 {
            get {
                return ResourceManager.GetString("TROUGH3", resourceCulture);
            }
        }
        
        internal static string TROUGH4 {
            get {
                return ResourceManager.GetString("TROUGH4", resourceCulture);
            }
        }
        
        internal static string TROUGH5 {
            get {
                return ResourceManager.GetString("TROUGH5", resourceCulture);
            }
        }
        
        internal static string TROUGH6 {
            get {
                return ResourceManager.GetString("TROUGH6", resourceCulture);
            }
        }
        
        internal static string TROUGHBARS1 {
            get {
                return ResourceManager.GetString("TROUGHBARS1", resourceCulture);
            }
        }
        
        internal static string TROUGHBARS2 {
            get {
                return ResourceManager.GetString("TROUGHBARS2", resourceCulture);
            }
        }
        
        internal static string TROUGHBARS3 {
            get {
                return ResourceManager.GetString("TROUGHBARS3", resourceCulture);
            }
        }
        
        internal static string TROUGHBARS4 {
            get {
                return ResourceManager.GetString("TROUGHBARS4", resourceCulture);
            }
        }
        
        internal static string TROUGHBARS5 {
            get {
                return ResourceManager.GetString("TROUGHBARS5", resourceCulture);
            }
        }
        
        internal static string V {
            get {
                return ResourceManager.GetString("V", resourceCulture);
            }
        }
        
        internal static string VALUEWHEN {
            get {
                return ResourceManager.GetString("VALUEWHEN", resourceCulture);
            }
        }
        
        internal static string VALUEWHENBARS {
            get {
                return ResourceManager.GetString("VALUEWHENBARS", resourceCulture);
            }
        }
        
        internal static string VAR {
            get {
                return ResourceManager.GetString("VAR", resourceCulture);
            }
        }
        
        internal static string VARP {
            get {
                return ResourceManager.GetString("VARP", resourceCulture);
            }
        }
        
        internal static string VERTLINE {
            get {
                return ResourceManager.GetString("VERTLINE", resourceCulture);
            }
        }
        
        internal static string VOL {
            get {
                return ResourceManager.GetString("VOL", resourceCulture);
            }
        }
        
        internal static string VOLUME {
            get {
                return ResourceManager.GetString("VOLUME", resourceCulture);
            }
        }
        
        internal static string VOLUNIT {
            get {
                return ResourceManager.GetString("VOLUNIT", resourceCulture);
            }
        }
        
        internal static string WEEK {
            get {
                return ResourceManager.GetString("WEEK", resourceCulture);
            }
        }
        
        internal static string WEEKDAY {
            get {
                return ResourceManager.GetString("WEEKDAY", resourceCulture);
            }
        }
        
        internal static string YEAR {
            get {
                return ResourceManager.GetString("YEAR", resourceCulture);
            }
        }
        
        internal static string ZIG1 {
            get {
                return ResourceManager.GetString("ZIG1", resourceCulture);
            }
        }
        
        internal static string ZIG2 {
            get {
                return ResourceManager.GetString("ZIG2", resourceCulture);
            }
        }
        
        internal static string ZIG3 {
            get {
                return ResourceManager.GetString("ZIG3", resourceCulture);
            }
        }
        
        internal static string ZIGP1 {
            get {
                return ResourceManager.GetString("ZIGP1", resourceCulture);
            }
        }
        
        internal static string ZIGP2 {
            get {
                return ResourceManager.GetString("ZIGP2", resourceCulture);
            }
        }
        
        internal static string ZIGP3 {
            get {
                return ResourceManager.GetString("ZIGP3", resourceCulture);
            }
        }
    }
}
