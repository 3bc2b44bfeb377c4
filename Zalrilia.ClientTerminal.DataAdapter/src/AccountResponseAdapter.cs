/*
 * Turns service responses from the login and account services into the terminal's client-side
 * models. ConvertToLoginAccount builds a LoginAccount and groups the server endpoints from the
 * authentication result by proxy type and exchange, marking one endpoint per exchange as selected.
 * The trade-account converters and both UpdateTradeAccount overloads copy account fields onto a
 * TradeAccount. CreateFundsAccounts and ConvertFundsAccounts build its funds collection and also
 * assign it to TradeAccount.FundsAccounts. The remaining methods map lists of parameters and
 * content rights, and turn numeric status and type codes into resource strings.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Resources;
using Dranovan.BusinessManager.DataContract.Response;
using Dranovan.UserManager.DataContract;

namespace Zalrilia.ClientTerminal.DataAdapter
{
    public class AccountResponseAdapter
    {
        /// <summary>
        /// Returns null when there is no authentication result. Otherwise it returns an account
        /// whose ServerAddressConfigs is always a dictionary, possibly empty, keyed by proxy type.
        /// Each value holds one ServerAddressConfig per exchange id.
        /// </summary>
        public LoginAccount ConvertToLoginAccount(string userName, string password, Authentication auth)
        {
            if (auth == null)
            {
                return null;
            }
            // A missing token gives an empty TokenID rather than null, so callers can read Token
            // without a null check.
            var loginAccount = new LoginAccount
                {
                    LoginTime = auth.ServerDateTime,
                    LoginName = userName,
                    Password = password,
                    Token = auth.Token == null ? string.Empty : auth.Token.TokenID
                };



            var dic = new Dictionary<ServiceProxyType, List<ServerAddressConfig>>();

            // Any module that is null, has no ContractLinks, or has a type outside the listed ones
            // adds nothing to the dictionary.
            if (auth.ModuleTypeInfos!=null && auth.ModuleTypeInfos.Any())
            {
                foreach (var moduleTypeInfo in auth.ModuleTypeInfos)
                {
                    if (moduleTypeInfo!=null && moduleTypeInfo.ContractLinks!=null)
                    {
                        // UserManager is accepted here but has no case of its own in
                        // ToServiceProxyType, so it falls to the default and is filed under
                        // UserServiceProxy.
                        if (moduleTypeInfo.ModuleType==ModuleTypeEnum.DisCenter || moduleTypeInfo.ModuleType==ModuleTypeEnum.DisCenterEndType || moduleTypeInfo.ModuleType==ModuleTypeEnum.Revenue || moduleTypeInfo.ModuleType==ModuleTypeEnum.UserManager
                            || moduleTypeInfo.ModuleType==ModuleTypeEnum.Trade || moduleTypeInfo.ModuleType==ModuleTypeEnum.History || moduleTypeInfo.ModuleType==ModuleTypeEnum.Quote || moduleTypeInfo.ModuleType==ModuleTypeEnum.News)
                        {
                            // Several module types can share one key: DisCenter and
                            // DisCenterEndType both map to QuoteAndTradeProxy. Their links for the
                            // same exchange therefore merge into a single ServerAddressConfig.
                            var type = ToServiceProxyType(moduleTypeInfo.ModuleType);
                            
                            foreach (var contractLink in moduleTypeInfo.ContractLinks)
                            {
                                if (contractLink!=null && contractLink.Links!=null)
                                {
                                    var exchangeId = contractLink.ExchangeId;


                                    // Makes sure a list exists for this proxy type before it is
                                    // read at the next step, whether the key is new or was stored
                                    // with a null value.
                                    if (dic.ContainsKey(type))
                                    {
                                        if (dic[type]==null)
                                        {
                                            dic[type] = new List<ServerAddressConfig>();
                                        }
                                    }
                                    else
                                    {
                                        dic.Add(type, new List<ServerAddressConfig>());
                                    }

                                    var serAddresscons = dic[type];

                                    // If the exchange id is not found in auth.Exchanges, or
                                    // Exchanges is null, the config is still created with an empty
                                    // name.
                                    var exchangeName = string.Empty;
                                    if (auth.Exchanges!=null)
                                    {
                                        var exchange = auth.Exchanges.FirstOrDefault(z => z.ExchangeId == exchangeId);
                                        if (exchange!=null)
                                        {
                                            exchangeName = exchange.ExchangeName;
                                        }
                                    }

                                    // Exchange ids are unique within one proxy type's list. A
                                    // second contract link for the same exchange, whether from the
                                    // same module or one that maps to the same type, reuses and
                                    // extends the existing config.
                                    var serverAddressCfg = serAddresscons.FirstOrDefault(z => z.ExchangeId == exchangeId);
                                    
                                    if (serverAddressCfg==null)
                                    {
                                        serverAddressCfg = new ServerAddressConfig
                                            {
                                                ExchangeId = exchangeId,
                                                ExchangeName = exchangeName
                                            };

                                        serAddresscons.Add(serverAddressCfg);
                                    }
                                    
                                    // The null-coalescing operator yields the config's own list
                                    // object when it has one, so the additions below change that
                                    // list directly. A new list is only attached at the end of the
                                    // loop.
                                    var serverAddresses = serverAddressCfg.ServerAddresses ?? new List<ServerAddress>();

                                    foreach (var link in contractLink.Links)
                                    {
                                        // Links with a blank endpoint address are skipped entirely
                                        // and never become selectable servers.
                                        if (link!=null && !string.IsNullOrWhiteSpace(link.EndpointAddress))
                                        {
                                            // Addresses are unique per config. A repeated endpoint
                                            // replaces the earlier entry, and the new entry is
                                            // appended at the end with the later link's name and
                                            // counts. For example, two links to the same address
                                            // with online counts 5 and then 8 leave one entry with
                                            // count 8.
                                            var srvAddress = serverAddresses.FirstOrDefault(z => z.Address == link.EndpointAddress);
                                            if (srvAddress!=null)
                                            {
                                                serverAddresses.Remove(srvAddress);
                                            }
                                            serverAddresses.Add(new ServerAddress
                                                {
                                                    Name = link.LinkName,
                                                    Address = link.EndpointAddress,
                                                    OnlineCount = link.InTimeOnLineCount,
                                                    MaxAvaliable = link.MaxOnLineCount
                                                });

                                        }
                                        
                                    }


                                    // Clears every earlier selection, including ones set while
                                    // processing a previous contract link for this exchange, so at
                                    // most one address ends up selected.
                                    foreach (var srvAddres in serverAddresses)
                                    {
                                        srvAddres.IsSelected = false;
                                    }
                                    
                                    // Picks the address with the smallest OnlinePecentage. OrderBy
                                    // is a stable sort, so on a tie the entry that comes first in
                                    // the list wins. An empty list selects nothing.
                                    var defaultAddress = serverAddresses.OrderBy(z => z.OnlinePecentage).FirstOrDefault();
                                    if (defaultAddress!=null)
                                    {
                                        defaultAddress.IsSelected = true;
                                    }

                                    serverAddressCfg.ServerAddresses = serverAddresses;
                                }
                            }
                        }
                    }
                }
            }
            loginAccount.ServerAddressConfigs = dic;

            return loginAccount;
        }

        /// <summary>
        /// Copies the account fields and builds the funds accounts. It throws a ZalriliaException
        /// when Account is null. CreateFundsAccounts also throws when UserAmountInfo is null or
        /// empty, so a response without amounts cannot produce an account.
        /// </summary>
        public TradeAccount ConvertToTradeAccount(UserAccountResponse response )
        {
            if (response.Account == null)
            {
                throw new CustomException.ZalriliaException(ExceptionManager.GetUserBaseInfoError);
            }

            // The status and account type are cast by numeric value into the terminal's enums. The
            // two password modification types are stored as plain ints.
            var tradeAccount = new TradeAccount
            {
                AccountStatus = (Data.Enums.AccountStatus)response.Account.AccountStatus,
                AccountType = (Data.Enums.ClientAccountType)response.Account.AccountType,
                AreaCode = response.Account.AreaCode,
                CommPasswordModType = (int)response.Account.CommPasswordModType,
                ContRightCode = response.Account.ContRightCode,
                CustomerId = response.Account.CustomerId,
                FuncRightCode = response.Account.FuncRightCode,
                LoginCode = response.Account.LoginCode,
                LoginPasswordModType = (int)response.Account.LoginPasswordModType,
                MemberCode = response.Account.MemberCode,
                OtherTradeCode = response.Account.OtherTradeCode,
                RiskRateId = response.Account.RiskRateId,
                TradeCode =response.Account.TradeCode
            };
            // CreateFundsAccounts already assigns the collection to tradeAccount. This assignment
            // stores the same collection again.
            tradeAccount.FundsAccounts = CreateFundsAccounts(tradeAccount,response.UserAmountInfo);

            return tradeAccount;
        }


        /// <summary>
        /// Returns null for a null response. When Account is null, the old account fields are kept
        /// but the funds accounts are still rebuilt. That rebuild throws if UserAmountInfo is null
        /// or empty.
        /// </summary>
        public TradeAccount UpdateTradeAccount(UserAccountResponse response,TradeAccount tradeAccount)
        {
            if (response == null)
            {
                return null;
            }

            if (response.Account != null)
            {
                tradeAccount.AccountStatus = (Data.Enums.AccountStatus)response.Account.AccountStatus;
                tradeAccount.AccountType = (Data.Enums.ClientAccountType)response.Account.AccountType;
                tradeAccount.AreaCode = response.Account.AreaCode;
                tradeAccount.CommPasswordModType = (int)response.Account.CommPasswordModType;
                tradeAccount.ContRightCode = response.Account.ContRightCode;
                tradeAccount.CustomerId = response.Account.CustomerId;
                tradeAccount.FuncRightCode = response.Account.FuncRightCode;
                tradeAccount.LoginCode = response.Account.LoginCode;
                tradeAccount.LoginPasswordModType = (int)response.Account.LoginPasswordModType;
                tradeAccount.MemberCode = response.Account.MemberCode;
                tradeAccount.OtherTradeCode = response.Account.OtherTradeCode;
                tradeAccount.RiskRateId = response.Account.RiskRateId;
                tradeAccount.TradeCode = response.Account.TradeCode;
            }

            tradeAccount.FundsAccounts = CreateFundsAccounts(tradeAccount, response.UserAmountInfo);

            return tradeAccount;
        }

        /// <summary>
        /// Refreshes the account from the first entry of Rsps only, and ignores any further
        /// entries. It returns null when the response is null or Rsps is empty. FundsAccounts is
        /// left untouched.
        /// </summary>
        public TradeAccount UpdateTradeAccount(QueryAccountInfoResponse response, TradeAccount tradeAccount)
        {
            if (response == null || !response.Rsps.Any())
            {
                return null;
            }

            // When the first entry is null, the account is returned unchanged rather than null.
            if (response.Rsps[0] !=null)
            {
                // Unlike the other overload, this one also fills CustomerName, ExchangeId,
                // DeliveryrightID, TaAccountCode, Sex and CardType. It does not touch the function
                // rights or the password modification types.
                tradeAccount.CustomerName = response.Rsps[0].CustomerName;
                tradeAccount.AccountStatus = (Data.Enums.AccountStatus)response.Rsps[0].AccountStatus;
                tradeAccount.AccountType = (Data.Enums.ClientAccountType)response.Rsps[0].AccountType;
                tradeAccount.AreaCode = response.Rsps[0].AreaCode;

                tradeAccount.ContRightCode = response.Rsps[0].ContRightCode;
                tradeAccount.CustomerId = response.Rsps[0].CustomerId;
                tradeAccount.LoginCode = response.Rsps[0].LoginCode;
                tradeAccount.MemberCode = response.Rsps[0].MemberCode;
                tradeAccount.RiskRateId = response.Rsps[0].RiskRateId;
                // The server's AccountCode becomes the terminal's TradeCode.
                tradeAccount.TradeCode = response.Rsps[0].AccountCode;
                tradeAccount.ExchangeId = response.Rsps[0].ExchID;
                tradeAccount.DeliveryrightID = response.Rsps[0].DeliveryrightID;
                tradeAccount.TaAccountCode = response.Rsps[0].TaAccountCode;
                tradeAccount.Sex = (Data.Enums.SexType)response.Rsps[0].Sex;
                tradeAccount.CardType = (Data.Enums.ClientCardType)response.Rsps[0].CardType;
            }

           
            return tradeAccount;
        }


        /// <summary>
        /// Builds one FundsAccount per amount record, in input order, each linked back to
        /// tradeAccount. It replaces tradeAccount.FundsAccounts with the new collection and also
        /// returns it. A null or empty input throws instead of producing an empty collection.
        /// </summary>
        public ObservableCollection<FundsAccount> CreateFundsAccounts(TradeAccount tradeAccount, IEnumerable<Dranovan.BusinessManager.DataContract.Entity.UserAmount> amounts)
        {
            if (amounts==null || !amounts.Any())
            {
                throw new CustomException.ZalriliaException(ExceptionManager.GetUserAmountInfoError);
            }

            var fundsAccounts = new ObservableCollection<FundsAccount>();

            // The sequence is copied to a list here, so the foreach walks that list rather than
            // the original input.
            var lst = amounts.ToList();
            foreach (var userAmount in lst)
            {
                // These accounts are built with the constructor argument false, whereas
                // ConvertFundsAccounts uses true. The server's TaAccountCode goes into
                // TaTradeCode.
                fundsAccounts.Add(new FundsAccount(false)
                    {
                        AvailMarginLimit = userAmount.AvailMarginLimit,
                        Balance = userAmount.Balance,
                        ClosePL = userAmount.ClosePL,
                        Currency = userAmount.Currency,
                        CurrentBalance = userAmount.CurrentBalance,
                        DeleteiveryCharge = userAmount.DeleteiveryCharge,
                        DeleteiveryMargin = userAmount.DeleteiveryMargin,
                        FreezeMargin = userAmount.FreezeMargin,
                        InAmount = userAmount.InAmount,
                        Interest = userAmount.Interest,
                        MaxUsedMargin = userAmount.MaxUsedMargin,
                        NetWorth = userAmount.NetWorth,
                        OutAmount = userAmount.OutAmount,
                        ReckonPL = userAmount.ReckonPL,
                        TaTradeCode = userAmount.TaAccountCode,
                        TradeAccount = tradeAccount,
                        TradeCharge = userAmount.TradeCharge,
                        TradeCode = userAmount.TradeCode,
                        UsedMargin = userAmount.UsedMargin,
                        StorageCharge = userAmount.StorageCharge,
                        OutAmountFreeze = userAmount.OutAmountFreeze,
                        DeliveryFreeze = userAmount.DeliveryFreeze,
                        OutMoneyThreshold = userAmount.OutMoneyThreshold,
                        MaxAgreeAmount = userAmount.MaxAgreeAmount,
                        ExFreezeAmount = userAmount.ExFreezeAmount,
                        ExPayAmount = userAmount.ExPayAmount,
                        BalanceInterest = userAmount.BalanceInterest,
                        PrevBalanceInterest = userAmount.PrevBalanceInterest,
                        SystemModuleCharge = System.Convert.ToDecimal(userAmount.SystemModuleCharge),
                        SystemModuleFreezeMoney = System.Convert.ToDecimal(userAmount.SystemModuleFreezeMoney),
                        SystemModuleInterest = System.Convert.ToDecimal(userAmount.SystemModuleInterest),
                        SystemModuleMoney = System.Convert.ToDecimal(userAmount.SystemModuleMoney)
                    });
            }

            tradeAccount.FundsAccounts = fundsAccounts;

            return fundsAccounts;
        }

        /// <summary>
        /// Builds one FundsAccount per TaDetail, keyed by its AccountCode, with one MoneyDetails
        /// entry per inner record. It replaces tradeAccount.FundsAccounts just as
        /// CreateFundsAccounts does, and throws on a null or empty array.
        /// </summary>
        public ObservableCollection<FundsAccount> ConvertFundsAccounts(TradeAccount tradeAccount, Dranovan.BusinessManager.DataContract.Entity.TaDetail[] taDetails)
        {
            if (taDetails == null || !taDetails.Any())
            {
                throw new CustomException.ZalriliaException(ExceptionManager.GetUserAmountInfoError);
            }

            var fundsAccounts = new ObservableCollection<FundsAccount>();

            var lst = taDetails.ToList();

            foreach (var taDetail in lst)
            {
                var fundsAccount = new FundsAccount(true);
                fundsAccount.TradeCode = taDetail.AccountCode;
                fundsAccount.TradeAccount = tradeAccount;
                // Each account starts with a fresh list, so details from different TaDetail
                // entries are never mixed.
                fundsAccount.MoneyDetailses = new List<MoneyDetails>();

                foreach (var query in taDetail.TaDetails)
                {
                    // The operator type is cast by numeric value to TaAttachOpType. The amount
                    // goes through Convert.ToDecimal.
                    var moneyDetails = new MoneyDetails
                        {
                            TaAttachOpType = (TaAttachOpType) query.OperatorType,
                            Amount = System.Convert.ToDecimal(query.Amount)
                        };
                    fundsAccount.MoneyDetailses.Add(moneyDetails);
                }

                fundsAccounts.Add(fundsAccount);
            }

            tradeAccount.FundsAccounts = fundsAccounts;

            return fundsAccounts;
        }

        /// <summary>
        /// A null or empty input gives null, not an empty list, so callers must check for null.
        /// Otherwise each entry maps one-to-one, in order.
        /// </summary>
        public List<GoodsPips> ConvertGoodsPipses(List<Dranovan.BusinessManager.DataContract.Entity.PtSubInc> ptSubIncs)
        {
            if (ptSubIncs == null || !ptSubIncs.Any())
            {
                return null;
            }

            var pipses = new List<GoodsPips>();

            foreach (var ptSubInc in ptSubIncs)
            {
                // The sell-side value becomes AskPips and the buy-side value becomes BidPips.
                pipses.Add(new GoodsPips
                    {
                        GoodsCode = ptSubInc.GoodsCode,
                        AskPips = ptSubInc.SellPtSubInc,
                        BidPips = ptSubInc.BuyPtSubInc
                    });
            }

            return pipses;
        }

        /// <summary>
        /// Follows the same convention: a null or empty input returns null. Otherwise each risk
        /// rate maps one-to-one, with RiskRateMode cast by numeric value to RiskRateType.
        /// </summary>
        public List<RiskRateParam> ConvertRiskRates(List<Dranovan.BusinessManager.DataContract.Entity.AccountRiskRate> riskRates)
        {
            if (riskRates == null || !riskRates.Any())
            {
                return null;
            }

            var rrParam = new List<RiskRateParam>();
            foreach (var accountRiskRate in riskRates)
            {
                rrParam.Add(new RiskRateParam
                    {
                        AccountType = accountRiskRate.AccountType,
                        AddRiskRate = accountRiskRate.AddRiskRate,
                        CutMarginGoodsRule = accountRiskRate.CutMarginGoodsRule,
                        CutMarginRate = accountRiskRate.CutMarginRate,
                        CutMarginRule = accountRiskRate.CutMarginRule,
                        CutMarginSeq = accountRiskRate.CutMarginSeq,
                        NoteRiskRate = accountRiskRate.NoteRiskRate,
                        RecoverTradeRisk = accountRiskRate.RecoverTradeRisk,
                        RiskRateID = accountRiskRate.RiskRateID,
                        RiskRateMode = (Data.Enums.RiskRateType)accountRiskRate.RiskRateMode
                    });
            }
            return rrParam;
        }

        /// <summary>
        /// Only the first element of the array is converted and the rest are ignored. A null first
        /// element gives null.
        /// </summary>
        public ContentRight ConvertContentRight(Dranovan.BusinessManager.DataContract.Entity.ContentRight[] contentRights)
        {
            if (contentRights[0] != null)
            {
                var riskRateParam = new ContentRight
                {
                    AccountType = contentRights[0].AccountType,
                    ContRightCode = contentRights[0].ContRightCode,
                    ContRightName = contentRights[0].ContRightName,
                    ContRightType = contentRights[0].ContRightType,
                    MemberCode = contentRights[0].MemberCode,
                    MemberName = contentRights[0].MemberName
                };
                return riskRateParam;
            }
            return null;
        }

        /// <summary>
        /// Codes 0, 1 and 2 have their own strings. Every other value, negative ones included,
        /// shows the cancelled text. For example, 7 gives DataAdapter_Cancel.
        /// </summary>
        public string GetTradeAccountStatusDisplay(int status)
        {
            switch (status)
            {
                case 0:
                    return Zalrilia_Resource.DataAdapter_NoActivated;
                case 1:
                    return Zalrilia_Resource.DataAdapter_Normal;
                case 2:
                    return Zalrilia_Resource.DataAdapter_Freeze;
                default:
                    return Zalrilia_Resource.DataAdapter_Cancel;
            }
        }

        /// <summary>
        /// Codes 0 to 5 have their own strings. Any other value gets the member broker account
        /// text. For example, 6 and -1 both give DataAdapter_MemberBrokerAccount.
        /// </summary>
        public string GetTradeAccountTypeDisplay(int type)
        {
            switch (type)
            {
                case 0:
                    return Zalrilia_Resource.DataAdapter_InvestorTradeAccount;
                case 1:
                    return Zalrilia_Resource.DataAdapter_MemberTradeAccount;
                case 2:
                    return Zalrilia_Resource.DataAdapter_SpecialMemberAccount;
                case 3:
                    return Zalrilia_Resource.DataAdapter_MemberAdminiAccount;
                case 4:
                    return Zalrilia_Resource.DataAdapter_ExchangeAdminiAccount;
                case 5:
                    return Zalrilia_Resource.DataAdapter_BrokerMemberAccount;
                default:
                    return Zalrilia_Resource.DataAdapter_MemberBrokerAccount;
            }
        }


        /// <summary>
        /// Only ever called with the module types accepted in ConvertToLoginAccount. Any type
        /// without its own case, UserManager among them, maps to UserServiceProxy.
        /// </summary>
        private ServiceProxyType ToServiceProxyType(ModuleTypeEnum type)
        {
            switch (type)
            {
                case ModuleTypeEnum.DisCenter:
                    // Both distribution-center module types share one proxy type, which is why
                    // their endpoints merge in the login dictionary.
                    return ServiceProxyType.QuoteAndTradeProxy;
                case ModuleTypeEnum.DisCenterEndType:
                    return ServiceProxyType.QuoteAndTradeProxy;
                case ModuleTypeEnum.Revenue:
                    return ServiceProxyType.BaseInfoProxy;
                // The links the terminal connects through: LinkerManager (business, quotes) and LinkerHelper (news).
                case ModuleTypeEnum.Trade:
                    return ServiceProxyType.BizService;
                case ModuleTypeEnum.History:
                    return ServiceProxyType.QuoteHisRealTime;
                case ModuleTypeEnum.Quote:
                    return ServiceProxyType.QuoteRealTime;
                case ModuleTypeEnum.News:
                    return ServiceProxyType.NewsService;
                // Apart from UserManager, any new module type added to the filter in
                // ConvertToLoginAccount without a case here would also land under
                // UserServiceProxy.
                default:
                    return ServiceProxyType.UserServiceProxy;
            }
        }
    }
}
