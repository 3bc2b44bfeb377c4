using Easychart.Finance;

namespace FML
{
    public class CAVG : Easychart.Finance.FormulaBase
    {
        public CAVG()
        {
        }
        public override Easychart.Finance.FormulaPackage Run(Easychart.Finance.DataProvider.IDataProvider DP)
        {
            // DataProvider must be set before C is read, since the close series comes from the
            // provider passed in.
            DataProvider = DP;
            // A period of 0 gives the running average of every close so far, one value per bar.
            Easychart.Finance.FormulaData formulaData_ = Easychart.Finance.FormulaBase.MA(C, 0);
            return new Easychart.Finance.FormulaPackage(new Easychart.Finance.FormulaData[]{formulaData_}, "");
        }
        public override string LongName
        {
            get
            {
            return "";
            }
        }
        public override string Description
        {
            get
            {
            return "";
            }
        }
    }
}
