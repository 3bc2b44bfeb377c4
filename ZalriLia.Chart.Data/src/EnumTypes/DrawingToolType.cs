namespace ZalriLia.Chart.Data.EnumTypes
{
    /// <summary>
    /// 工具线类型
    /// </summary>
    public enum DrawingToolType
    {
        /// <summary>阴影趋势带</summary>
        ErrorChannel,
        /// <summary>斐波那契扇型线</summary>
        FibFan,
        /// <summary>斐波那契回测线</summary>
        FibRetr,
        /// <summary>九宫格</summary>
        GannFann,
        /// <summary>角度线</summary>
        GannBox,
        /// <summary>四分角度线</summary>
        QuadLines,
        /// <summary>速度线</summary>
        SpeedLines,
        /// <summary>提罗趋势线</summary>
        Tirone,
        /// <summary>圆圈</summary>
        Ellipse,
        /// <summary>十字线</summary>
        Cross,
        /// <summary>取消工具</summary>
        Plain,
        /// <summary>X轴平移</summary>
        Pan,
        /// <summary>Erase</summary>
        Erase,
        /// <summary>趋势线</summary>
        TrendLine,
        /// <summary>文本注解</summary>
        Text,
        /// <summary>斐波那契时间序列线</summary>
        FibTime,
        /// <summary>水平线</summary>
        HLine,
        /// <summary>垂直线</summary>
        VLine,
        /// <summary>矩形</summary>
        Rectangle,
        /// <summary>箭头符号</summary>
        Arrow,
        Arc,
        Polygon,
        Polyline,
        TimeCycles
    }
}
