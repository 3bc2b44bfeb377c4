/*
 * Keeps two separate logs. The exception log is plain text: WriteLog with a type, a method name
 * and a message appends an entry to a daily Log_yyyyMMdd.txt file under DirectoryPath, setting the
 * path through SetLogPath on first use. Writes to that file are serialized on _lock. The operation
 * log records logins, orders, cancellations, deliveries and fund, bank and password actions: each
 * public Write…Log method builds a text and passes it with a LogType to the private WriteLog. That
 * method saves a record through BsonHelper into one file per account and day, guarded by
 * _lockObject, and GetLog reads the same file back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Delivery;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.PC.Common.Bson;

namespace Zalrilia.ClientTerminal.Infrastructure.Utilities
{
    /// <summary>
    /// 日志管理器
    /// </summary>
    public class LogManager
    {
        private const string DataFormatStr = "yyyy-MM-dd";//日期格式化字符串
        /// <summary>
        /// Used for the exception-log timestamp, which then gets the milliseconds appended after a
        /// colon.
        /// </summary>
        private const string DataTimeFormatStr = "yyyy-MM-dd HH:mm:ss";//日期格式化字符串
        /// <summary>
        /// Null until SetLogPath sets it; a path given by a caller always ends with a backslash, so
        /// file names can be appended directly.
        /// </summary>
        private static string _DirectoryPath;
        /// <summary>
        /// 系统日志路径
        /// </summary>
        public static string DirectoryPath
        {
            get { return _DirectoryPath; }            
        }

        /// <summary>
        /// Built once in SetLogPath with the date of that call, so every later exception entry goes
        /// into that day's file until SetLogPath runs again.
        /// </summary>
        private static string _logFilePath;

        /// <summary>
        /// 设置日志路径
        /// </summary>
        /// <param name="directoryPath"></param>
        public static void SetLogPath(string directoryPath)
        {
            //如果未设置日志路径,默认Log文件夹
            if (string.IsNullOrEmpty(directoryPath))
            {
                // With no path given and no account logged in, _DirectoryPath keeps its earlier
                // value, which is null if no path was ever set; the file name then resolves
                // relative to the current directory.
                if (UserManager.CurrentTradeAccount != null)
                {
                    // BaseDirectory ends with a separator, so the result is the application folder
                    // followed by Log, the login code and a trailing backslash.
                    _DirectoryPath = string.Format(@"{0}Log\{1}\", AppDomain.CurrentDomain.BaseDirectory, UserManager.CurrentTradeAccount.LoginCode);
                }
            }
            else
            {
                _DirectoryPath = directoryPath;
                // For example, "D:\Logs" becomes "D:\Logs\", and the log file becomes
                // "D:\Logs\Log_yyyyMMdd.txt".
                if (!string.IsNullOrEmpty(_DirectoryPath) && !_DirectoryPath.EndsWith(@"\"))
                {
                    _DirectoryPath += @"\";
                }
            }
            if (!string.IsNullOrEmpty(_DirectoryPath) && !Directory.Exists(_DirectoryPath))
            {
                Directory.CreateDirectory(_DirectoryPath);
            }
            _logFilePath = string.Format("{0}Log_{1}.txt", _DirectoryPath, DateTime.Now.ToString("yyyyMMdd"));
        }

        /// <summary>
        /// 打印日志
        /// </summary>
        /// <param name="t">当前类型</param>
        /// <param name="methodName">方法名</param>
        /// <param name="logMsg">日志信息</param>
        public static void WriteLog(Type t, string methodName, string logMsg)
        {
            // Null or empty messages are dropped without touching either the file or the console.
            if (!string.IsNullOrEmpty(logMsg))
            {
                var timestamp = string.Format("异常时间:{0}:{1}", DateTime.Now.ToString(DataTimeFormatStr), DateTime.Now.Millisecond);
                var className = string.Format("异常类:{0}",t.ToString());
                var method = string.Format("异常方法名:{0}", methodName);
                var logInfo = string.Format("异常信息:{0}",logMsg);

                // The whole sequence of setting the path, creating the file and appending runs
                // under _lock, so concurrent callers cannot interleave lines from different
                // entries.
                lock (_lock)
                {
                    // The first write sets the path lazily from the logged-in account, and
                    // SetLogPath(null) also creates the folder.
                    if (string.IsNullOrEmpty(_logFilePath))
                    {
                        SetLogPath(null);
                    }

                    if (!File.Exists(_logFilePath))
                    {
                        var sw = File.AppendText(_logFilePath);
                        sw.Close();
                    }

                    // Each entry is four labeled lines followed by a blank line that separates it
                    // from the next entry.
                    using (var sw = File.AppendText(_logFilePath))
                    {                
                        sw.WriteLine(timestamp);
                        sw.WriteLine(className);
                        sw.WriteLine(method);
                        sw.WriteLine(logInfo);
                        sw.WriteLine("");
                    }
                }
                // Only the timestamp is echoed to the console, and this happens outside the lock.
                Console.WriteLine(timestamp);
            }
        }

        /// <summary>
        /// 获取指定日期的日志
        /// </summary>
        /// <param name="dateTime">时间</param>
        /// <returns></returns>
        public static List<Data.Model.Account.Log> GetLog(DateTime dateTime)
        {
            lock (_lockObject)
            {
                #region 查询指定的日志文件是否存在
                // Must match the folder and file name used by the private WriteLog.
                // CurrentTradeAccount must be set, because its LoginCode is read here.
                var path = Path.Combine(UserManager.UserSettingsFolder, @"Log", UserManager.CurrentTradeAccount.LoginCode, dateTime.ToString("yyyyMMdd") + ".log");
                if (!File.Exists(path))
                {
                    // Callers get null, not an empty list, both when the day's file is missing and
                    // when BsonHelper returns null.
                    return null;
                }
                #endregion

                #region 读取当前日志，并按日志的时间倒序排序
                var logList = BsonHelper.LoadData<Data.Model.Account.Log>(path);
                if (logList == null)
                {
                    return null;
                }
                // Sorted by Time in descending order, so the latest action comes first.
                return logList.OrderByDescending(z => z.Time).ToList();
                #endregion

            }
        }

        /// <summary>
        /// 登录日志
        /// </summary>
        public static void WriteLoginLog(TradeAccount tradeAccount)
        {
            var content = Zalrilia_Resource.Infrastructure_UerLogin + tradeAccount.LoginCode + "(" + tradeAccount.TradeCode + ")";
            WriteLog(LogType.Login , content);
        }
        /// <summary>
        /// 登出日志
        /// </summary>
        public static void WriteLogoutLog(TradeAccount tradeAccount)
        {
            var content = Zalrilia_Resource.Infrastructure_UerLogout + tradeAccount.LoginCode + "(" + tradeAccount.TradeCode + ")";
            WriteLog(LogType.Logout, content);
        }
        /// <summary>
        /// 委托日志
        /// </summary>
        public static void WriteEntrustLog(EntrustOrder entrustOrder, string goodsName)
        {
            if (entrustOrder == null)
                return;
            var logContentStrBuilder = new System.Text.StringBuilder();
            logContentStrBuilder.Append(Zalrilia_Resource.Infrastructure_Entrust);
            // Starts as OpenOrder, so an order type other than the three handled below is logged
            // as an open order with no open or close wording.
            LogType type = LogType.OpenOrder;
            switch (entrustOrder.OrderType)
            {
                case OrderType.OpenGoods:
                case OrderType.OpenGoodsStop:
                    type = LogType.OpenOrder;
                    logContentStrBuilder.Append(Zalrilia_Resource.Infrastructure_OpenPosition);
                    break;
                case OrderType.CloseGoods:
                    type = LogType.CloseOrder;
                    logContentStrBuilder.Append(Zalrilia_Resource.Infrastructure_ClosePosition);
                    break;
            }            
            // The text runs: prefix, open or close, buy or sell, goods name, quantity and price
            // separated by single spaces, with the related ticket added only when it is non-zero.
            logContentStrBuilder.Append(entrustOrder.BuyOrSell == Direction.Buy
                                            ? Zalrilia_Resource.Infrastructure_buy
                                            : Zalrilia_Resource.Infrastructure_sell);
            logContentStrBuilder.Append(goodsName + " ");
            logContentStrBuilder.Append(entrustOrder.EntrustQuantity + " ");
            logContentStrBuilder.Append(entrustOrder.EntrustPrice);
            if (entrustOrder.RelationTicket != 0)
            {
                logContentStrBuilder.Append(" " + entrustOrder.RelationTicket);
            }
            //添加委托日志
            WriteLog(type, logContentStrBuilder.ToString());            
        }
        /// <summary>
        /// 撤单日志
        /// </summary>
        public static void WriteCancelOrderLog(long entrustId)
        {
            var content = Zalrilia_Resource.Infrastructure_Cancellation + entrustId;
            WriteLog(LogType.CancelOrder, content);
        }

        /// <summary>
        /// 实物交割提交日志
        /// </summary>
        /// <param name="deliveryApply"></param>
        /// <param name="goodsName"></param>
        public static void WriteDeliveryApplyLog(EntrustDeliveryDetail deliveryApply, string goodsName)
        {
            if (deliveryApply == null)
            {
                return;
            }
            var logContentStrBuilder = new System.Text.StringBuilder();
            logContentStrBuilder.Append(Zalrilia_Resource.Infrastructure_ApplicationDelivery + goodsName);
            logContentStrBuilder.Append(deliveryApply.DeliveryPrice + " ");
            // The quantity is the sum of HoldQty over all hold details; an empty list gives 0.
            var qty = deliveryApply.HoldDetail.Sum(z => z.HoldQty);
            logContentStrBuilder.Append(qty + " "); 
            logContentStrBuilder.Append(deliveryApply.DeliveryAmount + " "); 
            LogManager.WriteLog(LogType.DeliveryApply,logContentStrBuilder.ToString());
        }
        /// <summary>
        /// 报单成交日志
        /// </summary>
        public static void WriteOrderCompleteLog(OrderCompleteArg orderCompleteArg)
        {
            var content = Zalrilia_Resource.Infrastructure_Deal +
                    (orderCompleteArg.OrderCompleteType == OrderCompleteType.Open
                         ? Zalrilia_Resource.Infrastructure_OpenPosition
                         : Zalrilia_Resource.Infrastructure_ClosePosition) +
                    orderCompleteArg.TradeQuantity + " " + orderCompleteArg.Amount + " " +
                    orderCompleteArg.OrderId;
            WriteLog(LogType.OrderComplete, content);
            
        }
        /// <summary>
        /// 资金申请提交日志
        /// </summary>
        public static void WriteFundApplyLog(FundsApplyType applyType, TradeAccount tradeAccount, decimal amount, Data.Model.Bank.SigningBank bankAccountInfo)
        {
            // Any apply type other than Withdraw is logged as a deposit, both in the text and in
            // the LogType.
            string content = (applyType == FundsApplyType.Withdraw
                                  ? Zalrilia_Resource.Infrastructure_WithdrawRequest
                                  : Zalrilia_Resource.Infrastructure_DepositRequest);
            content += tradeAccount.LoginCode + " " + amount;
            if (bankAccountInfo != null)
            {
                content += bankAccountInfo.Name + " " + bankAccountInfo.AccountName;
            }
            WriteLog(applyType == FundsApplyType.Withdraw ? LogType.Withdraw : LogType.Deposit, content);
        }
        /// <summary>
        /// 签约解约日志
        /// </summary>
        public static void WriteBankApplyLog(int type, Data.Model.Bank.SigningBank signingBank, TradeAccount tradeAccount)
        {
            if (signingBank == null)
                return;
            // Type 0 is a signing request; any other value is logged as a cancellation.
            var content = tradeAccount.LoginCode + " " +
                          (type == 0 ? Zalrilia_Resource.Infrastructure_BankSignRequest : Zalrilia_Resource.Infrastructure_BankCancellationRequest) + 
                          signingBank.BranchBankName + " " + signingBank.AccountName + " " + signingBank.BankAccount;
            WriteLog(type == 0 ? LogType.BankContractApply : LogType.BankCaneclSignApply, content);            
        }
        /// <summary>
        /// 修改密码日志
        /// </summary>
        public static void WritePassWordModifyLog(TradeAccount tradeAccount, int type)
        {
            string str = string.Empty;
            // Types 1 to 4 choose the password kind; any other value still writes an entry that
            // holds only the login code and a space.
            switch (type)
            {
                case 1:
                    str = Zalrilia_Resource.Infrastructure_ChangePhPassword;
                    break;
                case 2:
                    str = Zalrilia_Resource.Infrastructure_ChangeComPassword;
                    break;
                case 3:
                    str = Zalrilia_Resource.Infrastructure_ChangeFundPassword;
                    break;
                case 4:
                    str = Zalrilia_Resource.Infrastructure_ChangeTradingPassword;
                    break;
            }
            var content = tradeAccount.LoginCode + " " + str;
            WriteLog(LogType.PassWordModify, content);
        }

        #region 日志文件夹
        /// <summary>
        /// 将日志信息分组到日志文件中，文件名为产生日志的日期
        /// </summary>
        private static void WriteLog(LogType logType, string content)
        {
            // Blank or whitespace-only content is ignored, so no empty records are saved.
            if (string.IsNullOrWhiteSpace(content))
            {
                return;
            }
            lock (_lockObject)
            {
                // Uses one folder per login code under the user settings folder;
                // CurrentTradeAccount must be set, because its LoginCode is read.
                var dirPath = Path.Combine(UserManager.UserSettingsFolder, @"Log", UserManager.CurrentTradeAccount.LoginCode);
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                var log = new Data.Model.Account.Log() { LogType = logType, Time = DateTime.Now, Content = content };
                // The file name uses the date at write time, so records split into daily files
                // that GetLog finds by date.
                BsonHelper.SaveData(Path.Combine(dirPath, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                                    log, new LogComparer(), false);
            }
        }

        /// <summary>
        /// Serializes operation-log writes and GetLog reads on the same files.
        /// </summary>
        private static readonly object _lockObject = new object();
        #endregion

        /// <summary>
        /// Guards only the plain-text exception log and is independent of _lockObject.
        /// </summary>
        private static object _lock = new object();
    }
}
