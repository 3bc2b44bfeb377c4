/*
 * Checks ZalriliaException messages for a known code, with its return code on a new line, and for
 * an unknown code.
 */
using System;
using Xunit;
using Zalrilia.ClientTerminal.CustomException;

namespace Zalrilia.Tests {
    public class CustomExceptionTests {
        [Fact]
        public void ExceptionFromCodeCarriesThatCodesText() {
            var e = new ZalriliaException(ExceptionManager.CanNotConnectServer);
            Assert.Equal("不能连接服务器" + Environment.NewLine + "返回码-995", e.Message);
            Assert.Equal("未知(需培训)-12345,x", new ZalriliaException(-12345, "x").Message);
        }
    }
}
