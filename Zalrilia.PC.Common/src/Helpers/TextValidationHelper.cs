/*
 * Checks that a login account has only ASCII letters and digits, and counts the calendar months
 * between two dates.
 */
using System;
using System.Linq;

namespace Zalrilia.PC.Common.Helpers
{
    public class TextValidationHelper
    {
        /// <summary>
        /// 验证登录账号,只允许大小写字母和数字
        /// </summary>
        /// <param name="srt"></param>
        /// <returns></returns>
        public static Boolean VaildLoginAccount(string srt)
        {
            if (!string.IsNullOrEmpty(srt))
            { 
                foreach (char item in srt.ToArray())
                {
                    // Only ASCII ranges pass: "abc_1" fails at '_', and accented or full-width
                    // letters fail too.
                    if ((item >= 'A' && item <= 'Z')
                        || (item >= 'a' && item <= 'z')
                        || (item >= '0' && item <= '9'))
                    { }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 计算两个日期相差月数
        /// </summary>
        public static int DifferMonth(DateTime d1, DateTime d2)
        {

            // The argument order doesn't matter, because the later date is always taken as
            // maxDate.
            DateTime maxDate = d1 > d2 ? d1 : d2;

            DateTime minDate = d1 > d2 ? d2 : d1;

            int differYear = maxDate.Year - minDate.Year;

            int differMonth = maxDate.Month - minDate.Month;

            // Days are ignored and both end months are counted. Jan 31 to Feb 1 gives 0*12+1+1=2,
            // and two dates in the same month give 1.
            return differYear * 12 + differMonth + 1;
        }

    }
}
