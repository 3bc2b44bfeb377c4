/*
 * Sends one trade account's alert requests to the server and builds the fixed option lists that an
 * alert editor offers. Each server call checks its arguments, gets a business proxy from
 * LinkerHelper by the account's login code, then sends one request. No state is kept between
 * calls, so the methods can be called in any order. Adding and updating copy the local Warning
 * into the server entity field by field, and listing converts server entities back through
 * OrderResponseAdapter. The option lists are rebuilt from resource strings on every call.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.Runtime.InteropServices;
using GalaSoft.MvvmLight.Threading;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.Common.Data;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Model;
using Dranovan.BusinessManager.DataContract;
using Dranovan.UserManager.DataContract;
using ZalriliaResource = Zalrilia.ClientTerminal.Resources;

using Zalrilia.ClientTerminal.DataAdapter;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using Dranovan.BusinessManager.DataContract.Entity;
using Dranovan.BusinessManager.DataContract.Response;
using Warning = Zalrilia.ClientTerminal.Data.Model.Warning; //预警

namespace Zalrilia.ClientTerminal.BLL
{
    /// <summary>
    /// Client side of the alert feature. Every call resolves the business proxy from the account's
    /// LoginCode and sends the account's TradeCode or an alert id. Bad input or a missing proxy
    /// gives null or UnknownClientErrorCode, but a null server response throws ZalriliaException
    /// with ReqeustTimeOutError. Callers must therefore handle both a return code and an exception.
    /// </summary>
    public class WarningService : IWarningService
    {
        #region 交易服务

        /// <summary>
        /// 获取预警列表
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<Warning> GetWarnings(TradeAccount tradeAccount)
        {
            // A null account gives null rather than an empty collection, so any caller that binds
            // the result must test for null first.
            if (tradeAccount == null)
            {
                return null;
            }
            // The proxy is looked up by LoginCode, but the list request below is filtered by
            // TradeCode, so both must be set on the account.
            BizServiceProxy proxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (proxy == null)
            {
                return null;
            }
            List<Dranovan.BusinessManager.DataContract.Entity.Warning> warningList = proxy.GetWarnings(tradeAccount.TradeCode);
            // A null server list also gives null; an empty list is not caught here and goes on to
            // the adapter.
            if (warningList == null)
            {
                return null;
            }
            // A new adapter is made per call to turn the server's Warning entities into the local
            // Warning model.
            OrderResponseAdapter orderResponseAdapter = new OrderResponseAdapter();
            return orderResponseAdapter.ToLocalObservableCollection(warningList);
        }

        /// <summary>
        /// 添加预警
        /// </summary>
        /// <returns></returns>
        public int AddWarning(Warning warning, TradeAccount tradeAccount)
        {
            // Invalid arguments are reported through the return code; only a missing server reply
            // below raises an exception.
            if (warning == null || tradeAccount == null)
            {
                return Zalrilia.ClientTerminal.CustomException.ExceptionManager.UnknownClientErrorCode;
            }
            BizServiceProxy proxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (proxy == null)
            {
                return Zalrilia.ClientTerminal.CustomException.ExceptionManager.UnknownClientErrorCode;
            }
            // Direction is cast to BuyOrSellType by its numeric value, and WarningMode,
            // WarningSign and WarningType are sent as plain ints, so the local enums must keep the
            // same numeric values as the server's. Sound is sent as VoicePath. TradeCode comes
            // from the account, not from the warning. Id is copied even when adding.
            Dranovan.BusinessManager.DataContract.Entity.Warning warningModel = new Dranovan.BusinessManager.DataContract.Entity.Warning()
                                                                            {
                                                                                TradeCode = tradeAccount.TradeCode,
                                                                                BuyOrSell = (Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType)warning.Direction,
                                                                                EndTime = warning.EndTime,
                                                                                GoodsCode = warning.GoodsCode,
                                                                                Id = warning.Id,
                                                                                IsHoldingGoods = warning.IsHoldingGoods,
                                                                                IsValid = warning.IsValid,
                                                                                SpaceTimes = warning.SpaceTimes,
                                                                                StartTime = warning.StartTime,
                                                                                TouchNumber = warning.TouchNumber,
                                                                                TouchTime = warning.TouchTime,
                                                                                TouchValue = warning.TouchValue,
                                                                                RepeatNumber = warning.RepeatNumber,
                                                                                WarningItem = warning.WarningItem,
                                                                                VoicePath = warning.Sound,
                                                                                WarningMode = (int)warning.WarningMode,
                                                                                WarningSign = (int)warning.WarningSign,
                                                                                WarningType = (int)warning.WarningType,
                                                                                WarningValue = warning.WarningValue
                                                                            };
            // The server's ReturnCode is passed back unchanged; this method gives no meaning to
            // any particular code.
            WarningResponse response = proxy.AddWarning(warningModel);
            if (response == null)
            {
                throw new Zalrilia.ClientTerminal.CustomException.ZalriliaException(Zalrilia.ClientTerminal.CustomException.ExceptionManager.ReqeustTimeOutError);
            }
            return response.ReturnCode;
        }

        /// <summary>
        /// 修改预警
        /// </summary>
        /// <returns></returns>
        public int UpdateWarning(Warning warning, TradeAccount tradeAccount)
        {
            if (warning == null || tradeAccount == null)
            {
                return Zalrilia.ClientTerminal.CustomException.ExceptionManager.UnknownClientErrorCode;
            }
            BizServiceProxy proxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (proxy == null)
            {
                return Zalrilia.ClientTerminal.CustomException.ExceptionManager.UnknownClientErrorCode;
            }
            // This is the same field-by-field copy as in AddWarning. A field added to one copy and
            // not the other would be sent on add but silently dropped on update, or the reverse.
            Dranovan.BusinessManager.DataContract.Entity.Warning warningModel = new Dranovan.BusinessManager.DataContract.Entity.Warning()
            {
                TradeCode = tradeAccount.TradeCode,
                BuyOrSell = (Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType)warning.Direction,
                EndTime = warning.EndTime,
                GoodsCode = warning.GoodsCode,
                Id = warning.Id,
                IsHoldingGoods = warning.IsHoldingGoods,
                IsValid = warning.IsValid,
                SpaceTimes = warning.SpaceTimes,
                StartTime = warning.StartTime,
                TouchNumber = warning.TouchNumber,
                TouchTime = warning.TouchTime,
                TouchValue = warning.TouchValue,
                RepeatNumber = warning.RepeatNumber,
                WarningItem = warning.WarningItem,
                VoicePath = warning.Sound,
                WarningMode = (int)warning.WarningMode,
                WarningSign = (int)warning.WarningSign,
                WarningType = (int)warning.WarningType,
                WarningValue = warning.WarningValue
            };
            // The whole entity is sent, so every field on the warning, not only the changed ones,
            // replaces what the request carries.
            WarningResponse response = proxy.UpdateWarning(warningModel);
            if (response == null)
            {
                throw new Zalrilia.ClientTerminal.CustomException.ZalriliaException(Zalrilia.ClientTerminal.CustomException.ExceptionManager.ReqeustTimeOutError);
            }
            return response.ReturnCode;
        }
        /// <summary>
        /// 删除预警
        /// </summary>
        /// <returns></returns>
        public int DeleteWarning(int warningId, TradeAccount tradeAccount)
        {
            // Only the account is checked; warningId goes to the server as given, so a zero or
            // negative id is not caught here.
            if (tradeAccount == null)
            {
                return Zalrilia.ClientTerminal.CustomException.ExceptionManager.UnknownClientErrorCode;
            }
            BizServiceProxy proxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (proxy == null)
            {
                return Zalrilia.ClientTerminal.CustomException.ExceptionManager.UnknownClientErrorCode;
            }
            // Only the id is sent. The account serves solely to choose the proxy, and its
            // TradeCode is not part of this request.
            WarningResponse response = proxy.DeleteWarning(warningId);
            if (response == null)
            {
                throw new Zalrilia.ClientTerminal.CustomException.ZalriliaException(Zalrilia.ClientTerminal.CustomException.ExceptionManager.ReqeustTimeOutError);
            }
            return response.ReturnCode;
        }

        /// <summary>
        /// 启用、暂停预警
        /// </summary>
        /// <returns></returns>
        public int StartOrPauseWarning(int warningId, TradeAccount tradeAccount)
        {
            if (tradeAccount == null)
            {
                return Zalrilia.ClientTerminal.CustomException.ExceptionManager.UnknownClientErrorCode;
            }
            BizServiceProxy proxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (proxy == null)
            {
                return Zalrilia.ClientTerminal.CustomException.ExceptionManager.UnknownClientErrorCode;
            }
            // No target state goes with the id, so whether the alert ends up running or paused is
            // decided by the server from its current state.
            WarningResponse response = proxy.StartOrPauseWarning(warningId);
            if (response == null)
            {
                throw new Zalrilia.ClientTerminal.CustomException.ZalriliaException(Zalrilia.ClientTerminal.CustomException.ExceptionManager.ReqeustTimeOutError);
            }
            return response.ReturnCode;
        }

        /// <summary>
        /// 获取时间间隔
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> GetSpaceTime()
        {
            // Keys are the interval lengths in seconds, each paired with its localized label; for
            // example 300 maps to the five-minute text. A new dictionary is built on every call,
            // so a caller may change its copy without affecting later calls.
            Dictionary<int, string> spaceTimeList = new Dictionary<int, string> { 
                { 10,ZalriliaResource.Zalrilia_Resource.WarningServiceTenSeconds },
                {30,ZalriliaResource.Zalrilia_Resource.WarningServiceThirtySeconds},
                {60,ZalriliaResource.Zalrilia_Resource.WarningServiceSixtySeconds},
                {300,ZalriliaResource.Zalrilia_Resource.WarningServiceFiveMinutes}
            };
            return spaceTimeList;
        }

        /// <summary>
        /// 获取重复次数
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> GetRepeatNumber()
        {
            // Keys and display text are the same numbers, and the choices jump from 5 straight to
            // 10, so 6 through 9 are never offered.
            Dictionary<int, string> spaceTimeList = new Dictionary<int, string> { 
                {1,"1"},
                {2,"2"},
                {3,"3"},
                {4,"4"},
                {5,"5"},
                {10,"10"}
            };
            return spaceTimeList;
        }

        /// <summary>
        /// 预警项
        /// </summary>
        /// <returns></returns>
        public List<KeyValuePair<string, string>> GetWarningItem(int warningType)
        {
            List<KeyValuePair<string, string>> warningItemList = new List<KeyValuePair<string, string>>();
            // Each warningType from 1 to 4 gives a list with one pair: the localized item label as
            // key and an empty string as value. For example, 3 gives the available-bail label. Any
            // other type falls to default and returns an empty list, never null.
            switch (warningType)
            {
                case 1:
                    warningItemList.Add(new KeyValuePair<string, string>(ZalriliaResource.Zalrilia_Resource.WarningServiceRiskValue,""));
                    break;
                case 2:
                    warningItemList.Add(new KeyValuePair<string, string>(ZalriliaResource.Zalrilia_Resource.WarningServiceCurrentInterests, ""));
                    break;
                case 3:
                    warningItemList.Add(new KeyValuePair<string, string>(ZalriliaResource.Zalrilia_Resource.WarningServiceAvailableBail, ""));
                    break;
                case 4:
                    warningItemList.Add(new KeyValuePair<string, string>(ZalriliaResource.Zalrilia_Resource.WarningServiceDynamicTotalProfit, ""));
                    break;
                default:
                    break;
            }
            return warningItemList;
        }
        #endregion
    }

    /// <summary>
    /// Mirrors the layout of the Win32 LASTINPUTINFO structure: two 32-bit fields in declaration
    /// order, which is the default sequential layout for a C# struct.
    /// </summary>
    internal struct LASTINPUTINFO
    {
        /// <summary>
        /// Both fields are marshalled as unsigned 4-byte integers even though they are declared as
        /// int, so that the native side receives DWORD-sized values.
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public int cbSize;

        [MarshalAs(UnmanagedType.U4)]
        public int dwTime;
    }

}
