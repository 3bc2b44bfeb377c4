/*
 * Deal progress of a transfer-out contract: WaitDeal 0, PartOfDeal 1, AllDeal 2, each keyed by its
 * own name.
 */
namespace Zalrilia.ClientTerminal.Data.Enums {
    public enum TransferOutContractDealStatus {
        [Helper.ItemDisc("WaitDeal")]
        WaitDeal = 0,
        [Helper.ItemDisc("PartOfDeal")]
        PartOfDeal,
        [Helper.ItemDisc("AllDeal")]
        AllDeal
    }
}
