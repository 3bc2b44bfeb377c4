using System;
using System.Collections.Generic;
using Zalrilia.ClientTerminal.Data.Model;

namespace Zalrilia.ClientTerminal.DataAdapter
{
	/// <summary>
	/// 最近的行情，也叫截面数据。
	/// </summary>
	public class LastTikQuote
	{
		/// <summary>
		/// 商品对象
		/// </summary>
		private GoodsBase m_Goods;

		#region 构造函数

		/// <summary>
		/// 初始化 LastTikQuote 类的新实例。
		/// </summary>
		/// <param name="goods">商品对象。</param>
		public LastTikQuote(GoodsBase goods)
		{
			// A null goods object is stored as given. After that, the Goods setter can never
			// replace it, because its check needs a non-null current value.
			m_Goods = goods;

			// Both queues are created here and are never reassigned, so BidList and AskList are
			// never null. Callers edit the same list instances in place.
			m_BidList = new List<Commission>();
			m_AskList = new List<Commission>();
		}

		#endregion 构造函数

		#region 属性

        /// <summary>
		/// 商品对象
		/// </summary>
        public GoodsBase Goods
        {
            get
            {
                return m_Goods;
            }

            internal set
            {
                // Replacement is accepted only when both the new and current goods are non-null
                // and share the same Id, so the snapshot can be refreshed with a newer goods
                // object but never moved to a different commodity. A null or mismatched value is
                // ignored silently, with no exception.
                if ((object)value != null && (object)m_Goods != null && value.Id == m_Goods.Id)
                {
                    m_Goods = value;
                }
            }
        }

		/// <summary>
		/// 买行情列表。
		/// </summary>
		private List<Commission> m_BidList;

		/// <summary>
		/// 买行情列表。
		/// </summary>
		public List<Commission> BidList
		{
			// Returns the live list, not a copy, so changes made through it are seen by every
			// holder of this snapshot.
			get
			{
				return m_BidList;
			}
		}

		/// <summary>
		/// 卖行情列表。
		/// </summary>
		private List<Commission> m_AskList;

		/// <summary>
		/// 卖行情列表。
		/// </summary>
		public List<Commission> AskList
		{
			// Returns the live list, not a copy, so changes made through it are seen by every
			// holder of this snapshot.
			get
			{
				return m_AskList;
			}
		}

		/// <summary>
		/// 最近价。
		/// </summary>
		private decimal m_Last;

		/// <summary>
		/// 最近价。
		/// </summary>
		public decimal Last
		{
			get
			{
				return m_Last;
			}
            set { m_Last = value; }
		}

		/// <summary>
		/// 成交量。
		/// </summary>
		private int m_Volume;

		/// <summary>
		/// 成交量。
		/// </summary>
		public int Volume
		{
			get
			{
				return m_Volume;
			}
            // Volume is an int while TotalVolume is a long, so per-quote volumes above
            // Int32.MaxValue cannot be held here.
            set { m_Volume = value; }
		}

		/// <summary>
		/// 当前总持仓量。
		/// </summary>
		private long m_OpenInterest;

		/// <summary>
		/// 当前总持仓量。
		/// </summary>
		public long OpenInterest
		{
			get
			{
				return m_OpenInterest;
			}
            set { m_OpenInterest = value; }
		}

		/// <summary>
		/// 昨日持仓量。
		/// </summary>
		private long m_PreOpenInterest;

		/// <summary>
		/// 昨日持仓量。
		/// </summary>
		public long PreOpenInterest
		{
			get
			{
				return m_PreOpenInterest;
			}
            set { m_PreOpenInterest = value; }
		}

		/// <summary>
		/// 开盘价。
		/// </summary>
		private decimal m_Open;

		/// <summary>
		/// 开盘价。
		/// </summary>
		public decimal Open
		{
			get
			{
				return m_Open;
			}
            set { m_Open = value; }
		}

		/// <summary>
		/// 最高价。
		/// </summary>
		private decimal m_High;

		/// <summary>
		/// 最高价。
		/// </summary>
		public decimal High
		{
			get
			{
				return m_High;
			}
            set { m_High = value; }
		}

		/// <summary>
		/// 最低价。
		/// </summary>
		private decimal m_Low;

		/// <summary>
		/// 最低价。
		/// </summary>
		public decimal Low
		{
			get
			{
				return m_Low;
			}
            set { m_Low = value; }
		}

		/// <summary>
		/// 总成交量。
		/// </summary>
		private long m_TotalVolume;

		/// <summary>
		/// 总成交量。
		/// </summary>
		public long TotalVolume
		{
			get
			{
				return m_TotalVolume;
			}
            set { m_TotalVolume = value; }
		}

		/// <summary>
		/// 总成交金额。
		/// </summary>
		private decimal m_TotalTurnover;

		/// <summary>
		/// 总成交金额。
		/// </summary>
		public decimal TotalTurnover
		{
			get
			{
				return m_TotalTurnover;
			}
            set { m_TotalTurnover = value; }
		}

		/// <summary>
		/// 当前成交金额。
		/// </summary>
		private decimal m_Turnover;

		/// <summary>
		/// 当前成交金额。
		/// </summary>
		public decimal Turnover
		{
			get
			{
				return m_Turnover;
			}
            set { m_Turnover = value; }
		}

		/// <summary>
		/// 结算价。
		/// </summary>
		private decimal m_Settel;

		/// <summary>
		/// 结算价。
		/// </summary>
		public decimal Settel
		{
			get
			{
				return m_Settel;
			}
			set
			{
                // Decimal equality compares value rather than scale, so 1.0 and 1.00 count as
                // equal and the stored scale stays as it was. When the values match, the field is
                // not touched.
                if (!value.Equals(m_Settel))
                {
                    m_Settel = value;
                }
			}
		}

		/// <summary>
		/// 昨日结算价。
		/// </summary>
		private decimal m_Presettel;

		/// <summary>
		/// 昨日结算价。
		/// </summary>
		public decimal Presettel
		{
			get
			{
				return m_Presettel;
			}
			set
			{
                // As with Settel, an equal value leaves the field, including its decimal scale,
                // unchanged.
                if (!value.Equals(m_Presettel))
                {
                    m_Presettel = value;
                }
			}
		}

		/// <summary>
		/// 昨日收盘价。
		/// </summary>
		private decimal m_Preclose;

		/// <summary>
		/// 昨日收盘价。
		/// </summary>
		public decimal Preclose
		{
			get
			{
				return m_Preclose;
			}
			set
			{
                // As with Settel, an equal value leaves the field, including its decimal scale,
                // unchanged.
                if (!value.Equals(m_Preclose))
                {
                    m_Preclose = value;
                }
			}
		}

		/// <summary>
		/// 内盘量。
		/// </summary>
		private int m_InsideVolume;

		/// <summary>
		/// 内盘量。
		/// </summary>
		public int InsideVolume
		{
			get
			{
				return m_InsideVolume;
			}
            set { m_InsideVolume = value; }
		}

		/// <summary>
		/// 外盘量。
		/// </summary>
		private int m_OutsideVolume;

		/// <summary>
		/// 外盘量。
		/// </summary>
		public int OutsideVolume
		{
			get
			{
				return m_OutsideVolume;
			}
            set { m_OutsideVolume = value; }
		}

		/// <summary>
		/// 当天持仓量增量。
		/// </summary>
		private int m_IncrementalOfDay;

		/// <summary>
		/// 当天持仓量增量。
		/// </summary>
		public int OpenInterestIncremental
		{
			get
			{
				return m_IncrementalOfDay;
			}
            // Stored in m_IncrementalOfDay. It is an int, unlike the long OpenInterest and
            // PreOpenInterest, so a daily change beyond the Int32 range cannot be held.
            set { m_IncrementalOfDay = value; }
		}

		/// <summary>
		/// 参考价。
		/// </summary>
		private decimal m_Nominal;

		/// <summary>
		/// 参考价。
		/// </summary>
		public decimal Nominal
		{
			get
			{
				return m_Nominal;
			}
            set { m_Nominal = value; }
		}

		/// <summary>
		/// 虚拟匹配价格。
		/// </summary>
		private decimal m_Iep;

		/// <summary>
		/// 虚拟匹配价格。
		/// </summary>
		public decimal Iep
		{
			get
			{
				return m_Iep;
			}
            set { m_Iep = value; }
		}

		/// <summary>
		/// 虚拟匹配量。
		/// </summary>
		private int m_Iev;

		/// <summary>
		/// 虚拟匹配量。
		/// </summary>
		public int Iev
		{
			get
			{
				return m_Iev;
			}
            set { m_Iev = value; }
		}

		/// <summary>
		/// 报价时间，这里为UTC时间。
		/// </summary>
		private DateTime m_Time;

		/// <summary>
		/// 报价时间，这里为UTC时间。
		/// </summary>
		public DateTime Time
		{
			get
			{
				return m_Time;
			}
            // Expected in UTC. LocalTime is set separately and is not derived from this value.
            set { m_Time = value; }
		}

		/// <summary>
		/// 当地时间。
		/// </summary>
		private DateTime m_LocalTime;

		/// <summary>
		/// 当地时间。
		/// </summary>
		public DateTime LocalTime
		{
			get
			{
				return m_LocalTime;
			}
            set { m_LocalTime = value; }
		}

		/// <summary>
		/// 开盘时间
		/// </summary>
		private DateTime m_OpenTime;

		/// <summary>
		/// 开盘时间
		/// </summary>
		public DateTime OpenTime
		{
			get
			{
				return m_OpenTime;
			}
            set { m_OpenTime = value; }
		}

		/// <summary>
		/// 均价
		/// </summary>
		private decimal m_AveragePrice;

		/// <summary>
		/// 均价
		/// </summary>
		public decimal Average
		{
			get
			{
				return m_AveragePrice;
			}
            set { m_AveragePrice = value; }
		}


		#endregion 属性

	}
}
