/*
 * Builds a formula package holding one series, FormulaBase.MA applied to C with 0, after storing
 * the data provider passed to Run; LongName and Description both return empty strings.
 */
using ElroVan.Finance;

namespace FML
{
    public class CAVG : ElroVan.Finance.FormulaBase
    {
        public CAVG()
        {
        }
        public override ElroVan.Finance.FormulaPackage Run(ElroVan.Finance.DataProvider.IDataProvider DP)
        {
            // Assigned before C is read on the next line, so each call works on the provider it
            // was given.
            DataProvider = DP;
            ElroVan.Finance.FormulaData formulaData_ = ElroVan.Finance.FormulaBase.MA(C, 0);
            return new ElroVan.Finance.FormulaPackage(new ElroVan.Finance.FormulaData[]{formulaData_}, "");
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
