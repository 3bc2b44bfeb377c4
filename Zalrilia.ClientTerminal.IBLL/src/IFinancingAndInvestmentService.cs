/*
 * Declares financing queries for a trade account: its financing modules, investment contracts,
 * goods on sale and transfer contracts on show. Each query returns an ObservableCollection, which
 * raises change notifications when items are later added or removed.
 */
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;

namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 融资项目与转让合同
    /// </summary>
    public interface IFinancingAndInvestmentService
    {
        ObservableCollection<FinancingAccountModuleInfo> QueryAccountModuleInfo(TradeAccount tradeAccount);

        /// <summary>
        /// Narrows contracts by goods, financing contract, transfer contract and market ids, plus
        /// the isHave flag.
        /// </summary>
        ObservableCollection<MyInvestmentContract> QueryFinancingContract(TradeAccount tradeAccount, int GoodsId, int FinancingContractId, int transferContractId, int marketId, bool isHave);

        /// <summary>
        /// Filters come in ranges: term limit from FinancingTimeLimit to FinancingTimeLimitMax,
        /// rate from RateStart to RateEnd, and two date ranges passed as strings. The text format
        /// of those dates must match what the implementation parses.
        /// </summary>
        ObservableCollection<FinancingSellGoods> QueryFinancingGoods(TradeAccount tradeAccount, string accountCode, string InvestmentProductName, FinancingProjectStatus CurrentInvestmentProductStatus,
                                                                     int FinancingTimeLimit, int FinancingTimeLimitMax, decimal RateStart, decimal RateEnd,
                                                                     string StartDateTime, string EndDateTime, string InterestStartDateTime, string InterestEndDateTime,
                                                                     int goodId, int marketId, bool isHaveAccountOrderType);

        /// <summary>
        /// Takes the same filters as QueryFinancingGoods, plus a transfer contract status and a
        /// transfer contract id.
        /// </summary>
        ObservableCollection<TranferContract> QueryFinancingTransferShowingContracts(TradeAccount tradeAccount, string accountCode, string InvestmentProductName, FinancingProjectStatus CurrentInvestmentProductStatus,
                                                                                     int FinancingTimeLimit, int FinancingTimeLimitMax, decimal RateStart, decimal RateEnd,
                                                                                     string StartDateTime, string EndDateTime, string InterestStartDateTime, string InterestEndDateTime,
                                                                                     int goodId, int marketId, TransferContractStatus currenTransferContractStatus, long TransferContractId, bool isHave);
    }
}
