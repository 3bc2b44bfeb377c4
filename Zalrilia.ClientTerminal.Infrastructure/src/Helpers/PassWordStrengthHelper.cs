/*
 * Scores a password and turns the score into a three-level strength label. ScorePassWord counts
 * digits, lowercase letters and uppercase letters in the password. It then adds points for length,
 * digit count, which letter cases appear, and a bonus for combining digits with letters.
 * passWordStrength calls ScorePassWord and compares the result against the 50 and 30 thresholds.
 * Both methods are static and keep no state between calls.
 */
namespace Zalrilia.ClientTerminal.Infrastructure.Helpers
{
    /// <summary>
    /// 创建密码强度，一般表达为 密码强：长度十位并且包括数字，大写字母，小写字母。
    ///  密码中  长度 + 数字  + 大写字母  + 小写字母  分别产生分数，根据分数划分出密码是弱 还是强。
    /// 密码总分大于等于50分为强 大于等于30分为中 否则为弱
    /// 规则如下：
    /// 1）密码越长，得分越高。 
    ///       （1）小于6个字符，不得分；
    ///       （2）6～7个字符，得5分；
    ///       （3）8～9个字符，得10分；
    ///       （4）大于等于10个字符，得25分。
    /// 2）密码存在数字时，根据数字的数量加分。 
    ///       （1）没有数字，不得分；
    ///       （2）存在1～6个数字，得10分；
    ///       （3）大于6个数字，得20分。
    /// 3）密码存在大小写字母时，根据大小写字母的种类加分。 
    ///     （1）只存在大写字母或小写字母，得10分；
    ///     （2）大小写字母共存，得20分。
    /// 4）密码存在数字和大小写字母时，进行额外加分。 
    ///       （1）密码同时存在数字和大小写字母，三种都存在，额外加5分；
    ///       （2）存在数字且只存在大写字母或小写字母中的一种，额外加2分；
    /// </summary>
    public class PassWordStrengthHelper
    {
        /// <summary>
        /// 根据密码规则进行密码强度的分析
        /// </summary>
        /// <param name="strPassWord">需要分析的密码</param>
        /// <returns>返回分析的分数</returns>
        public static int ScorePassWord(string strPassWord)
        {
            #region

            int nScore = 0;
            int nDigitCount = 0;
            int nLetterLowerCount = 0;
            int nLetterUpperCount = 0;
            int nSymbolCount = 0;

            // Spaces are removed first, so they add nothing to the length score and are not
            // counted as symbols. For example, "Ab 12" is scored as the four-character "Ab12".
            strPassWord = strPassWord.Replace(" ", "");
            string strTemp;
            int nLength = strPassWord.Length;
            for (int i = 0; i < nLength; i++)
            {
                // Each character is checked against the digit, lowercase and uppercase sets in
                // that order. A character matching none of them is counted as a symbol, and no
                // later rule uses that count.
                strTemp = strPassWord.Substring(i, 1);
                if ("0123456789０１２３４５６７８９".IndexOf(strTemp) > -1)
                {
                    //数字
                    nDigitCount++;
                }
                else if ("abcdefghijklmnopqrstuvwxyz".IndexOf(strTemp) > -1)
                {
                    //小写字符
                    nLetterLowerCount++;
                }
                else if ("ABCDEFGHIJKLMNOPQRSTUVWXYZＡＢＣＤＥＦＧＨＩＪＫＬＭＮＯＰＱＲＳＴＵＶＷＸＹＺ".IndexOf(strTemp) > -1)
                {
                    //大写字符
                    nLetterUpperCount++;
                }
                else
                {
                    //符号
                    nSymbolCount++;
                }
            }
            // Lengths below 6 add nothing. The scoring bands are 6–7, 8–9 and 10 or more
            // characters.
            if (nLength >= 6 && nLength <= 7)
            {
                nScore = nScore + 5;
            }
            else if (nLength >= 8 && nLength <= 9)
            {
                nScore = nScore + 10;
            }
            else if (nLength >= 10)
            {
                nScore = nScore + 25;
            }
            if (nDigitCount >= 1 && nDigitCount <= 6)
            {
                nScore = nScore + 10;
            }
            else if (nDigitCount > 6)
            {
                nScore = nScore + 20;
            }
            // One letter case alone gives 10 points, both cases give 20, and a password with no
            // letters gets nothing here.
            if ((nLetterLowerCount > 0 && nLetterUpperCount == 0) || (nLetterUpperCount > 0 && nLetterLowerCount == 0))
            {
                nScore = nScore + 10;
            }
            else if (nLetterLowerCount > 0 && nLetterUpperCount > 0)
            {
                nScore = nScore + 20;
            }

            // The bonus applies only when a digit is present. For "Abc12345", length 8 gives 10,
            // five digits give 10, both cases give 20 and the bonus gives 5, for a total of 45.
            // The highest possible score is 25+20+20+5=70.
            if (nLetterLowerCount > 0 && nLetterUpperCount > 0 && nDigitCount > 0)
            {
                nScore = nScore + 5;
            }
            else if ((nLetterLowerCount > 0 && nDigitCount > 0 && nLetterUpperCount == 0) || (nLetterUpperCount > 0 && nDigitCount > 0 && nLetterLowerCount == 0))
            {
                nScore = nScore + 2;
            }
            return nScore;
            #endregion
        }

        /// <summary>
        /// 根据分数判断是是强中还是弱
        /// </summary>
        /// <param name="strPassWord">需要分析的密码</param>
        /// <returns>返回密码强中弱</returns>
        public static string passWordStrength(string strPassWord)
        {
            int nScore = ScorePassWord(strPassWord);
            // A score of 45, such as "Abc12345", skips this branch and falls into the 30–49 range,
            // which returns medium ("中").
            if (nScore >= 50)
            {
                return "强";
            }
            else if (nScore >= 30 && nScore <= 49)
            {
                return "中";
            }
            else
            {
                return "弱";
            }
        }
    }
}
