using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 合约单位
    /// </summary>
    public enum AgreeUnitType
    {
        /// <summary>
        /// 盎司
        /// </summary>
        [ItemDisc("AgreeUnit_Ounce")]
        AgreeUnit_Ounce = 0,

        /// <summary>
        /// 克
        /// </summary>
        [ItemDisc("HqProtectTimeUnit_G")]
        HqProtectTimeUnit_G = 1,
        /// <summary>
        /// 千克
        /// </summary>
        [ItemDisc("HqProtectTimeUnit_Kg")]
        HqProtectTimeUnit_Kg = 2,

        /// <summary>
        /// 吨
        /// </summary>
        [ItemDisc("HqProtectTimeUnit_T")]
        HqProtectTimeUnit_T = 3,

        /// <summary>
        /// 磅
        /// </summary>
        [ItemDisc("HqProtectTimeUnit_LBS")]
        HqProtectTimeUnit_LBS = 4,

        /// <summary>
        /// 升
        /// </summary>
        [ItemDisc("HqProtectTimeUnit_L")]
        HqProtectTimeUnit_L = 5,

        /// <summary>
        /// 毫升
        /// </summary>
        [ItemDisc("HqProtectTimeUnit_ML")]
        HqProtectTimeUnit_ML = 6,


        /// <summary>
        /// 英制加仑
        /// </summary>
        [ItemDisc("HqProtectTimeUnit_AGallon")]
        HqProtectTimeUnit_AGallon = 7,

        /// <summary>
        /// 美制加仑
        /// </summary>
        [ItemDisc("HqProtectTimeUnit_BGallon")]
        HqProtectTimeUnit_BGallon = 8,

        /// <summary>
        /// 桶
        /// </summary>
        [ItemDisc("HqProtectTimeUnit_Bucket")]
        HqProtectTimeUnit_Bucket = 9,

        /// <summary>
        /// 蒲(蒲式耳)
        /// </summary>
        [ItemDisc("HqProtectTimeUnit_BU")]
        HqProtectTimeUnit_BU = 10,

        /// <summary>
        /// 张
        /// </summary>
        [ItemDisc("HqProtectTimeUnit_ZHANG")]
        HqProtectTimeUnit_ZHANG = 11,

        /// <summary>
        /// 眉(眉司)
        /// </summary>
        [ItemDisc("HqProtectTimeUnit_MEI")]
        HqProtectTimeUnit_MEI = 12
    }

}
