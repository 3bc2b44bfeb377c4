using System;

namespace Zalrilia.ClientTerminal.Data.Model.Delivery
{
    /// <summary>
    /// 交割配置信息
    /// </summary>
  public  class DeliveryConfig
    {
      /// <summary>
      /// 区域代码
      /// </summary>
      public String AreaCode { get; set; }
      /// <summary>
      /// 区域名称
      /// </summary>
      public String AreaName { get; set; }
      /// <summary>
      /// 调整单位（吨）
      /// </summary>
      public double ChangeUnit { get; set; }
      /// <summary>
      /// 延期交割补偿比例（%）
      /// </summary>
      public double DelayDeliveryCompensation { get; set; }
      /// <summary>
      /// 交割手续费（元/吨）
      /// </summary>
      public double DeliveryCharge { get; set; }
      /// <summary>
      /// 交割配置码
      /// </summary>
      public Int32 DeliveryConfigSeq { get; set; }
      /// <summary>
      /// 品种代码
      /// </summary>
      public String GoodsCode { get; set; }
      /// <summary>
      /// 客户申请开始时间(分钟数)
      /// </summary>
      public String InvestorApplyBeginTime { get; set; }
      /// <summary>
      /// 客户申请截至时间(分钟数) 取时分
      /// </summary>
      public String InvestorApplyEndTime { get; set; }
      /// <summary>
      /// 中介机构申请开始时间(分钟数)
      /// </summary>
      public String MidbinApplyBeginTime { get; set; }
      /// <summary>
      /// 中介机构申请截至时间(分钟数)
      /// </summary>
      public String MidbinApplyEndTime { get; set; }
      /// <summary>
      /// 最小交割数量（吨）
      /// </summary>
      public double MinDeliveryNum { get; set; }
      /// <summary>
      /// 换货后保证金（元/吨）
      /// </summary>
      public double AfterChangeQuant { get; set; }
      /// <summary>
      /// 调差，（元/吨）
      /// </summary>
      public double Premium { get; set; }
      /// <summary>
      /// 商品仓库品种类型代码
      /// </summary>
      public String GoodsClassCode { get; set; }
      /// <summary>
      /// 市场编号
      /// </summary>
      public Int32 markType { get; set; }
      /// <summary>
      /// 移仓保证金（比例）
      /// </summary>
      public Int32 Prechangevolume { get; set; }
      /// <summary>
      /// 交割类型
      /// </summary>
      public Int32 MarketType { get; set; }
      /// <summary>
      /// 允许预交割
      /// </summary>
      public Int32 EnableManualDelivery { get; set; }
      /// <summary>
      /// 此品种是否为默认的交割品种 -填充品种下拉框的时候
      /// </summary>
      public Int32 IsDefaultDeliveryGoods { get; set; }
      /// <summary>
      /// 允许到期交割
      /// </summary>
      public Int32 EnableMaturityDelivery { get; set; }
      /// <summary>
      /// 允许现金交割
      /// </summary>
      public Int32 IsCashDelivery { get; set; }
      /// <summary>
      /// 交割月份（当月交割或下月交割）
      /// </summary>
      public Int32 DeliveryMonth { get; set; }
      /// <summary>
      /// 最后交割日(yyyy-MM-dd)
      /// </summary>
      public string LastDeliveryDate { get; set; }
      /// <summary>
      /// 允许期转现
      /// </summary>
      public Int32 EnableRollDelivery { get; set; }
      /// <summary>
      /// 交割周期
      /// </summary>
      public Int32 DeliveryCycle { get; set; }
      /// <summary>
      /// 违约金比例
      /// </summary>
      public double DeliveryDefaultPenaltyRatio { get; set; }

      /// <summary>
      /// A plain backing field with no change notification, like the auto-properties above.
      /// </summary>
      private int _GoodsPattern;
      /// <summary>
      /// 商品模式
      /// </summary>
      public int GoodsPattern {
          get{
              return _GoodsPattern;
          }
          set{
              _GoodsPattern = value;
          }
      }

    }
}
