/*
 * Chart period kinds. None is explicitly 0 and each later member counts up by one, so TimeSharing
 * is 1, Day is 15 and Custom is 20.
 */
namespace ZalriLia.Chart.Data.EnumTypes
{
    /// <summary>
    /// 走势周期类型
    /// </summary>
    public enum CycleType
    {
        /// <summary>
        /// Zero is the default of an unset CycleType field, so such a field reads as None.
        /// </summary>
        None=0,
        /// <summary>分时</summary>
        TimeSharing,
        /// <summary>分笔</summary>
        Tik,
        /// <summary>分钟</summary>
        Minute,
        /// <summary>3分钟</summary>
        Minute3,
        /// <summary>5分钟</summary>
        Minute5,
        /// <summary>10分钟</summary>
        Minute10,
        /// <summary>15分钟</summary>
        Minute15,
        /// <summary>30分钟</summary>
        Minute30,
        /// <summary>60分钟</summary>
        Minute60,
        /// <summary>90分钟</summary>
        Minute90,
        /// <summary>120分钟</summary>
        Minute120,
        /// <summary>180分钟</summary>
        Minute180,
        /// <summary>240分钟</summary>
        Minute240,
        /// <summary>小时</summary>
        Hour,
        /// <summary>日线</summary>
        Day,
        /// <summary>周线</summary>
        Week,
        /// <summary>月线</summary>
        Month,
        /// <summary>季线</summary>
        Quarter,
        /// <summary>年线</summary>
        Year,
        /// <summary>定制</summary>
        Custom,
        /// <summary>
        /// These members come after Custom and so take 21 to 27. Minute20 is 25 while Day is 15, so
        /// comparing values does not order cycles by length.
        /// </summary>
        Daily,
        MultiDay,
        Percentage,
        Second,
        Minute20,
        Minute45,
        CustomCycleDay,
    }
}
