using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model.Bank
    {
    /// <summary>
    /// 省信息
    /// </summary>
    public class Province
        {


        /// <summary>
        /// 省ID
        /// </summary>
        public int ProvinceID { get; set; }

        /// <summary>
        /// 省编码
        /// </summary>
        public string ProvinceCode { get; set; }


        /// <summary>
        /// 省名
        /// </summary>
        public string ProvinceName { get; set; }

        }
}
