/*
 * Holds one customer's financing account record: identity, member and area details, account type
 * and status, investment role and role status, and permission codes. It also carries a list of
 * per-market parameter rules and profit totals. Every member is a plain auto-property, so the
 * object stores whatever the caller fills in and derives nothing.
 */
using System.Collections.Generic;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment
{
   public class FinancingAccountModuleInfo
    {
       public int SystemID
        {
           get;
           set;
       }
       public int CustomerId
        {
           get;
           set;
       }
       public string MemberCode
        {
           get;
           set;
       }
       public string MemberName
        {
           get;
           set;
       }
        public string AreaCode
        {
            get;
            set;
        }
        public string AreaName
        {
            get;
            set;
        }
       public int BrokerID
        {
           get;
           set;
       }
       public string CustomerName
        {
           get;
           set;
       }
       public string AccountCode
        {
           get;
           set;
       }
       public int AccountType
        {
           get;
           set;
       }
       public int AccountStatus
        {
           get;
           set;
       }
       public string LoginCode
        {
           get;
           set;
       }
       /// <summary>
       /// Creation and modification dates are kept as strings and are never parsed here, so their
       /// format depends on whoever fills them in.
       /// </summary>
       public string CreateDate
        {
           get;
           set;
       }

       public string ModifyDate
       {
           get;
           set;
       }
       /// <summary>
       /// 投资角色
       /// </summary>
       public FinancingRole FinancingRoleID
        {
           get;
           set;
       }
       /// <summary>
       /// 交易商开通投资角色 角色状态
       /// </summary>
       public FinancingRoleStatus FinancingRoleStatus
        {
           get;
           set;
       }
       /// <summary>
       /// 交易商开通投资角色 角色创建时间
       /// </summary>
       public string FinancingRoleCreateDate
        {
           get;
           set;
       }
       /// <summary>
       /// The content and function permission codes are plain integers that this class does not
       /// decode.
       /// </summary>
       public int ModuleContRightCode
        {
           get;
           set;
       }
       public int ModuleFuncRightCode
        {
           get;
           set;
       }
       public string Remark
        {
           get;
           set;
       }
       public int FinanceModuleUser
       {
           get;
           set;
       }
        /// <summary>
        /// This list stays null until it is assigned, so callers must check it before iterating.
        /// </summary>
        public List<ArrayFinancingParameterRule> FinancingParameterRule
       {
           get;
           set;
       }
       /// <summary>
       /// The profit values are stored exactly as supplied. TotalProfits is not computed from
       /// LastProfits here.
       /// </summary>
       public double LastProfits
       {
           get;
           set;
       }
       public double TotalProfits
       {
           get;
           set;
       }
    }
}
