/*
 * Groups the date range and the lists that make up one account report: fund accounts, holding
 * details, close details, order freezes, order fills, the fund flow log and deliveries. Each
 * property reads and writes its own private backing field directly, with no copying, validation or
 * change notification.
 */
using System;
using System.Collections.Generic;

namespace Zalrilia.ClientTerminal.Data.Model.Report
{
    public class ReportResponse
    {
        /// <summary>
        /// If never set, both dates stay DateTime.MinValue, and callers cannot tell that apart from
        /// a minimum date that was set on purpose.
        /// </summary>
        private DateTime _startTime;
        private DateTime _endTime;
        /// <summary>
        /// None of the list fields is initialized, so each list is null until assigned, and callers
        /// must check before iterating.
        /// </summary>
        private List<Taaccount> _taaccountList;
        private List<HolderDetail> _holderDetailList;
        private List<CloseDetail> _closeDetailList;
        private List<OrderDetail> _orderDetailList;
        private List<OrderDetailLog> _orderDetailLogList;
        private List<AmountLog> _amountLogList;
        /// <summary>
        /// Unlike the other backing fields this one has no underscore prefix; DeliveryDetailList is
        /// its only accessor.
        /// </summary>
        private List<DeliveryDetailReport> deliveryDetailList;

        /// <summary>

        /// 资金流水账
        /// </summary>
        public List<AmountLog> AmountLogList
        {
            get { return _amountLogList; }
            set { _amountLogList = value; }
        }

        /// <summary>

        /// 平仓报表
        /// </summary>
        public List<CloseDetail> CloseDetailList
        {
            get { return _closeDetailList; }
            set { _closeDetailList = value; }
        }

        /// <summary>

        /// 交割报表
        /// </summary>
        public List<DeliveryDetailReport> DeliveryDetailList
        {
            get { return deliveryDetailList; }
            set { deliveryDetailList = value; }
        }

        /// <summary>

        /// 截至日期
        /// </summary>
        public DateTime EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        /// <summary>

        /// 持仓明细
        /// </summary>
        public List<HolderDetail> HolderDetailList
        {
            get { return _holderDetailList; }
            set { _holderDetailList = value; }
        }

        /// <summary>

        /// 委托资金冻结表
        /// </summary>
        public List<OrderDetail> OrderDetailList
        {
            get { return _orderDetailList; }
            set { _orderDetailList = value; }
        }

        /// <summary>

        /// 委托成交归档表
        /// </summary>
        public List<OrderDetailLog> OrderDetailLogList
        {
            get { return _orderDetailLogList; }
            set { _orderDetailLogList = value; }
        }

        /// <summary>

        /// 起始日期
        /// </summary>
        public DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        /// <summary>

        /// 资金账户
        /// </summary>
        public List<Taaccount> TaaccountList
        {
            get { return _taaccountList; }
            set { _taaccountList = value; }
        }
    }
}
