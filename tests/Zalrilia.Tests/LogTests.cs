/*
 * Checks that FileLog writes only entries whose type is among its EntryType flags.
 */
using System.IO;
using System.Threading;
using Xunit;
using Zalrilia.Log;

namespace Zalrilia.Tests {
    public class LogTests {
        [Fact]
        public void FileLogWritesEntriesToItsFile() {
            var log = new FileLog { EntryType = EntryType.Error | EntryType.Information };
            // FileName is polled until it is set, at most 100 times at 20 ms each, which is two
            // seconds.
            for (int i = 0; i < 100 && log.FileName == null; i++) Thread.Sleep(20);
            log.Write(EntryType.Information, "Tests", "entry written by the test");
            // Warning is not among the flags, so this entry must not appear in the file.
            log.Write(EntryType.Warning, "Tests", "filtered out");
            log.Dispose();
            string text = File.ReadAllText(log.FileName);
            Assert.Contains("entry written by the test", text);
            Assert.DoesNotContain("filtered out", text);
        }
    }
}
