/*
 * Runs an UpdateServer.FileServer over a temporary folder that the Server fixture shares across
 * all tests of the class. The tests check the updater's version check, its member resource
 * filtering and its file comparison against that server. The fixture writes three text files and a
 * root UpdateInfo.xml built by UpdateHelper.CreateUpdateInfoFile and stamped 1.0.0.1. It also
 * writes Config/UpdateInfo.xml listing one member-folder file and one DefaultFolder file, then
 * serves Root on a free loopback port. Dispose stops the server and deletes Root, including the
 * local folder one test creates inside it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Serialization;
using Xunit;
using Zalrilia.ClientTerminal.Update;

namespace Zalrilia.Tests {
    // The updater's checks and file lists (UpdateManage, UpdateHelper) against the update server stand-in.
    // Download into Update and replace with backup into Update_bak sit in UpdateForm, a WPF Window: not reachable under Mono.
    public class UpdateTests : IClassFixture<UpdateTests.Server> {
        public class Server : IDisposable {
            public readonly string Root = Path.Combine(Path.GetTempPath(), "upd" + Guid.NewGuid().ToString("N"));
            public readonly string Url;
            readonly UpdateServer.FileServer server;

            public Server() {
                Directory.CreateDirectory(Root);
                File.WriteAllText(Path.Combine(Root, "a.txt"), "A");
                File.WriteAllText(Path.Combine(Root, "b.txt"), "B2");
                File.WriteAllText(Path.Combine(Root, "c.txt"), "C");
                // Called before either UpdateInfo.xml or Config exists in Root, so the list is
                // built from the three text files alone.
                var info = new UpdateHelper().CreateUpdateInfoFile(Root);
                info.Version = "1.0.0.1";
                info.StartAppName = "Zalrilia.ClientTerminal.exe";
                Save(info, Path.Combine(Root, "UpdateInfo.xml"));
                Directory.CreateDirectory(Path.Combine(Root, "Config"));
                Save(new UpdateInfo { UpdateFiles = new List<UpdateFile> {
                    new UpdateFile("M001\\logo.txt", ".txt", "11") { Directory = "M001" },
                    new UpdateFile("DefaultFolder\\logo.txt", ".txt", "22") { Directory = "DefaultFolder" } } },
                    Path.Combine(Root, "Config", "UpdateInfo.xml"));
                // Binding to port 0 lets the system pick a free port; the listener is stopped so
                // the file server can bind it.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                server = new UpdateServer.FileServer(Root, port);
                server.Start();
                Url = "http://127.0.0.1:" + port;
            }

            public static void Save(UpdateInfo info, string path) {
                using (var stream = File.Create(path)) new XmlSerializer(typeof(UpdateInfo)).Serialize(stream, info);
            }

            public void Dispose() {
                server.Stop();
                Directory.Delete(Root, true);
            }
        }

        readonly Server srv;
        public UpdateTests(Server srv) { this.srv = srv; }

        [Fact]
        public void NewerServerVersionIsFoundOlderOrEqualIsNot() {
            // The local version file goes in the application base directory, where
            // CheckMainAppUpdate compares it with the server's; the finally removes it.
            string local = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateInfo.xml");
            try {
                foreach (var c in new[] { Tuple.Create("1.0.0.0", true), Tuple.Create("1.0.0.1", false), Tuple.Create("1.0.1.0", false) }) {
                    Server.Save(new UpdateInfo { Version = c.Item1 }, local);
                    Assert.Equal(c.Item2, UpdateManage.CheckMainAppUpdate(srv.Url, out bool created, out UpdateInfo info));
                    Assert.Equal("1.0.0.1", info.Version);
                }
            } finally { File.Delete(local); }
        }

        [Fact]
        public void MemberResourcesAreFilteredByMemberCode() {
            Assert.True(UpdateManage.CheckMemberResource(srv.Url, "M001", out UpdateInfo info));
            Assert.Equal("M001\\logo.txt", info.UpdateFiles.Single().FilePath);
            // No M999 entry exists, so the DefaultFolder entry is returned instead.
            Assert.True(UpdateManage.CheckMemberResource(srv.Url, "M999", out info));
            Assert.Equal("DefaultFolder", info.UpdateFiles.Single().Directory);
            // An empty member code finds nothing and returns false.
            Assert.False(UpdateManage.CheckMemberResource(srv.Url, "", out info));
        }

        [Fact]
        public void FilesToFetchAreThoseWithOtherMd5OrMissing() {
            // Created under Root so the fixture's Dispose deletes it.
            string local = Path.Combine(srv.Root, "local");
            Directory.CreateDirectory(local);
            File.WriteAllText(Path.Combine(local, "a.txt"), "A");
            File.WriteAllText(Path.Combine(local, "b.txt"), "B1");
            File.WriteAllText(Path.Combine(local, "d.txt"), "D");
            var helper = new UpdateHelper();
            var server = helper.LoadUpdateConfig(srv.Url + "/UpdateInfo.xml");
            var files = UpdateManage.CompareUpdateFile(server, helper.CreateUpdateInfoFile(local));
            // a.txt matches and is skipped; b.txt differs; c.txt is missing locally; d.txt exists
            // only locally and is not listed.
            Assert.Equal(new[] { "b.txt", "c.txt" }, files.Select(f => f.FilePath).OrderBy(p => p));
            // a file that another program holds open for writing is still read
            using (File.Open(Path.Combine(local, "a.txt"), FileMode.Open, FileAccess.Write, FileShare.Read))
                files = UpdateManage.CompareUpdateFile(server, helper.CreateUpdateInfoFile(local));
            Assert.Equal(new[] { "b.txt", "c.txt" }, files.Select(f => f.FilePath).OrderBy(p => p));
        }
    }
}
