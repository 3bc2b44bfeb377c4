// Stand-in for the built-in indicator formulas of ElroVan.Finance (the programs the indicator tree
// offers), written as C# over FormulaBase's series functions instead of the formula language.
using System.Linq;
using ElroVan.Finance.DataProvider;

namespace ElroVan.Finance
{
    internal class Main : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP) { DataProvider = DP; return Pack(Named(C, "MAIN", FormulaRenderType.Candle)); }
    }

    internal class MA : FormulaBase
    {
        public MA() : base(5) { }
        public override FormulaPackage Run(IDataProvider DP) { DataProvider = DP; return Pack(Named(MA(C, P[0]), "MA")); }
    }

    internal class MA4 : FormulaBase
    {
        public MA4() : base(5, 10, 20, 30) { }
        public override FormulaPackage Run(IDataProvider DP) { DataProvider = DP; return Pack(P.Select((n, i) => Named(MA(C, n), "MA" + (i + 1))).ToArray()); }
    }

    internal class EMA : FormulaBase
    {
        public EMA() : base(12) { }
        public override FormulaPackage Run(IDataProvider DP) { DataProvider = DP; return Pack(Named(EMA(C, P[0]), "EMA")); }
    }

    internal class BB : FormulaBase
    {
        public BB() : base(20, 2) { }
        public override FormulaPackage Run(IDataProvider DP)
        {
            DataProvider = DP;
            var mid = MA(C, P[0]);
            var width = STD(C, P[0]) * P[1];
            return Pack(Named(mid, "MID"), Named(mid + width, "UPPER"), Named(mid - width, "LOWER"));
        }
    }

    internal class BOLL : BB { }

    internal class MACD : FormulaBase
    {
        public MACD() : base(12, 26, 9) { }
        public override FormulaPackage Run(IDataProvider DP)
        {
            DataProvider = DP;
            var diff = EMA(C, P[0]) - EMA(C, P[1]);
            var dea = EMA(diff, P[2]);
            return Pack(Named(diff, "DIFF"), Named(dea, "DEA"), Named((diff - dea) * 2, "MACD", FormulaRenderType.Bias));
        }
    }

    internal class KDJ : FormulaBase
    {
        public KDJ() : base(9, 3, 3) { }
        public override FormulaPackage Run(IDataProvider DP)
        {
            DataProvider = DP;
            var low = LLV(L, P[0]);
            var k = SMA((C - low) / (HHV(H, P[0]) - low) * 100, P[1], 1);
            var d = SMA(k, P[2], 1);
            return Pack(Named(k, "K"), Named(d, "D"), Named(k * 3 - d * 2, "J"));
        }
    }

    internal class SO : KDJ { }

    internal class RSI : FormulaBase
    {
        public RSI() : base(14) { }
        public override FormulaPackage Run(IDataProvider DP)
        {
            DataProvider = DP;
            var change = C - REF(C, 1);
            return Pack(Named(SMA(MAX(change, 0), P[0], 1) / SMA(ABS(change), P[0], 1) * 100, "RSI"));
        }
    }

    internal class VOL : FormulaBase
    {
        public VOL() : base(5, 10) { }
        public override FormulaPackage Run(IDataProvider DP)
        {
            DataProvider = DP;
            return Pack(Named(V, "VOL", FormulaRenderType.Vol), Named(MA(V, P[0]), "MA1"), Named(MA(V, P[1]), "MA2"));
        }
    }

    internal class OBV : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            DataProvider = DP;
            var lc = REF(C, 1);
            return Pack(Named(SUM((GT(C, lc) - LT(C, lc)) * V, 0), "OBV"));
        }
    }

    internal class DMI : FormulaBase
    {
        public DMI() : base(14, 6) { }
        public override FormulaPackage Run(IDataProvider DP)
        {
            DataProvider = DP;
            var tr = SUM(MAX(MAX(H - L, ABS(H - REF(C, 1))), ABS(L - REF(C, 1))), P[0]);
            var hd = H - REF(H, 1);
            var ld = REF(L, 1) - L;
            var pdi = SUM(GT(hd, 0) * GT(hd, ld) * hd, P[0]) * 100 / tr;
            var mdi = SUM(GT(ld, 0) * GT(ld, hd) * ld, P[0]) * 100 / tr;
            var adx = MA(ABS(mdi - pdi) / (mdi + pdi) * 100, P[1]);
            return Pack(Named(pdi, "PDI"), Named(mdi, "MDI"), Named(adx, "ADX"), Named((adx + REF(adx, P[1])) / 2, "ADXR"));
        }
    }

    internal class CCI : FormulaBase
    {
        public CCI() : base(14) { }
        public override FormulaPackage Run(IDataProvider DP)
        {
            DataProvider = DP;
            var typ = (H + L + C) / 3;
            return Pack(Named((typ - MA(typ, P[0])) / (AVEDEV(typ, P[0]) * 0.015), "CCI"));
        }
    }

    internal class DBCD : FormulaBase
    {
        public DBCD() : base(5, 16, 76) { }
        public override FormulaPackage Run(IDataProvider DP)
        {
            DataProvider = DP;
            var ma = MA(C, P[0]);
            var bias = (C - ma) / ma;
            var dbcd = SMA(bias - REF(bias, P[1]), P[2], 1);
            return Pack(Named(dbcd, "DBCD"), Named(MA(dbcd, 5), "MM"));
        }
    }

    internal class PSY : FormulaBase
    {
        public PSY() : base(12) { }
        public override FormulaPackage Run(IDataProvider DP) { DataProvider = DP; return Pack(Named(SUM(GT(C, REF(C, 1)), P[0]) / P[0] * 100, "PSY")); }
    }

    internal class BIAS : FormulaBase
    {
        public BIAS() : base(6, 12, 24) { }
        public override FormulaPackage Run(IDataProvider DP)
        {
            DataProvider = DP;
            return Pack(P.Select((n, i) => Named((C - MA(C, n)) / MA(C, n) * 100, "BIAS" + (i + 1))).ToArray());
        }
    }

    internal class MTM : FormulaBase
    {
        public MTM() : base(12, 6) { }
        public override FormulaPackage Run(IDataProvider DP)
        {
            DataProvider = DP;
            var mtm = C - REF(C, P[0]);
            return Pack(Named(mtm, "MTM"), Named(MA(mtm, P[1]), "MTMMA"));
        }
    }

    internal class WR : FormulaBase
    {
        public WR() : base(10) { }
        public override FormulaPackage Run(IDataProvider DP)
        {
            DataProvider = DP;
            var hhv = HHV(H, P[0]);
            return Pack(Named((hhv - C) / (hhv - LLV(L, P[0])) * 100, "WR"));
        }
    }
}
