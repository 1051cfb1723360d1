using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using ApplicationSystem;
using AssetBundleSystem;
using Common;
using ConfigData;
using FileSystem;
using Helpers;
using LuaInterface;
using MessageSystem;
using NetWorkUnit;
using Servers;
using UnityEngine;
using UpdateSystem;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The game's connection to the game-server stand-in, driven from Lua as the scripts drive it,
    /// and the resource update from the CDN stand-in, both on 127.0.0.1 with ephemeral ports.
    /// </summary>
    public class NetTests : IDisposable
    {
        /// <summary>
        /// A folder unique to this test instance, so files one test writes never show up in
        /// another; Dispose deletes it recursively.
        /// </summary>
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "net-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The real paths, captured before the constructor redirects them, so Dispose can restore
        /// them for whatever runs next.
        /// </summary>
        readonly string m_Persistent = Application.persistentDataPath;
        readonly string m_Streaming = Application.streamingAssetsPath;
        GameObject m_Lua;

        /// <summary>
        /// Main loads the protocol file from a path relative to the writable folder. It also sets
        /// two handlers. On each socket communication, `communicated` goes up by one and a packet
        /// (1, 1) is sent with account 'tester' and version 40 + communicated, so the first
        /// connection sends 41 and the reconnection sends 42. Errors are recorded only when their
        /// id matches `current`. OnRecvPacket joins the reply's fields into `answer`, for example
        /// '1 1 tester 41'. Reconnect clears `answer` first, so the test waits for a fresh reply.
        /// </summary>
        const string Script = @"
            function Main()
                Lua.NetworkHelper.InitNetWorkProtocolParser('config/protocol/protocols.bytes')
                Lua.NetworkHelper.SetOnSocketCommunicateDelegate(function(id)
                    communicated = (communicated or 0) + 1
                    CS.SendNetPacket(1, 1, 0, 'tester', 40 + communicated)
                end)
                -- the close of a socket that a reconnect replaced comes with that socket's id
                Lua.NetworkHelper.SetOnSocketErrorEventDelegate(function(kind, code, msg, id) if id == current then failure = kind end end)
            end
            function Connect(port) current = Lua.NetworkHelper.Connect('127.0.0.1', port, 0) end
            function Reconnect(port) answer = nil Lua.NetworkHelper.Disconnect(0) Connect(port) end
            function OnRecvPacket(sid, pid, account, version) answer = sid .. ' ' .. pid .. ' ' .. account .. ' ' .. version end
            function OnPrintPacket() end";

        public NetTests()
        {
            // The engine loop is shared static state, so it is reset and given a fixed 0.1 s frame
            // before anything is created on it.
            EngineLoop.Reset();
            EngineLoop.frameTime = 0.1f;
            // Both paths are redirected before GamePath.Init, so the paths it derives land under
            // m_Dir.
            Application.persistentDataPath = Path.Combine(m_Dir, "writable");
            Application.streamingAssetsPath = Path.Combine(m_Dir, "streaming");
            GamePath.Init();
            // Cleared so no version config from an earlier test leaks into this one.
            AppDataModel.sVersionConfig = null;
            ManagerRoot.Create();
        }

        public void Dispose()
        {
            // Only the network tests register service 0, so the other tests skip the disconnect.
            if (NetworkManager.Instance.GetNetWorkService(0) != null)
            {
                NetworkManager.Instance.Disconnect(0);
            }
            if (m_Lua != null)
            {
                UnityEngine.Object.DestroyImmediate(m_Lua);
            }
            Application.persistentDataPath = m_Persistent;
            Application.streamingAssetsPath = m_Streaming;
            Directory.Delete(m_Dir, true);
        }

        /// <summary>What SIMApplication and the install step do before Lua connects, then the Lua client.</summary>
        LuaState StartNetworkAndLua(string appConfig)
        {
            // The config text is "key:value" lines; NetProtocolType picks the transport (0 or 1)
            // and the web-socket test adds WebSocketConnectType.
            AppDataModel.SetAppConfig(PropertiesReader.Load(appConfig));
            NetWorkService service = new NetWorkService(0);
            NetworkManager.Instance.SetNetWorkService(service);
            // The dispatcher and the service are both put on a Looper, so each EngineLoop step
            // pumps the socket and delivers its messages.
            Looper looper = Looper.Create();
            looper.AddLoopAble(MsgDispatcher.Instance);
            looper.AddLoopAble(service);

            // The real protocol definitions are found in the checkout and copied to the writable
            // config folder, where the Script's relative path points.
            string protocols = Path.Combine(GamePath.writablePath, "config", "protocol", "protocols.bytes");
            Directory.CreateDirectory(Path.GetDirectoryName(protocols));
            File.Copy(Path.Combine(Checkout(), "Assets", "StreamingAssets", "config", "protocol", "protocols.bytes"), protocols);
            DataLoader.s_data_from_bundle = false;

            string luaDir = Path.Combine(m_Dir, "lua");
            Directory.CreateDirectory(luaDir);
            File.WriteAllText(Path.Combine(luaDir, "main.lua"), Script);
            // LuaConst.luaDir is swapped only around creating the LuaClient, which loads main.lua
            // from the temp folder, and is restored right after.
            string oldDir = LuaConst.luaDir;
            LuaConst.luaDir = luaDir;
            m_Lua = new GameObject("lua");
            m_Lua.AddComponent<LuaClient>();
            LuaConst.luaDir = oldDir;
            LuaState lua = LuaClient.GetMainState();
            // As LuaManager registers it (the function is internal to the game's assembly).
            MethodInfo send = typeof(NetWorkProtocolParser).GetMethod("SendNetPacket", BindingFlags.NonPublic | BindingFlags.Static);
            // BeginModule(null) opens the global scope, and the nested "CS" module makes the
            // function reachable as CS.SendNetPacket, as Script calls it.
            lua.BeginModule(null);
            lua.BeginModule("CS");
            lua.RegFunction("SendNetPacket", (LuaCSFunction)Delegate.CreateDelegate(typeof(LuaCSFunction), send));
            lua.EndModule();
            lua.EndModule();
            return lua;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void LuaConnectsSendsAPacketTheServerReadsAndGetsItsAnswerAgainAfterAReconnect(bool webSocket)
        {
            // Port 0 lets the server take an ephemeral port, read back through server.Port.
            using (GameServer server = GameServer.Start(0, webSocket))
            {
                // For the web-socket case this yields
                // "NetProtocolType:1\nWebSocketConnectType:1\n"; otherwise the protocol type is 0.
                LuaState lua = StartNetworkAndLua("NetProtocolType:" + (webSocket ? 1 : 0) + "\nWebSocketConnectType:1\n");
                lua.GetFunction("Connect").Call(server.Port);
                // The failure kind goes into the message, so a timeout shows why no answer came.
                Assert.True(StepUntil(() => lua["answer"] != null), "no answer; failure: " + lua["failure"]);
                Assert.Equal("1 1 tester 41", lua["answer"]);
                ClientPacket read;
                Assert.True(server.Received.TryTake(out read, 1000));
                // The header the server decoded: series 1 for the first packet on this connection,
                // system 1 and message 1 as sent.
                Assert.Equal(new object[] { 1, (byte)1, (byte)1 }, new object[] { read.Series, read.SysId, read.MsgId });
                // The payload is the bytes 6, 0, 0, 0, then the six characters of 'tester', a zero
                // byte, and 41 as the bytes 41, 0, 0, 0.
                Assert.Equal(new byte[] { 6, 0, 0, 0, (byte)'t', (byte)'e', (byte)'s', (byte)'t', (byte)'e', (byte)'r', 0, 41, 0, 0, 0 }, read.Payload);

                // Reconnect drops socket 0 and opens a new one. Once the new socket communicates,
                // the handler runs again and sends version 42.
                lua.GetFunction("Reconnect").Call(server.Port);
                Assert.True(StepUntil(() => lua["answer"] != null), "no answer after reconnecting; failure: " + lua["failure"]);
                Assert.Equal("1 1 tester 42", lua["answer"]);
                Assert.True(server.Received.TryTake(out read, 1000));
                // The series counts from 1 again on the new connection.
                Assert.Equal(1, read.Series);
                // The close of the replaced socket carries the old id, so Script's id check keeps
                // it out of `failure`.
                Assert.Null(lua["failure"]);
                // Disconnected before the using block disposes the server.
                NetworkManager.Instance.Disconnect(0);
            }
        }

        [Fact]
        public void ConnectingToAClosedPortReachesLuasErrorHandler()
        {
            // A listener bound to port 0 reveals a free port; stopping it leaves nothing listening
            // there, so the connect is refused.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            LuaState lua = StartNetworkAndLua("NetProtocolType:0\n");
            lua.GetFunction("Connect").Call(port);
            Assert.True(StepUntil(() => lua["failure"] != null));
            Assert.Equal("NS_RET_CONNECT_END_ERROR", lua["failure"]);
            Assert.Equal(NetworkManagerBase.eSocketHelperState.eDisconnected, NetworkManager.Instance.SocketState);
            // The communicate handler never ran, so `communicated` was never assigned and stays
            // nil.
            Assert.Null(lua["communicated"]);
        }

        [Fact]
        public void APacketThatTheProtocolRefusesIsALuaErrorThoughSendNetPacketReturnsNormally()
        {
            LuaState lua = StartNetworkAndLua("NetProtocolType:0\n");
            // The account argument is the number 42 instead of a string. The protocol check raises
            // a Lua error, which pcall catches into `ok` and `err`.
            lua.DoString("ok, err = pcall(CS.SendNetPacket, 1, 1, 0, 42, 1)");
            Assert.Equal(false, lua["ok"]);
            Assert.Equal("Protocel 1 1 arg not match", lua["err"]);
        }

        /// <summary>What UpdateScript sets up before Lua runs the update: the loaders and the file lists.</summary>
        void StartUpdate()
        {
            Transform root = ManagerRoot.GetRoot();
            // Both loaders live on the manager root, and the WWWLoader singleton routes URL
            // building and download success through the UpdateManager.
            root.gameObject.AddComponent<WWWLoader>();
            root.gameObject.AddComponent<WWWRequest>();
            UpdateManager update = root.gameObject.AddComponent<UpdateManager>();
            SharedSingletonBehaviour<WWWLoader>.Instance.parseDownloadURL = update.MakeDownloadURL;
            SharedSingletonBehaviour<WWWLoader>.Instance.onFileDownloadSuccess = update.UpdateLocalFileVersion;
            Directory.CreateDirectory(GamePath.streamingAssetsAssetBundlePath);
            // An empty streaming file list is written first, so Initialize finds one to read.
            UpdateManager.SaveAssetbundleInfoList(Path.Combine(GamePath.streamingAssetsAssetBundlePath, "assetbundleServerInfo.bytes"), "app", new List<AssetBundleInfo>());
            bool ready = false;
            // Initialize runs as a coroutine, and Then flips `ready` once it has finished;
            // StepUntil below waits for that.
            update.StartCoroutine(Then(update.Initialize(), () => ready = true));
            AssetBundleCacheManager.SetAssetBundleWritablePath(GamePath.writableAssetBundlePath);
            AssetBundleCacheManager.SetAssetBundleStreamingPath(GamePath.streamingAssetsAssetBundlePath);
            update.StartCoroutine(AssetBundleCacheManager.Initialize());
            Assert.True(StepUntil(() => ready));
        }

        static System.Collections.IEnumerator Then(System.Collections.IEnumerator first, Action then)
        {
            // Yielding the inner enumerator lets the coroutine runner finish it before `then`
            // runs.
            yield return first;
            then();
        }

        /// <summary>The CDN's folder: the server's file list and its files under {version}/{path}; returns the list's MD5.</summary>
        static string WriteCdn(string cdn, params (string name, int version, string text)[] files)
        {
            // Each file goes to cdn/{version}/{name} and gets a list entry with its CRC-32, its
            // UTF-8 byte size and group 0. For example, ("a.ab", 2, "new a") becomes cdn/2/a.ab
            // with fileSize 5.
            List<AssetBundleInfo> list = new List<AssetBundleInfo>();
            foreach (var file in files)
            {
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(file.text);
                Directory.CreateDirectory(Path.Combine(cdn, file.version.ToString()));
                File.WriteAllBytes(Path.Combine(cdn, file.version.ToString(), file.name), bytes);
                ICSharpCode.SharpZipLib.Checksum.Crc32 crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();
                crc.Update(bytes);
                list.Add(new AssetBundleInfo { filePath = file.name, version = file.version, crc = crc.Value, fileSize = bytes.Length, group = 0 });
            }
            return UpdateManager.SaveAssetbundleInfoList(Path.Combine(cdn, "assetbundleServerInfo.bytes"), "cdn", list);
        }

        [Fact]
        public void UpdateDownloadsTheTwoChangedFilesAndSkipsTheUnchangedOne()
        {
            string cdn = Path.Combine(m_Dir, "cdn");
            // a and b are new at version 2. c is still at version 1, which matches the local
            // record below.
            string md5 = WriteCdn(cdn, ("a.ab", 2, "new a"), ("b.ab", 2, "new b"), ("c.ab", 1, "c from the cdn"));
            File.WriteAllText(Path.Combine(cdn, "server.txt"), md5);
            // The local copy of c has different content from the CDN's. It must survive, which
            // proves c was not downloaded.
            File.WriteAllText(Path.Combine(GamePath.writableAssetBundlePath, "c.ab"), "c kept");
            UpdateManager.SaveLocalVersionFile(Path.Combine(GamePath.writableAssetBundlePath, "localFileListVersion.bytes"),
                new Dictionary<string, FileAssetInfo> { { "c.ab", new FileAssetInfo { version = 1, group = 0 } } });
            // Group 0 starts at version 1, so only entries newer than the local records are
            // fetched.
            AppDataModel.SetGroupVersion(0, 1);
            using (Cdn server = Cdn.Start(cdn, 0))
            {
                string url = "http://127.0.0.1:" + server.Port;
                StartUpdate();
                // As Lua calls them.
                string reply = null;
                ResourceHelper.DownloadCDNData(url + "/server.txt", new[] { "platform", "linux" }, (error, text) => reply = error ?? text);
                Assert.True(StepUntil(() => reply != null));
                Assert.Equal(md5, reply);
                ResourceHelper.SetCDNBaseURL(url + "/");
                int listVersion = 0;
                // The list is checked against the MD5 that server.txt returned; the callback
                // reports the list's version, 2 here.
                ResourceHelper.DownloadFileListManifest(url + "/assetbundleServerInfo.bytes", reply, (error, version) => listVersion = version);
                Assert.True(StepUntil(() => listVersion != 0));
                Assert.Equal(2, listVersion);

                string result = "not yet";
                int count;
                // Two files need downloading, and the returned size is their byte total: "new a"
                // (5) + "new b" (5) = 10.
                int size = ResourceHelper.DownloadGroup(0, true, 4, null, (error, group, version) => result = error ?? "group " + group + " version " + version, out count);
                Assert.Equal(2, count);
                Assert.Equal(10, size);
                Assert.True(StepUntil(() => result != "not yet"));
                Assert.Equal("group 0 version 2", result);
            }
            Assert.Equal("new a", File.ReadAllText(Path.Combine(GamePath.writableAssetBundlePath, "a.ab")));
            Assert.Equal("new b", File.ReadAllText(Path.Combine(GamePath.writableAssetBundlePath, "b.ab")));
            Assert.Equal("c kept", File.ReadAllText(Path.Combine(GamePath.writableAssetBundlePath, "c.ab")));
            Dictionary<string, FileAssetInfo> local;
            Assert.True(UpdateManager.LoadLocalVersionFile(Path.Combine(GamePath.writableAssetBundlePath, "localFileListVersion.bytes"), out local));
            Assert.Equal(new[] { 2, 2, 1 }, new[] { local["a.ab"].version, local["b.ab"].version, local["c.ab"].version });
            // The finished group's version is stored as "g0" in version.json.
            Assert.Equal(2, PropertiesReader.LoadFormFile(Path.Combine(GamePath.writablePath, "version.json")).GetInt("g0", 0));
            // Deleting all removes the downloaded files with their records.
            bool deleted = false;
            // Deleting all is asynchronous and signals through the callback; a.ab must be gone
            // afterwards.
            ResourceHelper.UpdateManager_DeleteAll(10, () => deleted = true);
            Assert.True(StepUntil(() => deleted));
            Assert.False(File.Exists(Path.Combine(GamePath.writableAssetBundlePath, "a.ab")));
        }

        [Fact]
        public void AGroupAskedForAgainAfterANewerFileListDownloadsWhatThatListChanged()
        {
            string cdn = Path.Combine(m_Dir, "cdn");
            Directory.CreateDirectory(cdn);
            using (Cdn server = Cdn.Start(cdn, 0))
            {
                string url = "http://127.0.0.1:" + server.Port;
                StartUpdate();
                ResourceHelper.SetCDNBaseURL(url + "/");
                string result = null;
                // Round one serves a.ab at version 1 and round two at version 2. Each round
                // downloads exactly one file, so the second list's change is picked up even though
                // the group was already fetched.
                foreach (int version in new[] { 1, 2 })
                {
                    string md5 = WriteCdn(cdn, ("a.ab", version, "a " + version));
                    int listVersion = 0;
                    ResourceHelper.DownloadFileListManifest(url + "/assetbundleServerInfo.bytes", md5, (error, v) => listVersion = v);
                    Assert.True(StepUntil(() => listVersion != 0));
                    int count;
                    result = null;
                    ResourceHelper.DownloadGroup(0, true, 4, null, (error, group, v) => result = error ?? "version " + v, out count);
                    Assert.Equal(1, count);
                    Assert.True(StepUntil(() => result != null));
                }
                Assert.Equal("version 2", result);
            }
            Assert.Equal("a 2", File.ReadAllText(Path.Combine(GamePath.writableAssetBundlePath, "a.ab")));
        }

        [Fact]
        public void AFileListWithTheWrongMd5IsRefusedAndNotStored()
        {
            string cdn = Path.Combine(m_Dir, "cdn");
            WriteCdn(cdn, ("a.ab", 2, "new a"));
            using (Cdn server = Cdn.Start(cdn, 0))
            {
                StartUpdate();
                int listVersion = 0;
                // An MD5 that cannot match the list; the callback reports -1 instead of a version.
                ResourceHelper.DownloadFileListManifest("http://127.0.0.1:" + server.Port + "/assetbundleServerInfo.bytes", "0123456789abcdef0123456789abcdef", (error, version) => listVersion = version);
                Assert.True(StepUntil(() => listVersion != 0));
                Assert.Equal(-1, listVersion);
            }
            Assert.False(File.Exists(Path.Combine(GamePath.writableAssetBundlePath, "assetbundleServerInfo.bytes")));
        }

        [Fact]
        public void APackageDownloadThatEndsShortOrFailsIsReportedAndLeavesNoTempFileOpen()
        {
            string cdn = Path.Combine(m_Dir, "cdn");
            Directory.CreateDirectory(Path.Combine(cdn, "1"));
            // The CDN's file holds 13 bytes, while the package info below claims 100 bytes and a
            // CRC of 1.
            File.WriteAllText(Path.Combine(cdn, "1", "app.bin"), "13 bytes only");
            string tmp = Path.Combine(GamePath.packagePath, "app.bin.tmp");
            string result = null;
            Action<int, string, string> done = (code, error, file) => result = code + " " + file;
            using (Cdn server = Cdn.Start(cdn, 0))
            {
                StartUpdate();
                // As Lua calls it: the package info names 100 bytes, the CDN serves 13.
                string package = "{\"version\":1,\"URL\":\"http://127.0.0.1:" + server.Port + "\",\"apkInfo\":{\"fileName\":\"app.bin\",\"size\":100,\"crc\":1}}";
                ResourceHelper.UpdateManager_StartDownLoadPackage(1, package, done, null);
                Assert.True(StepUntil(() => result != null));
                // The short download is reported as eCrcErr together with the temp path, and the
                // temp file is removed.
                Assert.Equal((int)UpdateManager.PackageDownErr.eCrcErr + " " + tmp, result);
                Assert.False(File.Exists(tmp));
            }
            // The CDN is gone: the request fails, and the temp file is free for the next try.
            result = null;
            // With the server disposed, the retry fails at the request stage.
            UpdateManager.Instance.DownLoadPackageFile();
            Assert.True(StepUntil(() => result != null));
            Assert.StartsWith((int)UpdateManager.PackageDownErr.eRequestErr + " ", result);
            // Opening with FileShare.None succeeds only if no other handle on the temp file is
            // still open.
            File.Open(tmp, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }

        /// <summary>Runs frames (the servers answer on other threads) until done, for up to 10 s.</summary>
        static bool StepUntil(Func<bool> done)
        {
            // Wall-clock deadline. The 5 ms sleep gives the servers' threads time to answer
            // between frames.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                EngineLoop.Step();
                Thread.Sleep(5);
            }
            // Checked once more after the loop, so a condition that came true on the last frame
            // still counts.
            return done();
        }

        static string Checkout()
        {
            // Walks up from the test binaries to the first folder holding Assembly-CSharp.csproj,
            // which is taken as the checkout root.
            for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            {
                if (File.Exists(Path.Combine(d.FullName, "Assembly-CSharp.csproj")))
                {
                    return d.FullName;
                }
            }
            throw new DirectoryNotFoundException("no checkout above " + AppContext.BaseDirectory);
        }
    }
}
