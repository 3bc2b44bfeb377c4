/*
 * Writes a one-entry resource file to a temporary path, then checks that ZalriLiaResourceManager
 * reads that file when the path exists and its embedded set when it does not.
 */
using System.IO;
using System.Resources;
using Xunit;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.Tests {
    public class ResourcesTests {
        [Fact]
        public void ResourceManagerReadsFileGivenByPathElseEmbeddedSet() {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Disposing the writer writes the file, so it is complete before the manager opens it.
            using (var writer = new ResourceWriter(path)) writer.AddResource("ResourceType", "ErrorResource");
            var fromFile = new ZalriLiaResourceManager(path);
            Assert.Equal("ErrorResource", fromFile.GetString("ResourceType"));
            // A loaded file is the only set consulted: its missing keys do not reach the embedded set.
            Assert.Null(fromFile.GetString("CustomException_Code"));
            // The suffix names a file that does not exist, so the embedded set is read.
            var embedded = new ZalriLiaResourceManager(path + ".missing");
            Assert.Equal("返回码", embedded.GetString("CustomException_Code"));
            File.Delete(path);
        }
    }
}
