/*
 * Checks the PC common helpers by their results: DES encryption round-trips mixed CJK and ASCII
 * text and gives dash-separated uppercase hex pairs, MD5 of a string comes back as uppercase hex,
 * and login accounts pass only with ASCII letters and digits.
 */
using System;
using Xunit;
using Zalrilia.PC.Common.Helpers;

namespace Zalrilia.Tests {
    public class PCCommonTests {
        [Fact]
        public void DesEncryptDecryptRoundTrip() {
            string secret = DESHelper.Encrypt("密码 Pass-123");
            Assert.Matches("^([0-9A-F]{2}-)+[0-9A-F]{2}$", secret);
            Assert.Equal("密码 Pass-123", DESHelper.Decrypt(secret));
        }

        [Fact]
        public void Md5OfStringIsUpperHex() {
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", MD5Helper.Encrypt("abc"));
        }

        [Fact]
        public void LoginAccountAllowsOnlyAsciiLettersAndDigits() {
            Assert.True(TextValidationHelper.VaildLoginAccount("Az09zA"));
            // Null and empty input fail, as do underscore, space, CJK and full-width letters; each
            // bad input is passed as the assertion message so a failure names it.
            foreach (var bad in new[] { null, "", "ab_1", "ab 1", "张三", "ＡＢ1", "a-b" })
                Assert.False(TextValidationHelper.VaildLoginAccount(bad), bad);
        }

        [Fact]
        public void DifferMonthCountsCalendarMonthsInclusively() {
            Assert.Equal(1, TextValidationHelper.DifferMonth(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)));
            Assert.Equal(2, TextValidationHelper.DifferMonth(new DateTime(2024, 2, 1), new DateTime(2024, 1, 31)));
            // December 2023 through January 2025 touches 14 calendar months (1 + 12 + 1), and the
            // Feb/Jan case passes the later date first yet still counts 2.
            Assert.Equal(14, TextValidationHelper.DifferMonth(new DateTime(2023, 12, 5), new DateTime(2025, 1, 5)));
        }
    }
}
