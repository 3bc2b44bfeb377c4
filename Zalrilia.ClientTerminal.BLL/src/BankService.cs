/*
 * Client-side business logic for bank signing (apply, cancel, update), fund transfer applications
 * and lookups of banks, branches, provinces, cities, transfer records, balances and sign levels.
 * Each method gets the business service proxy from LinkerHelper by the trade account's login code,
 * builds a request from the local model, calls the service and turns the response into a return
 * code or local models, often through OrderResponseAdapter. A missing account or proxy mostly
 * yields an error code, null or false, while a null response always throws ZalriliaException with
 * the timeout code. A nonzero ReturnCode usually throws with the server's code and description.
 * The class has no fields, so calls share no state and need no order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Bank;
using Zalrilia.ClientTerminal.Infrastructure.Helpers;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.BLL.Utilities;


using Entity = Dranovan.BusinessManager.DataContract.Entity;
using Enum = Dranovan.BusinessManager.DataContract.Enum;
using Zalrilia.ClientTerminal.DataAdapter;

namespace Zalrilia.ClientTerminal.BLL
{
    /// <summary>
    /// 签约银行账户业务逻辑类
    /// </summary>
    public class BankService : IBankService
    {
        #region 交易委托签约服务

        /// <summary>
        /// 交易委托签约服务
        /// 1.	银行邦定申请请求返回值
        /// 2.	银行邦定回调接口
        /// </summary>
        /// <param name="signingBank"></param>
        /// <param name="tradeAccount"></param>
        /// <param name="bankSignResult"></param>
        /// <returns></returns>
        public int BankContractApply(SigningBank signingBank, TradeAccount tradeAccount, out BankSignResult bankSignResult)
        {
            // The out parameter is assigned first so the early error-code returns still hand the
            // caller a non-null result object with default fields.
            bankSignResult = new BankSignResult();
            // Either argument missing yields the client-side unknown error code instead of an
            // exception, so callers must check the return value as well as catch exceptions.
            if (null == signingBank || null == tradeAccount)
            {
                return ExceptionManager.UnknownClientErrorCode;
            }

            // The proxy is looked up by the account's login code; without one no request can be
            // sent, so the same unknown error code is returned.
            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                return ExceptionManager.UnknownClientErrorCode;
            }


            // 银行签约，输入银行户名和银行账号
            var request = new Dranovan.BusinessManager.DataContract.Request.BankSignRequest()
                              {   TradeCode = tradeAccount.TradeCode,
                                  BankAccountNo=signingBank.BankAccount,
                                  BankAccountName=signingBank.AccountName,
                                  ExBankNo=signingBank.Id,
                                  ExBankName=signingBank.Name,
                                  PaymentNo=signingBank.PaymentNumber,
                                  ProtocolNo=signingBank.ProtocolNumber,
                                  CusBankID = signingBank.CusBankID,
                                  OpenBankNo = signingBank.BranchId,
                                  OpenBankName = signingBank.BranchBankName,
                                  CustomerName = tradeAccount.LoginCode,
                                  CertType=(Dranovan.BusinessManager.DataContract.Enum.CardType)signingBank.CredentialType,
                                  CertId=signingBank.CredentialNumber,
                                  AgentCertID=signingBank.AgentCID,
                                  AgentCertType=(Dranovan.BusinessManager.DataContract.Enum.CardType)signingBank.AgentCredentialType,
                                  AgentName=signingBank.AgentName,
                                  AccountType = (Dranovan.BusinessManager.DataContract.Enum.AccountType)tradeAccount.AccountType,
                                  Currency = (tradeAccount.FundsAccounts == null) ? "RMB" : tradeAccount.FundsAccounts[0].Currency,
                                  BankCity=signingBank.CityCode,
                                  BankProvince=signingBank.ProvinceCode,
                                  BankCardType=(Enum.BankBankCardType)(signingBank.BankCardType == 0 ? 1 : signingBank.BankCardType)
                                 };
            // The request above falls back to RMB only when FundsAccounts is null, otherwise
            // taking the first fund account's currency, and sends a BankCardType of 0 as 1 (0
            // becomes 1, 2 stays 2). The bank password is added only when UseNewBankMethod is set,
            // so with the flag off the request carries no password.
            if (ApplicationParameter.UseNewBankMethod)
            {
                // BankPasswordEncrypt is copied as it stands; this method applies no encryption of
                // its own.
                request.BankAccountPWD = signingBank.BankPasswordEncrypt;
            }

            // 1 执行操作
            var response = client.BankSign(request);

            // 2 处理响应
            if (null == response)
            {

                // 抛异常
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            // A nonzero server code becomes a ZalriliaException carrying the server's code and
            // description, so server failures reach callers as exceptions, not return values.
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc);
            }
            // Nonzero codes have already thrown, so this block runs whenever execution gets here.
            if (response.ReturnCode == 0)
            {
                bankSignResult.ExchTicket = response.ExchTicket;
                // The server status number is cast straight to BankDealStatus, so both enums must
                // share numeric values; an unknown number stays as an undefined enum value rather
                // than being rejected.
                bankSignResult.Status = (BankDealStatus)response.Status;
                bankSignResult.ExtOperatorID = response.ExtOperatorID;
                UTF8Encoding utf8 = new UTF8Encoding();
                // NetAddr is encoded to UTF-8 bytes and decoded back, giving the same text for
                // well-formed strings; unlike FundsApply, no Base64 decoding is applied here.
                bankSignResult.WebAddress = Encoding.UTF8.GetString(utf8.GetBytes(response.NetAddr));
                
            }  
            
            // Always 0 at this point, because every other server code threw above.
            return response.ReturnCode;  
        }

        /// <summary>
        /// 银行解约签约申请
        /// </summary>
        /// <param name="signingBank"></param>
        /// <param name="tradeAccount"></param>
        /// <param name="bankSignResult"></param>
        /// <returns></returns>
        public int BankCaneclSignApply(SigningBank signingBank, TradeAccount tradeAccount, out BankSignResult bankSignResult)
        {
            // Assigned before any exit so the caller always gets a result object, left at its
            // defaults when the error-code return is taken.
            bankSignResult = new BankSignResult();
            // The request built next sends PaymentNo, ProtocolNo and OpenBankNo only when the
            // matching WPF visibility property on signingBank is Visible, else empty strings, so
            // what the form shows decides what the server receives; ExBankNo goes as the string
            // form of Id.
            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                return ExceptionManager.UnknownClientErrorCode;
            }


            // 银行签约，输入银行户名和银行账号
            var request = new Dranovan.BusinessManager.DataContract.Request.BankCancelSignRequest
            {
                TradeCode = tradeAccount.TradeCode,
                BankAccountNo = signingBank.BankAccount,
                BankAccountName = signingBank.AccountName,
                ExBankNo = signingBank.Id.ToString(),
                ExBankName = signingBank.Name,
                PaymentNo = signingBank.PaymentNumberVisibility == System.Windows.Visibility.Visible ? signingBank.PaymentNumber : string.Empty,
                ProtocolNo = signingBank.ProtocolNumberVisibility == System.Windows.Visibility.Visible ? signingBank.ProtocolNumber : string.Empty,
                CusBankID = signingBank.CusBankID,
                OpenBankNo = signingBank.BranchVisibility == System.Windows.Visibility.Visible ? signingBank.BranchId : string.Empty,

                CustomerName = tradeAccount.LoginCode,
                CertType = (Dranovan.BusinessManager.DataContract.Enum.CardType)signingBank.CredentialType,
                CertId = signingBank.CredentialNumber,
                CustomerSignId = signingBank.CustomerSignId,
                Currency = signingBank.Currency
            };

            // 1 执行操作
            var response = client.BankCancelSign(request);

            // 2 处理响应
            if (null == response)
            {

                // 抛异常
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            // Same contract as signing: a server failure throws with the server code and
            // description.
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc);
            }
            if (response.ReturnCode == 0)
            {
                // Maps the cancel response into the same BankSignResult shape as signing, with the
                // same UTF-8 round trip for NetAddr.
                bankSignResult.ExchTicket = response.ExchTicket;
                bankSignResult.Status = (BankDealStatus)response.Status;
                bankSignResult.ExtOperatorID = response.ExtOperatorID;
                UTF8Encoding utf8 = new UTF8Encoding();
                bankSignResult.WebAddress = Encoding.UTF8.GetString(utf8.GetBytes(response.NetAddr));

            }

            // Always 0 here, since nonzero codes threw above.
            return response.ReturnCode;
        }

        /// <summary>
        /// 签约变更
        /// </summary>
        /// <param name="signingBank"></param>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>
        public int SignUpdate(SigningBank signingBank, TradeAccount tradeAccount)
        {
            // There is no out result; missing arguments or proxy give the unknown-client code, and
            // otherwise the method either throws or returns 0.
            if (null == signingBank || null == tradeAccount)
            {
                return ExceptionManager.UnknownClientErrorCode;
            }

            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                return ExceptionManager.UnknownClientErrorCode;
            }


           
            // Only account identity, sign ids, bank ids and currency go to the server; currency
            // follows the signing rule, RMB when FundsAccounts is null, otherwise the first fund
            // account's currency.
            var request = new Dranovan.BusinessManager.DataContract.Request.SignUpdateRequest
            {
                TradeCode = tradeAccount.TradeCode,
                BankAccountNo = signingBank.BankAccount,
                BankAccountName = signingBank.AccountName,
                CusBankID = signingBank.CusBankID,//签约时的银行ID
                AccountType = (Dranovan.BusinessManager.DataContract.Enum.AccountType)tradeAccount.AccountType,
                Currency = (tradeAccount.FundsAccounts == null) ? "RMB" : tradeAccount.FundsAccounts[0].Currency,
                CustomerSignId = signingBank.CustomerSignId,//客户签约号
                BankId = signingBank.Id
            };
     
            var response = client.SignUpdate(request);

            // 处理响应
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc);
            }
          
            // Always 0 here, because nonzero codes threw above.
            return response.ReturnCode;
        }

        /// <summary>
        /// 查询签约信息
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>
        public ObservableCollection<SigningBank> QueryBankCustomerSign(TradeAccount tradeAccount)
        {
            // A missing account or proxy yields null rather than an empty collection, so callers
            // must test for null before binding.
            if (null == tradeAccount)
            {
                return null;
            }

            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                return null;
            }



            // The request asks only for records with SignStatus Yes, by the account's trade code.
            var request = new Dranovan.BusinessManager.DataContract.Request.BankCustomerSignRequest
            {
                 TradeCode = tradeAccount.TradeCode,
                SignStatus =Enum.SignStatusType.Yes
            };
            var response = client.QueryBankCustomerSign(request);

            // 处理响应
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc);
            }
            // The adapter converts the service records into local SigningBank models; ToList on
            // the record array runs first, so a null Rsps would throw ArgumentNullException before
            // conversion.
            OrderResponseAdapter tradeData = new OrderResponseAdapter();

            ObservableCollection<SigningBank> bankSign = tradeData.ToLocalObservableCollection(response.Rsps.ToList());
            return (bankSign);

        }

       /// <summary>
        /// 2.1.5	查询【客户可签约】银行信息（作废接口）
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>
      
        public List<SigningBank> QueryCusBankInfo(TradeAccount tradeAccount)
        {
            // Null for a missing account or proxy, as in the other query methods of this class.
            if (null == tradeAccount)
            {
                return null;
            }

            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                return null;
            }

            // The request carries no fields; the account only chooses which proxy is used.
            var request = new Dranovan.BusinessManager.DataContract.Request.CusBankInfoRequest();

            var response = client.QueryCusBankInfo(request);

            // 处理响应
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc);
            }
            OrderResponseAdapter tradeData = new OrderResponseAdapter();

            // Same adapter conversion as the signed-bank query, but the result is received as a
            // List<SigningBank>.
            List<SigningBank> bankSign = tradeData.ToLocalObservableCollection(response.Rsps.ToList());
            return (bankSign);
        }


        /// <summary>
        /// 2.1.6	查询银行基础信息
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>
       public List<Banks> QueryBankInfo(TradeAccount tradeAccount)
        {
            if (null == tradeAccount)
            {
                return null;
            }

            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                return null;
            }

            // An empty request; the account only picks the proxy.
            var request = new Dranovan.BusinessManager.DataContract.Request.BankInfoRequest();

            var response = client.QueryBankInfo(request);

            // 处理响应
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc);
            }
            OrderResponseAdapter tradeData = new OrderResponseAdapter();

            // The adapter turns the service records into local Banks models, in the form the
            // caller receives.
            List<Banks> banks = tradeData.ToLocalObservableCollection(response.Rsps.ToList());

            return (banks);
        }

       /// <summary>
       /// 2.1.7	查询银行支行信息
       /// </summary>
       /// <param name="bankId"></param>
       /// <param name="cityName"></param>
       /// <param name="tradeAccount"></param>
       /// <returns></returns>
        public List<Branchs> GetBranchBanks(string bankId, string cityName, TradeAccount tradeAccount)
        {
            if (null == tradeAccount)
            {
                return null;
            }

            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                return null;
            }

            // bankId and cityName are passed through unchecked, so null or empty values reach the
            // server as they are.
            var request = new Dranovan.BusinessManager.DataContract.Request.BranchBankRequest
            {
                BankId = bankId,
                CityName = cityName
            };

            var response = client.GetBranchBanks(request);

            // 处理响应
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            }
            // The whole response object, not an Rsps list, is handed to the adapter for conversion
            // into Branchs models.
            OrderResponseAdapter tradeData = new OrderResponseAdapter();

            List<Branchs> branchs = tradeData.ToLocalObservableCollection(response);
            return (branchs);
        }

        /// <summary>
        /// 2.2.3	查询签约银行账号配置信息
        /// </summary>
        /// <param name="cusBankID"></param>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>
        public SigningBank EndQueryBankParamConfig(string cusBankID, TradeAccount tradeAccount)
        {
            if (null == tradeAccount)
            {
                return null;
            }
            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                return null;
            }
            var request = new Dranovan.BusinessManager.DataContract.Request.BankParamConfigRequest
            {
                cusBankID = cusBankID
            };
            var response = client.EndQueryBankParamConfig(request);
            // 处理响应
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc);
            }
            // A new SigningBank is returned even when the server sends no records, so after a
            // successful call callers get empty config fields rather than null.
            SigningBank item = new SigningBank();
            // Only the first record is read; any further records are ignored.
            if (response.Rsps != null && response.Rsps.Count() > 0)
            {
                item.BankListId = response.Rsps[0].BankListId;
                item.ShowField = response.Rsps[0].ShowField;
                // riskinfo maps to RiskTip and the lower-case inshowfield and outshowfield map to
                // their Pascal-case properties.
                item.RiskTip = response.Rsps[0].riskinfo;
                item.Inshowfield = response.Rsps[0].inshowfield;
                item.Outshowfield = response.Rsps[0].outshowfield;
                item.CancleSignShowField= response.Rsps[0].CancleSignShowField;
            }

            return item;
        }


        /// <summary>
        /// 获得省份信息
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>
        public List<KeyValuePair<string, string>> GetProvinces(TradeAccount tradeAccount)
        {
            // The list is created before the checks, yet a missing account or proxy returns null,
            // not this empty list.
            List<KeyValuePair<string, string>> provinceList = new List<KeyValuePair<string, string>>();

            if (null == tradeAccount)
            {
                return null;
            }

            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                return null;
            }

            var response = client.GetProvinces(new Dranovan.BusinessManager.DataContract.Request.QueryProvinceInfoRequest());

            // 处理响应
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(BankService));
            }

            // Each province becomes a pair with Provinceid as Key and ProvinceName as Value, kept
            // in server order; a record with id "P1" and name "North" becomes Key "P1", Value
            // "North".
            foreach (Entity.ProvinceInfo item in response.Rsps)
            {
                provinceList.Add(new KeyValuePair<string, string>(item.Provinceid, item.ProvinceName));
            }

            return provinceList;
        }

        /// <summary>
        /// Returns only city names, in server order, for the given province id; city ids in the
        /// response are dropped, so callers needing codes use QueryCityInfo, which keeps them.
        /// </summary>
        public List<string> GetCitys(string province, TradeAccount tradeAccount)
        {
              List<string> citys = new List<string>();

            if (null == tradeAccount)
            {
                return null;
            }

            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                return null;
            }

            // This request sets no flag, while QueryCityInfo sets flag to 1 on the same request
            // type.
            var response = client.GetCitys(new Dranovan.BusinessManager.DataContract.Request.QueryCityInfoRequest
            {
                Provinceid = province
            });

            // 处理响应
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(BankService));
            }

            foreach (Entity.CityInfo item in response.Rsps)
            {
                citys.Add(item.cityname);
            }

            return citys;

        }
        #endregion

        #region 委托资金服务

        /// <summary>
        /// 5.2.11	查询出入金申请信息
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>
        public List<AmountQuery> QueryBankOutIn(DateTime startDate, DateTime endDate, TradeAccount tradeAccount)
        {
            if (null == tradeAccount)
            {
                return null;
            }

            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                return null;
            }

            // Dates are sent through DateTime.ToString(), which formats with the current culture,
            // so the server receives whatever date and time format the client machine uses.
            var request = new Dranovan.BusinessManager.DataContract.Request.BankInOutRequest
            {
                TradeCode = tradeAccount.TradeCode,
                ApplicationBeginDate = startDate.ToString(),
                ApplicationEndDate = endDate.ToString(),
            };

            var response = client.QueryBankOutIn(request);

            // 处理响应
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(BankService));
            }

            // Records are converted and sorted newest first by ApplicationDate; OrderByDescending
            // is stable, so records with equal dates keep their server order.
            OrderResponseAdapter tradeData = new OrderResponseAdapter();
            List<AmountQuery> amountQueryList = tradeData.ToLocalObservableCollection(response.BankInOuts.ToList());
            return amountQueryList.OrderByDescending(amountQuery => amountQuery.ApplicationDate).ToList();

        }


        /// <summary>
        /// 银行入金出金申请操作(5.2.9)
        /// </summary>
        /// <param name="amount">申请资金</param>
        /// <param name="tradeAccount">交易账户</param>
        /// <param name="bankAccountInfo">银行账户</param>
        /// <param name="bankSignResult">签约返回</param>
        /// <returns>0: 成功返回，非0: 对应的错误码</returns>
        public int FundsApply(Amount amount, TradeAccount tradeAccount, SigningBank bankAccountInfo, out BankSignResult bankSignResult)
        {
            // Assigned first; it stays at its defaults on every nonzero return.
            bankSignResult = new BankSignResult();

            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                return ExceptionManager.UnknownClientErrorCode;
            }

            // The password goes through EncryptHelper.MD5 and is sent as OldTaPWD. Currency falls
            // back to RMB when null or empty, and CusBankID to "0" only when null, so an empty
            // CusBankID is sent empty.
            var request = new Dranovan.BusinessManager.DataContract.Request.BankOutInMoneyRequest
            {
                TradeCode = tradeAccount.TradeCode,
                 Amount=amount.Money,
                 OldTaPWD =EncryptHelper.MD5(amount.Password),
                 Desc=amount.Remark,
                 BankAccountNo=bankAccountInfo.BankAccount,
                 OutInMoneyType=(Dranovan.BusinessManager.DataContract.Enum.OutInMoneyTypeEnum)amount.FundsApplyType,
                 CustomerSignId=bankAccountInfo.CustomerSignId,
                 Currency=string.IsNullOrEmpty(bankAccountInfo.Currency)?"RMB":bankAccountInfo.Currency,//传进来
                 CusBankID=bankAccountInfo.CusBankID==null?"0":bankAccountInfo.CusBankID           
            };

            var response = client.FundsApply(request);

            // 处理响应
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            // A nonzero ReturnCode does not throw here: the code is returned and bankSignResult
            // keeps its default fields, so callers must test the result.
            if (response.ReturnCode == 0)
            {
                bankSignResult.ExchTicket = response.ExchangeTicket;
                // OperationFlowId fills ExtOperatorID and ExchangeTicket fills ExchTicket, giving
                // the same result shape as the signing calls despite different response names.
                bankSignResult.Status = (BankDealStatus)response.Status;
                bankSignResult.ExtOperatorID = response.OperationFlowId;
                // Here NetAddr is Base64 text: it is decoded to bytes and then read as UTF-8; text
                // that is not valid Base64 makes Convert.FromBase64String throw FormatException.
                bankSignResult.WebAddress = Encoding.UTF8.GetString(Convert.FromBase64String(response.NetAddr));

            }        
            return response.ReturnCode;
        }

        /// <summary>
        /// 签约银行密码接口（作废方法）
        /// </summary>
        /// <param name="signPdw"></param>
        /// <param name="loginCode"></param>
        /// <returns></returns>
        public int SignBankPwd(SignBankPDW signPdw, string loginCode)
        {
            // A missing proxy throws ServerDisConnectError instead of returning an error code, so
            // this method reports every failure through exceptions and returns 0 on success.
            var client = LinkerHelper.GetBizServiceProxy(loginCode);
            if (null == client)
            {
                throw new ZalriliaException(ExceptionManager.ServerDisConnectError);
            }
            // Fields are copied one for one from SignBankPDW; BankAccountPWD is passed as given,
            // with no hashing in this method.
            var request = new Dranovan.BusinessManager.DataContract.Request.SignBankPwdRequest
            {
                AccountCode =signPdw.AccountCode,
                BankAccountPWD = signPdw.BankAccountPWD,
                Currency = signPdw.Currency,
                CusBankId = signPdw.CusBankId,
                ExchTicket = signPdw.ExchTicket,
                ExtOperatorID = signPdw.ExtOperatorID
            };
            var response = client.SignBankPwd(request);

            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }

            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(BankService));
            }
            return response.ReturnCode;
        }

        /// <summary>
        /// 密钥申请（作废方法）
        /// </summary>
        /// <param name="request"></param>
        /// <param name="loginCode"></param>
        /// <returns></returns>
        public EncryptKey QueryEncryptKey(EncryptKeyRequest request, string loginCode)
        {
            // Same proxy rule as SignBankPwd: no proxy throws ServerDisConnectError.
            var client = LinkerHelper.GetBizServiceProxy(loginCode);
            if (null == client)
            {
                throw new ZalriliaException(ExceptionManager.ServerDisConnectError);
            }
            var requestData = new Dranovan.BusinessManager.DataContract.Request.ApplySecretKeyRequest
            {
                CusBankId=request.CusBankId,
                Currency=request.Currency,
                KMCode=request.KMCode
            };
            var response = client.ApplySecretKeyReq(requestData);

            // 处理响应
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(BankService));
            }

            // Only KMCode, KPCode and SecretKey are copied from the response into the returned
            // EncryptKey.
            return new EncryptKey
            {
                KMCode=response.KMCode,
                KPCode=response.KPCode,
                SecretKey=response.SecretKey
            };
        }

        /// <summary>
        /// 查询省份信息（web服务省份信息）
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>
        public List<Province> QueryProvinceInfo(TradeAccount tradeAccount)
        {
            // Unlike GetProvinces, this calls QueryProvinceInfo with flag 1, returns Province
            // models and throws ServerDisConnectError when no proxy is found.
            List<Province> provinceList = new List<Province>();
            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                throw new ZalriliaException(ExceptionManager.ServerDisConnectError);
            }
            var response = client.QueryProvinceInfo(new Dranovan.BusinessManager.DataContract.Request.QueryProvinceInfoRequest { flag=1});

            // 处理响应
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(BankService));
            }

            foreach (var item in response.Rsps)
            {
                // Each record maps Provinceid to ProvinceCode and ProvinceName to ProvinceName, in
                // server order.
                provinceList.Add(new Province
                {
                    ProvinceCode=item.Provinceid,
                    ProvinceName=item.ProvinceName
                });
            }

            return provinceList;
        }


        /// <summary>
        /// 查询城市信息（web服务城市信息）
        /// </summary>
        /// <param name="provinceCode"></param>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>
        public List<City> QueryCityInfo(string provinceCode, TradeAccount tradeAccount)
        {
            List<City> cityList = new List<City>();
            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                throw new ZalriliaException(ExceptionManager.ServerDisConnectError);
            }
            var response = client.QueryCityInfo(new Dranovan.BusinessManager.DataContract.Request.QueryCityInfoRequest
            {
                Provinceid = provinceCode,
                flag = 1
            });

            // 处理响应
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(BankService));
            }

            foreach (var item in response.Rsps)
            {
                // ProvinceCoed is filled from the provinceCode argument, not from the response, so
                // every city in the list carries the requested province code.
                cityList.Add(new City
                {
                    CityCode=item.cityid,
                    CityName=item.cityname,
                    ProvinceCoed=provinceCode
                });
            }

            return cityList;
        }

        #endregion
        /// <summary>
        /// 域内签约使用账户参数配置查询
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <param name="cusBankID"></param>
        /// <returns></returns>
        public bool QueryInnerBankParamConfig(TradeAccount tradeAccount, string cusBankID)
        {
            // A missing account or proxy yields false, the same value as a parameter set to
            // anything other than Y.
            if(null==tradeAccount)
            {
                return false;
            }

            var client=LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if(null==client)
            {
                return false;
            }
            // Asks for parameter 503 in RMB for the given bank; both are fixed here, so the answer
            // never depends on the account's own currency.
            var request = new Dranovan.BusinessManager.DataContract.Request.QueryInnerBankParamConfigRequest
            {
                CusBankID = cusBankID,
                Currency = "RMB",
                ParamId = 503
            };

            var response = client.QueryInnerBankParamConfig(request);
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc);
            }

            // No records gives true; a first record with ParamValue "Y" or "y" gives true; any
            // other value, such as "N" or " Y", gives false. Only the first record counts.
            if (response.Rsps != null && response.Rsps.Count() > 0)
            {
                if (response.Rsps[0].ParamValue == "Y" || response.Rsps[0].ParamValue == "y")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }



        /// <summary>
        /// 查询客户签约过的银行
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>

        public ObservableCollection<SigningBank> QueryBankCustomerSignBranches(TradeAccount tradeAccount)
        {
            if (null == tradeAccount)
            {
                return null;
            }

            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                return null;
            }



            // AccountCode is filled from TradeCode, and SignStatus is the plain number 2 rather
            // than the SignStatusType value used by QueryBankCustomerSign.
            var request = new Dranovan.BusinessManager.DataContract.Request.QueryBankCustomerSignBranchesRequest
            {
                AccountCode = tradeAccount.TradeCode,
                SignStatus = 2
            };

            var response = client.QueryBankCustomerSignBranches(request);

            // 处理响应
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc);
            }
            // The adapter converts the records into an ObservableCollection of SigningBank models
            // for binding.
            OrderResponseAdapter tradeData = new OrderResponseAdapter();

            ObservableCollection<SigningBank> bankCustomerSignBranches = tradeData.ToLocalObservableCollection(response.Rsps.ToList());
            return (bankCustomerSignBranches);
        }

        /// <summary>
        /// 查询本人出入金记录
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>
        public List<AmountQuery> QueryBankOutInBank(DateTime startDate, DateTime endDate, TradeAccount tradeAccount)
        {
            if (null == tradeAccount)
            {
                return null;
            }

            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                return null;
            }

            // Same request shape and culture-formatted dates as QueryBankOutIn; only the service
            // operation called differs.
            var request = new Dranovan.BusinessManager.DataContract.Request.BankInOutRequest
            {
                TradeCode = tradeAccount.TradeCode,
                ApplicationBeginDate = startDate.ToString(),
                ApplicationEndDate = endDate.ToString(),
            };

            var response = client.QueryBankOutInBank(request);

            // 处理响应
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(BankService));
            }

            // Converted and sorted newest first by ApplicationDate, with equal dates keeping
            // server order.
            OrderResponseAdapter tradeData = new OrderResponseAdapter();
            List<AmountQuery> amountQueryList = tradeData.ToLocalObservableCollection(response.BankInOuts.ToList());
            return amountQueryList.OrderByDescending(amountQuery => amountQuery.ApplicationDate).ToList();

        }
            /// <summary>
        /// 查询银行账户余额
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <param name="currency"></param>
        /// <returns></returns>
        public List<BankAccountBalance> QueryBankAccountBalance(TradeAccount tradeAccount, string currency)
        {
            if (null == tradeAccount)
            {
                return null;
            }

            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                return null;
            }

            // currency is passed through as given, with no RMB fallback in this method.
            var request = new Dranovan.BusinessManager.DataContract.Request.QueryBankAccountBalanceRequest
            {
                AccountCode = tradeAccount.TradeCode,
                Currency = currency
            };

            var response = client.QueryBankAccountBalance(request);

            // 处理响应
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(BankService));
            }
            // A null record array becomes an empty list, so null from this method means only a
            // missing account or proxy.
            if (response.Rsps == null)
            {
                return new List<BankAccountBalance>();
            }
            // Each record is projected field by field into a BankAccountBalance, keeping server
            // order.
            return response.Rsps.Select(z => new BankAccountBalance
            {
                AccountCode = z.AccountCode,
                BankBalance = z.BankBalance,
                Currency = z.Currency,
                CusBankId = z.CusBankId,
                Exchticket = z.Exchticket,
                InAmount = z.InAmount,
                OutAmount = z.OutAmount
            }).ToList();
        }

        /// <summary>
        /// 查询银行签约层级
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <param name="currency"></param>
        /// <returns></returns>
        public List<BankSignLevel> QueryBankSignLevel(TradeAccount tradeAccount, string currency)
        {
            if (null == tradeAccount)
            {
                return null;
            }

            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                return null;
            }

            var request = new Dranovan.BusinessManager.DataContract.Request.QueryBankSignLevelRequest
            {
                AccountCode = tradeAccount.TradeCode,
                Currency = currency
            };

            var response = client.QueryBankSignLevel(request);

            // 处理响应
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(BankService));
            }
            // As with balances, a null record array becomes an empty list rather than null.
            if (response.Rsps == null)
            {
                return new List<BankSignLevel>();
            }
            // Each record is projected into a BankSignLevel with its account, ticket, level and
            // status, in server order.
            return response.Rsps.Select(z => new BankSignLevel
            {
                AccountCode = z.AccountCode,
                Exchticket = z.Exchticket,
                SignLevel = z.SignLevel,
                Status = z.Status
            }).ToList();
        }

        /// <summary>
        /// 修改银行签约层级，返回服务器返回码
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <param name="currency"></param>
        /// <param name="signLevel">例如 "B01/1;B02/2;"</param>
        /// <returns></returns>
        public int ModifiyBankSignLevel(TradeAccount tradeAccount, string currency, string signLevel)
        {
            // A missing account or proxy returns the unknown-client code, so return codes here
            // come from both client and server.
            if (null == tradeAccount)
            {
                return ExceptionManager.UnknownClientErrorCode;
            }

            var client = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == client)
            {
                return ExceptionManager.UnknownClientErrorCode;
            }

            // signLevel is sent verbatim; nothing in this method parses or validates the code and
            // level pairs.
            var request = new Dranovan.BusinessManager.DataContract.Request.ModifiyBankSignLevelRequest
            {
                AccountCode = tradeAccount.TradeCode,
                Currency = currency,
                SignLevel = signLevel
            };

            var response = client.ModifiyBankSignLevel(request);

            // 处理响应
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            // Nonzero server codes are returned, not thrown, so the caller decides how to report a
            // rejected change; only a null response throws.
            return response.ReturnCode;
        }
    }
}
