/*
 * Warning categories with explicit codes 0 to 4, each tagged with a Warning_ key; NetValue's key
 * is CurrentRightAndInterests.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    //警告类型
    public enum WarningType
    {
        [Helper.ItemDisc("Warning_QuotationWarning")]
        Quote=0,
        [Helper.ItemDisc("Warning_RiskWarning")]
        Risk=1,
           [Helper.ItemDisc("Warning_CurrentRightAndInterests")]
        NetValue=2,
           [Helper.ItemDisc("Warning_Margin")]
        Margin=3,
           [Helper.ItemDisc("Warning_TotalFloatingProfitAndLoss")]
        PLFloat=4
    }
}
