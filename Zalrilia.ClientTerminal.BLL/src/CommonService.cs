/*
 * Runs a generic query, given as statement text plus key/value parameters, for a trading account
 * and maps the tabular result onto objects of a type the caller chooses. QueryCommon looks up the
 * account's BizServiceProxy through LinkerHelper by login code and copies the parameters into
 * service ParamValue entities. It then sends a QueryCommonRequest and turns a null response or a
 * non-zero return code into a ZalriliaException. The helper builds one T per result row by
 * reflection, matching column names to writable property names.
 */
using System.Collections.Generic;
using System.Linq;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data.Model.Account;
using System;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.IBLL;
using Dranovan.BusinessManager.DataContract.Request;
using Zalrilia.ClientTerminal.Resources;
using Dranovan.BusinessManager.DataContract.Entity;
using System.Reflection;

namespace Zalrilia.ClientTerminal.BLL
{
    public class CommonService : ICommonService
    {

        #region 通用查询
        /// <summary>
        /// A null account returns null. ParamValues must not be null, because ForEach is called on
        /// it.
        /// </summary>
        public List<T> QueryCommon<T>(TradeAccount tradeAccount,string Statement,List<ParamInfo> ParamValues) 
        {
            if (tradeAccount == null)
                return null;
            BizServiceProxy bizProxy = LinkerHelper.GetBizServiceProxy( tradeAccount.LoginCode);
            // Unlike a missing account, a missing proxy for the login code throws instead of
            // returning null.
            if (bizProxy == null)
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);

            List<Dranovan.BusinessManager.DataContract.Entity.ParamValue> _paramValues = new List<Dranovan.BusinessManager.DataContract.Entity.ParamValue>();
            ParamValues.ForEach(k =>
            {
                _paramValues.Add(new Dranovan.BusinessManager.DataContract.Entity.ParamValue()
                {
                    Key=k.Key,
                    Value=k.Value
                });
            });
            var responseMessage = bizProxy.QueryCommon(new QueryCommonRequest()
            {
                Statement=Statement,
                ParamValues= _paramValues.ToArray()
            });
            if (responseMessage == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            // A non-zero ReturnCode is raised together with the server's own code and description.
            if (responseMessage.ReturnCode != 0)
                throw new ZalriliaException(responseMessage.ReturnCode, responseMessage.ReturnDesc,typeof(SaleService));
            return ToLocalObservableCollection<T>(responseMessage.Rsps.ToList());
        }
        #endregion
        #region 辅助 方法
        /// <summary>
        ///  通用查询结果转换为 对象列表
       /// </summary>
       /// <typeparam name="T"></typeparam>
       /// <param name="queryCommon"></param>
       /// <returns></returns>
        List<T> ToLocalObservableCollection<T>(List<QueryCommon> queryCommon)
        {
            var localCollection = new List<T>();
            // Only the first QueryCommon element is read. A null or empty result, or one missing
            // rows or field infos, gives an empty list rather than null.
            if (queryCommon == null || !queryCommon.Any() || queryCommon[0].RowValues == null || queryCommon[0].FieldInfos == null)
                return localCollection;
            var entityType = typeof(T);
            var properties =
                from pr in entityType.GetProperties() where pr.CanWrite  select pr;
            foreach (var rowInfo in queryCommon[0].RowValues)
            {
                // Activator.CreateInstance needs T to have a public parameterless constructor.
                var item = Activator.CreateInstance(entityType);
                // i is the column position in each row and grows for every column, matched or not.
                // With columns Id, Remark, Name and no Remark property, Name still reads
                // RowValues[2].
                int i = 0;
                foreach (var column in queryCommon[0].FieldInfos)
                {
                    // Matching ignores case and surrounding spaces, so a column " USER_NAME" fills
                    // a property named User_Name.
                    var property = properties.FirstOrDefault(u => u.Name.Trim().ToLower().Equals(column.FieldName.Trim().ToLower()));
                    if (property != null && rowInfo.RowValues.Count() > 0)
                    {
                        // Any conversion or index error is swallowed, so a value such as "abc" for
                        // an int property leaves that property at its default and the row is still
                        // added.
                        try
                        {
                            var value = rowInfo.RowValues[i];
                            // The text NULL in any letter case, or an empty value, is skipped,
                            // leaving the property at its default.
                            if (!value.Trim().ToUpper().Equals("NULL") && !string.IsNullOrEmpty(value))
                            {
                                // Only string, int, Int64, DateTime, decimal, double and bool
                                // properties are filled; properties of any other type, including
                                // nullable ones, keep their defaults.
                                if (property.PropertyType == typeof(string))
                                    property.SetValue(item, value, null);
                                else if (property.PropertyType == typeof(int))
                                    property.SetValue(item, Convert.ToInt32(value), null);
                                else if (property.PropertyType == typeof(Int64))
                                    property.SetValue(item, Convert.ToInt64(value), null);
                                else if (property.PropertyType == typeof(DateTime))
                                    property.SetValue(item, Convert.ToDateTime(value), null);
                                else if (property.PropertyType == typeof(decimal))
                                    property.SetValue(item, Convert.ToDecimal(value), null);
                                else if (property.PropertyType == typeof(double))
                                    property.SetValue(item, Convert.ToDouble(value), null);
                                else if (property.PropertyType == typeof(bool))
                                    property.SetValue(item, Convert.ToBoolean(value), null);
                                
                            }
                        }
                        catch (Exception)
                        {
                        }

                    }
                    i++;
                }
                // Every row produces an item, even when no column matched a property.
                localCollection.Add((T)item);
            }
            return localCollection;
        }
        #endregion
    }
}
