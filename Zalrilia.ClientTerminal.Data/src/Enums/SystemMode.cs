/*
 * Names the three system modes, 0 to 2, each with a KindDisc key and its own number: 17, 31 or 7.
 */
namespace Zalrilia.ClientTerminal.Data.Enums {
    //系统模式
    public enum SystemMode {
        [Helper.KindDisc("Analysis", 17)]
        Analysis = 0,//只显示行情，分析
        [Helper.KindDisc("AnalysisTrade", 31)]
        AnalysisTrade = 1,//分析和交易模式都有，
        [Helper.KindDisc("Trade", 7)]
        Trade = 2,//只显示 交易控件
    }
}
