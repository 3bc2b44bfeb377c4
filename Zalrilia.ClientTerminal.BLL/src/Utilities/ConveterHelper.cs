/*
 * Turns a string into one letter per character. Spaces are stripped, full-width ASCII forms are
 * folded to half width, and each remaining character is mapped to a lowercase letter or '*' from
 * its two-byte GB2312 code. The public string overloads loop over the characters and delegate to
 * private char overloads of the same names, so the output is as long as the space-stripped input.
 * Printable ASCII characters pass through unchanged.
 */
using System;
using System.Globalization;
using System.Text;

namespace Zalrilia.ClientTerminal.BLL.Utilities
{
    public class ConveterHelper
    {
        /// <summary>
        /// 获取汉字的拼音
        /// </summary>
        /// <param name="word"></param>
        /// <returns></returns>
        public static string GetPinYinFromChsWord(string word)
        {
            StringBuilder sb = new StringBuilder();
            // Both the ASCII space and the U+3000 ideographic space are removed before folding, so
            // the 12288 branch of ToHalfAngle(char) never fires on this path. A null word throws
            // here.
            word = word.Replace(" ", string.Empty).Replace("　", string.Empty);
            word = ToHalfAngle(word);//转换成半角
            for (int i = 0; i < word.Length; i++)
            {
                sb.Append(GetPinYinFromChsWord(word[i]));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 转半角
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ToHalfAngle(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                c[i] = ToHalfAngle(c[i]);
            }
            return new string(c);
        }

        /// <summary>
        /// 全半角转换
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private static char ToHalfAngle(char input)
        {
            // 12288 is U+3000, which is turned into an ordinary space.
            if (input == 12288)
            {
                input = (char)32;
            }
            // The open range 65281..65374 is the full-width block, and subtracting 65248 lands on
            // 33..126. For example, 65313 becomes 65.
            if (input > 65280 && input < 65375)
            {
                input = (char)(input - 65248);
            }
            return input;
        }

        /// <summary>
        /// 单个汉字获取字母
        /// </summary>
        private static char GetPinYinFromChsWord(char c)
        {
            //在ascii码字符内直接返回
            if (c >= 33 && c <= 126)
            {
                return c;
            }
            // Characters outside 33..126 are encoded as GB2312. A character that gives fewer than
            // two bytes skips the table and returns '*'.
            Encoding encoding = Encoding.GetEncoding("gb2312");
            if (encoding == null)
            {
                encoding = Encoding.Default;
            }

            byte[] bytes = encoding.GetBytes(c.ToString(CultureInfo.InvariantCulture));
            if (bytes.Length > 1)
            {
                // The first two bytes form a big-endian value. For example, bytes 0xB0 and 0xA1
                // give 176*256+161 = 45217, which is below 45253 and yields 'a'.
                int total = bytes[0] * 256 + bytes[1];

                // The thresholds ascend, so the first one that exceeds total wins. Any value below
                // 45253, however small, yields 'a'. There is no band for i, u or v, and the 'o'
                // band covers only 50614..50621.
                if (total < 45253)
                {
                    return 'a';
                }
                if (total < 45761)
                {
                    return 'b';
                }
                if (total < 46318)
                {
                    return 'c';
                }
                if (total < 46826)
                {
                    return 'd';
                }
                if (total < 47010)
                {
                    return 'e';
                }
                if (total < 47297)
                {
                    return 'f';
                }
                if (total < 47614)
                {
                    return 'g';
                }
                if (total < 48119)
                {
                    return 'h';
                }
                if (total < 49062)
                {
                    return 'j';
                }
                if (total < 49324)
                {
                    return 'k';
                }
                if (total < 49896)
                {
                    return 'l';
                }
                if (total < 50371)
                {
                    return 'm';
                }
                if (total < 50614)
                {
                    return 'n';
                }
                if (total < 50622)
                {
                    return 'o';
                }
                if (total < 50906)
                {
                    return 'p';
                }
                if (total < 51387)
                {
                    return 'q';
                }
                if (total < 51446)
                {
                    return 'r';
                }
                if (total < 52218)
                {
                    return 's';
                }
                if (total < 52698)
                {
                    return 't';
                }
                if (total < 52980)
                {
                    return 'w';
                }
                if (total < 53689)
                {
                    return 'x';
                }
                if (total < 54481)
                {
                    return 'y';
                }
                if (total < 55290)
                {
                    return 'z'; 
                }
            }            
            // This is reached for characters that encode to a single byte and for totals of 55290
            // or more.
            return '*';
        }
    }
}
