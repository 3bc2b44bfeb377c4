/*
 * Declares the bank operations behind signing, cancelling, funds transfer and the related lookups.
 * Every call takes either the trade account or a login code to act for. Six calls return an int
 * code, and three of them, the sign, cancel and funds calls, also fill a BankSignResult through an
 * out parameter. The rest return lists or single records for banks, branches, provinces, cities,
 * balances and sign levels.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Bank;

namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 银行签约、解约、出入金
    /// </summary>
    public interface IBankService
    {
        /// <summary>
        /// As an out parameter, bankSignResult must be assigned by any implementation that returns
        /// normally, so callers can read it whatever code comes back.
        /// </summary>
        int BankCaneclSignApply(SigningBank signingBank, TradeAccount tradeAccount, out BankSignResult bankSignResult);

        int BankContractApply(SigningBank signingBank, TradeAccount tradeAccount, out BankSignResult bankSignResult);

        SigningBank EndQueryBankParamConfig(string cusBankID, TradeAccount tradeAccount);

        int FundsApply(Amount amount, TradeAccount tradeAccount, SigningBank bankAccountInfo, out BankSignResult bankSignResult);

        /// <summary>
        /// Returns plain city names for a province, while QueryCityInfo returns City records for a
        /// province code.
        /// </summary>
        List<string> GetCitys(string province, TradeAccount tradeAccount);

        List<KeyValuePair<string, string>> GetProvinces(TradeAccount tradeAccount);

        int ModifiyBankSignLevel(TradeAccount tradeAccount, string currency, string signLevel);

        List<BankAccountBalance> QueryBankAccountBalance(TradeAccount tradeAccount, string currency);

        ObservableCollection<SigningBank> QueryBankCustomerSign(TradeAccount tradeAccount);

        ObservableCollection<SigningBank> QueryBankCustomerSignBranches(TradeAccount tradeAccount);

        List<Banks> QueryBankInfo(TradeAccount tradeAccount);

        List<Branchs> GetBranchBanks(string bankId, string cityName, TradeAccount tradeAccount);

        List<BankSignLevel> QueryBankSignLevel(TradeAccount tradeAccount, string currency);

        List<City> QueryCityInfo(string provinceCode, TradeAccount tradeAccount);

        List<SigningBank> QueryCusBankInfo(TradeAccount tradeAccount);

        EncryptKey QueryEncryptKey(EncryptKeyRequest request, string loginCode);

        List<Province> QueryProvinceInfo(TradeAccount tradeAccount);

        int SignBankPwd(SignBankPDW signPdw, string loginCode);

        int SignUpdate(SigningBank signingBank, TradeAccount tradeAccount);
    }
}
