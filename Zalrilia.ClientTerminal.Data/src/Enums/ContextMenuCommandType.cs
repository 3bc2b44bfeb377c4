namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 行情右键菜单命令类型
    /// </summary>
    public enum ContextMenuCommandType
    {
        /// <summary>
        /// 添加自选合约
        /// </summary>
        AddToMySelected=0,

        /// <summary>
        /// 从自选合约中移除
        /// </summary>
        RemoveFromMySelected,

        /// <summary>
        /// 添加到预警单
        /// </summary>
        AddToAlert,

        /// <summary>
        /// 字段编辑
        /// </summary>
        EditDataGridHeader,

        /// <summary>
        /// 切换合约
        /// </summary>
        ChangeGoods,

        /// <summary>
        /// 插入指标窗口
        /// </summary>
        InsertIndicator,

        /// <summary>
        /// 品种对比
        /// </summary>
        ComparisonGoods,

        /// <summary>
        /// 取消对比
        /// </summary>
        CancelComparison,

        /// <summary>
        /// 画图工具
        /// </summary>
        DrawingTool,

        /// <summary>
        /// 画图工具——置顶
        /// </summary>
        DrawingToolTop,

        /// <summary>
        /// 画图工具——置底
        /// </summary>
        DrawingToolBottom,

        /// <summary>
        /// 画图工具——非假日区域偏左
        /// </summary>
        DrawingToolLeft,

         /// <summary>
        /// 画图工具——非假日区域偏右
        /// </summary>
        DrawingToolRight,
        
        /// <summary>
        /// 隐藏画图工具
        /// </summary>
        DrawingToolHidden,

        /// <summary>
        /// 1分钟周期
        /// </summary>
        CycleMinute1,

        /// <summary>
        /// 5分钟周期
        /// </summary>
        CycleMinute5,

        /// <summary>
        /// 10分钟周期
        /// </summary>
        CycleMinute10,

        /// <summary>
        /// 15分钟周期
        /// </summary>
        CycleMinute15,

        /// <summary>
        /// 30分钟周期
        /// </summary>
        CycleMinute30,

        /// <summary>
        /// 1小时周期
        /// </summary>
        CycleHour,

        /// <summary>
        /// 4小时周期
        /// </summary>
        CycleHour4,

        /// <summary>
        /// 日周期
        /// </summary>
        CycleDay,

        /// <summary>
        /// 周周期
        /// </summary>
        CycleWeek,
        
        /// <summary>
        /// 月周期
        /// </summary>
        CycleMonth,

        /// <summary>
        /// 年周期
        /// </summary>
        CycleYear,

        /// <summary>
        /// 数据导出
        /// </summary>
        DataExport ,

        /// <summary>
        /// 显示报价
        /// </summary>
        ShowHandicap,

        /// <summary>
        /// 市价开仓
        /// </summary>
        MarketOpen,

        /// <summary>
        /// 限价开仓
        /// </summary>
        LimitOpen,

        /// <summary>
        /// 市价平仓
        /// </summary>
        MarketClose,

        /// <summary>
        /// 限价平仓
        /// </summary>
        LimitClose,

        /// <summary>
        /// 撤单
        /// </summary>
        CancelOrder,

        /// <summary>
        /// 选择指标
        /// </summary>
        SelectIndicator,

        /// <summary>
        /// 编辑指标参数
        /// </summary>
        EditIndicatorParam,

        /// <summary>
        /// 清除主图指标
        /// </summary>
        ClearMainIndicator,
        ChangeCycle120Minute,
        ChangeCycle20Minute,
        ChangeCycle45Minute,
        CloseDrawingTool,
        GoldenRatio,
        HorizatalLine,
        Refrush,
        TrackLine,
        TradeCurrentCancelClose,
        VerticalLine
    }
}
