using System.Text.RegularExpressions;

namespace Zalrilia.ClientTerminal.NewDelivery
{
    /// <summary>
    /// 联系电话校验
    /// </summary>
    public class ValidationHelper
    {
        /// <summary>
        /// 手机号：1 开头的 11 位数字
        /// </summary>
        public static bool IsMobile(string number)
        {
            return number != null && Regex.IsMatch(number.Trim(), @"^1\d{10}$");
        }

        /// <summary>
        /// 固定电话：可带区号（3-4 位，后接 - ）与分机号（- 后 1-6 位），号码 7-8 位
        /// </summary>
        public static bool IsTelephone(string number)
        {
            return number != null && Regex.IsMatch(number, @"^(0\d{2,3}-?)?\d{7,8}(-\d{1,6})?$");
        }
    }
}
