using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model.Bank
{
    /// <summary>
    /// 市信息
    /// </summary>
    public class City
    {

        /// <summary>
        /// 市ID
        /// </summary>
        public int CityID { get; set; }

        /// <summary>
        /// 市编码
        /// </summary>
        public string CityCode { get; set; }

        /// <summary>
        /// 省编号
        /// </summary>
        public string ProvinceCoed { get; set; }

        /// <summary>
        /// 市名
        /// </summary>
        public string CityName { get; set; }
    }
}
