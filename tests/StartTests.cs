/*
 * Checks the game's start-up from end to end. Two tests run in process: one on the app-config
 * parser and one on the entry state's scene change. Every other test runs the built Launcher as a
 * separate dotnet process for 150 frames over a fresh writable folder. It then asserts on the
 * Launcher's combined output, on the files it writes and, in one test, on a local GameServer.
 * RunEntry swaps in the test's own entry module, bar.lua, through AppConfig.json, so a Lua script
 * can drive the boot managers and print what it finds; AssertInOrder then checks that the printed
 * lines come in the given order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using ApplicationSystem;
using FileSystem;
using GameDLLBridge;
using Servers;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    /// <summary>The steps of the start (MainEntry → install → update scene → Lua → loading), through the game's code.</summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own unique folder, which
        /// Dispose deletes.
        /// </summary>
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "start-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This is read before the constructor changes the path, so Dispose can restore it.
        /// </summary>
        readonly string m_Persistent = Application.persistentDataPath;

        public StartTests()
        {
            EngineLoop.Reset();
            Application.persistentDataPath = m_Dir;
            GamePath.Init();
            AppDataModel.SetAppConfig(PropertiesReader.Load("data_from_bundle:false"));
        }

        public void Dispose()
        {
            Application.persistentDataPath = m_Persistent;
            Directory.Delete(m_Dir, true);
        }

        [Fact]
        public void AppConfigKeysSetFromTextKeepTheirWholeNameAndBadLinesAreSkipped()
        {
            // Of the four lines, ":nokey" has an empty key and "nocolon" has no colon, so both are
            // skipped and no empty key exists. The text is also saved as AppConfig.json in the
            // writable folder.
            Assert.True(AppDataModel.SetAppConfigJsonKeyArray("entry:boot\n:nokey\nnocolon\nlog:2"));
            Assert.Equal("boot", AppDataModel.AppConfig_GetString("entry"));
            Assert.Equal(2, AppDataModel.AppConfig_GetInt("log", 1));
            Assert.False(AppDataModel.GetAppConfig().IsExist(""));
            Assert.Contains("entry:boot", File.ReadAllText(Path.Combine(m_Dir, "AppConfig.json")));
        }

        [Fact]
        public void GameEntryStateLoadsTheUpdateSceneWithTheDllLoader()
        {
            Launcher.Scenes.Register("ApplicationSystem.MainEntry");
            // The state is set directly to eInstall, then ChangeState moves to the game entry
            // state. One step later MainUpdate is the active scene, a GameDLLLoader is in it, and
            // the state reads back as eStartGameLogEntry.
            ApplicationStateController.CurrentState = eApplicationState.eInstall;
            ApplicationStateController.ChangeState(eApplicationState.eStartGameLogEntry);
            EngineLoop.Step();
            Assert.Equal("MainUpdate", SceneManager.GetActiveScene().name);
            Assert.NotNull(UnityEngine.Object.FindObjectOfType<GameDLLLoader>());
            Assert.Equal((int)eApplicationState.eStartGameLogEntry, ApplicationStateController.GetCurrentState());
        }
    
        [Fact]
        public void FirstRunInstallsAndLoadsThroughLuaAndTheNextRunSkipsTheInstall()
        {
            // The writable folder starts empty, so this first run installs.
            string first = RunLauncher();
            // The steps in order; LoadingScript takes its object away when the preload is done,
            // before the player's shutdown destroys the asset bundle cache (made earlier).
            AssertInOrder(first, "load AppConfig finish", "start eInstall", "OnInstallFinish", "Start UpdateScript",
                "LoaderIntialize", "lua: application started", "LoadingScript : start", "ShaderManager Init()",
                "LoadingScript : OnDestroy", "AssetBundleCacheManager:OnDestroy");
            Assert.DoesNotContain("Exception", first);
            // The install copies the lua folder from StreamingAssets, so the installed main.lua
            // has the same text as the shipped one.
            Assert.Equal(File.ReadAllText(Path.Combine(Streaming(), "lua", "main.lua")), File.ReadAllText(Path.Combine(m_Dir, "lua", "main.lua")));
            Assert.Contains("Start UpdateScript", File.ReadAllText(Path.Combine(m_Dir, "log", "log.txt")));
            // version.json counts opens: 1 after this run and 2 after the next, which logs the
            // versions it read back instead of starting the install.
            Assert.Contains("APP_OPEN_COUNT:1", File.ReadAllText(Path.Combine(m_Dir, "version.json")));

            string second = RunLauncher();
            Assert.DoesNotContain("start eInstall", second);
            AssertInOrder(second, "AppVersion = 1 WritablePathVersion = 1 openAppCount = 1", "Start UpdateScript", "LoadingScript : OnDestroy", "AssetBundleCacheManager:OnDestroy");
            Assert.Contains("APP_OPEN_COUNT:2", File.ReadAllText(Path.Combine(m_Dir, "version.json")));

            // a preload whose boot root is not in the scene still lets the loading end
            string property = Path.Combine(m_Dir, "config", "setting", "assetbundle_property.bytes");
            // Latin1 maps each byte to one char and back, so the binary file round-trips apart
            // from the swapped name, and the 8-character replacement keeps the file's length.
            File.WriteAllText(property, File.ReadAllText(property, System.Text.Encoding.Latin1).Replace("GUI_ROOT", "NO_ROOT_"), System.Text.Encoding.Latin1);
            AssertInOrder(RunLauncher(), "LoadingScript : OnDestroy", "AssetBundleCacheManager:OnDestroy");
        }

        [Fact]
        public void ABadAppConfigValueStopsTheStartWithTheGamesErrorBeforeTheInstall()
        {
            // "first" is not a number. The Launcher still exits with 0, prints the FormatException
            // from GetAppResourceVersion after loading the config, and writes no version.json, so
            // the install never began.
            File.WriteAllText(Path.Combine(m_Dir, "AppConfig.json"), "version:first\n");
            string output = RunLauncher();
            AssertInOrder(output, "load AppConfig finish", "FormatException", "at AppDataModel.GetAppResourceVersion()");
            Assert.False(File.Exists(Path.Combine(m_Dir, "version.json")));
        }

        [Fact]
        public void FightAndHexGridDebugStartsLoadWithTheWritableConfig()
        {
            // The first run installs. The writable AppConfig.json then becomes the shipped one
            // plus isFullGameForTest, and each debug start is passed with --start.
            RunLauncher();
            File.WriteAllText(Path.Combine(m_Dir, "AppConfig.json"), File.ReadAllText(Path.Combine(Streaming(), "AppConfig.json")) + "AssetBundleCacheManager.isFullGameForTest:true\n");
            foreach (string start in new[] { "FightDebug.fightDebug", "FightDebug.HexGridDebug" })
            {
                string output = RunLauncher("--start", start);
                AssertInOrder(output, "start " + start, "AssetBundleCacheManager Initialize", "lua: application started",
                    "LoadingScript : start", "LoadingScript : OnDestroy", "AssetBundleCacheManager:OnDestroy");
                Assert.DoesNotContain("Exception", output);
            }
        }

        [Fact]
        public void TheInstallBringsTheProtocolSoALoginPacketFromLuaReachesTheServerAndItsAnswerComesBack()
        {
            // The script connects to whatever port server.Port reports, and the using block
            // disposes the server when the test ends.
            using (GameServer server = GameServer.Start(0, false))
            {
                // The entry module parses the installed protocol table and sends a packet with
                // system 1 and message 1 from the socket delegate. OnRecvPacket prints the fields
                // of the answer.
                string output = RunEntry(@"
                    function Main()
                        Lua.NetworkHelper.InitNetWorkProtocolParser('config/protocol/protocols.bytes')
                        Lua.NetworkHelper.SetOnSocketCommunicateDelegate(function() CS.SendNetPacket(1, 1, 0, 'player', 7) end)
                        Lua.NetworkHelper.Connect('127.0.0.1', " + server.Port + @", 0)
                    end
                    function OnRecvPacket(sid, pid, account, version) print('answer:', sid, pid, account, version) end
                    function OnPrintPacket() end");
                Assert.Contains("answer:\t1\t1\tplayer\t7", output);
                ClientPacket read;
                // Waits up to 1000 ms for the server to have received a packet, which must carry
                // system id 1 and message id 1.
                Assert.True(server.Received.TryTake(out read, 1000));
                Assert.Equal(new byte[] { 1, 1 }, new[] { read.SysId, read.MsgId });
            }
        }

        [Fact]
        public void ToastNoticeAndErrorBoxesOfTheFirstSceneShowTheirTextUnderGuiRoot()
        {
            string output = RunEntry(@"
                local R, M = Lua.ReflectionInterface, Framework.MessageInterface
                function Show(what, box, text)
                    local go = UnityEngine.GameObject.Find('GUI_ROOT/Canvas/' .. box .. '/' .. text)
                    print(what, go and R.GetPropertyValue('UnityEngine.UI.Text', 'text', 20, go:GetComponent('Text')))
                    if go then R.SetPropertyValue('UnityEngine.Object', 'name', 20, UnityEngine.GameObject.Find('GUI_ROOT/Canvas/' .. box), 'seen') end
                end
                function Main()
                    Show('toast:', 'Toast(Clone)', 'Text')
                    Framework.GameInterface.SendServerErrorOnEditor('no such account')
                    Show('server error:', 'ErrorBox(Clone)', 'Content/Text')
                    R.InvokeMethod('VELNOZO.VELNOZOManager', 'ShowNotify', 20, R.GetFieldValue('VELNOZO.VELNOZOManager', 'Instance', 24, nil), {'string', 'a notice'})
                    Show('notice:', 'Notify(Clone)', 'Text')
                    M.AddEventListener(9001, function() error('a handler failed') end)
                    M.AddEventListener(9002, function() Show('logged error:', 'ErrorBox(Clone)', 'Content/Text') end)
                    M.SendMessageDelay(9001)
                    M.SendMessageDelay(9002)
                end", "supportToastLog:true", "strict_mode:17");
            // the toast of the state change to the update scene (CSTRING 119, which the string table lacks)
            Assert.Contains("toast:\t119", output);
            Assert.Contains("server error:\t[Server error!]:\r\nno such account", output);
            Assert.Contains("notice:\ta notice", output);
            Assert.Contains("logged error:\t[Exception]:LuaException: bar.lua:15: a handler failed", output);
        }

        [Fact]
        public void TheBootManagersShowASystemTipAndPlayAnEffectAndASoundFromTheirBundles()
        {
            // Tick runs once for each delayed 9002 message and queues the next one, so frame
            // counts dispatches. It starts when preload finishes (message 78) and stops at frame
            // 65 by returning without queueing.
            string output = RunEntry(@"
                local R, M, G = Lua.ReflectionInterface, Framework.MessageInterface, Framework.GameInterface
                function LuaApplication.onAppStart() M.SendMessage(85) M.SendMessage(89) end
                local frame, hit, sound = 0
                local function Shown(path) return UnityEngine.GameObject.Find(path) ~= nil end
                local function Playing() local a = G.SoundManager_GetAudioByUGUID(sound) return a ~= nil and R.GetPropertyValue('UnityEngine.AudioSource', 'isPlaying', 20, a) end
                function Tick()
                    frame = frame + 1
                    if frame == 1 then
                        G.SendSystemNotify('a system tip')
                        G.PlayEffect(1, Vector3.New(0, 0, 0))
                        sound = G.SoundManager_PlaySound(1, 1)
                    elseif frame == 10 then
                        hit = UnityEngine.GameObject.Find('Hit(Clone)')
                        local tip = UnityEngine.GameObject.Find('GUI_ROOT/[Preload]Managers/SystemMsgTip/systemNotify/SystemTip(Clone)/Text')
                        print('playing:', R.GetPropertyValue('UnityEngine.UI.Text', 'text', 20, tip:GetComponent('Text')), hit ~= nil, Playing())
                    elseif frame == 60 then
                        print('ended:', Shown('Hit(Clone)'), Playing())
                        G.PlayEffect(1, Vector3.New(0, 0, 0))
                    elseif frame == 65 then
                        print('again:', UnityEngine.GameObject.Find('Hit(Clone)') == hit)
                        return
                    end
                    M.SendMessageDelay(9002)
                end
                function Main()
                    M.AddEventListener(78, function() M.SendMessageDelay(9002) end)   -- APPLICATION_PRELOAD_FINISH
                    M.AddEventListener(9002, Tick)
                end");
            // effect 1 lives 0.5 s (config/rawdata/effectconfig.data), sound 1 is half a second of sounds.ab
            AssertInOrder(output, "playing:\ta system tip\ttrue\ttrue", "ended:\tfalse\tfalse", "again:\ttrue");
            // The run's output must hold no line with "Error" in it.
            Assert.DoesNotContain("Error", output);
        }

        [Fact]
        public void TheBootDataShowsTheSplashAndTipsSetsSoundGroupsOnItsCurveAndReadsTextTablesAndCodePages()
        {
            // With ShowScreenSlash on and a 0.1 s wait, the splash is shown at Main and gone by
            // the 50th Tick. replaceencode('ab') gives the codes 97 and 98 at indexes 0 and 1.
            string output = RunEntry(@"
                local R, M, G = Lua.ReflectionInterface, Framework.MessageInterface, Framework.GameInterface
                local function Text(path) local go = UnityEngine.GameObject.Find('GUI_ROOT/[Preload]Managers/SystemMsgTip/' .. path) return go and R.GetPropertyValue('UnityEngine.UI.Text', 'text', 20, go:GetComponent('Text')) end
                local function Splash() return UnityEngine.GameObject.Find('GUI_ROOT/Canvas/ScreenSlash') ~= nil end
                function LuaApplication.onAppStart() M.SendMessage(85) M.SendMessage(89) end
                local frame = 0
                function Tick()
                    frame = frame + 1
                    if frame == 1 then
                        G.SendHorseLampMessage('news')
                        G.SendPlayerComnon('a sword', 0)
                        G.SoundManager_SetGroupVolume(1, 0.25)
                        local volume = G.SoundManager_GetGroupVolume(1)
                        G.SoundManager_SetMute(1, true)
                        local muted = G.SoundManager_IsMute(1)
                        G.SoundManager_SetMute(1, false)
                        print('sound:', volume, muted, G.SoundManager_GetGroupVolume(1))
                        Helpers.ResourceHelper.ReloadAllRawData()
                        local codes = G.replaceencode('ab')
                        print('widget and codes:', G.GetSystemMsgWidget().name, codes[0], codes[1])
                    elseif frame == 5 then
                        print('tips:', Text('horseRaceLamp/LampText(Clone)'), Text('ComnonPanel/ComnonTip(Clone)/Text'))
                    elseif frame == 50 then
                        print('splash later:', Splash())
                        return
                    end
                    M.SendMessageDelay(9002)
                end
                function Main()
                    print('splash at Main:', Splash())
                    M.AddEventListener(78, function() M.SendMessageDelay(9002) end)   -- APPLICATION_PRELOAD_FINISH
                    M.AddEventListener(9002, Tick)
                end", "ShowScreenSlash:true", "ScreenSlashWaitTime:0.1");
            // managers.ab: AudioMixerManager's curve is linear (0.25 gives -55 dB of -80..20), SetMute
            // restores the volume set before; lang.data and the other raw tables read, with no rows
            AssertInOrder(output, "splash at Main:\ttrue", "sound:\t0.25\ttrue\t0.25", "widget and codes:\tSystemMsgTip\t97\t98",
                "tips:\tnews  \ta sword", "splash later:\tfalse");
            Assert.DoesNotContain("Exception", output);
        }

        /// <summary>The start over an entry module of the test's own (lua/bar.lua in the writable folder, as ../shared/launch does).</summary>
        string RunEntry(string script, params string[] appConfig)
        {
            // bar.lua gets LuaApplication = {} prepended so a script can assign
            // LuaApplication.onAppStart. That extra line shifts the script's line numbers by one.
            Directory.CreateDirectory(Path.Combine(m_Dir, "lua"));
            File.WriteAllText(Path.Combine(m_Dir, "lua", "bar.lua"), "LuaApplication = {}\n" + script);
            // AppConfig.json names bar as the entry, followed by the test's extra keys, one per
            // line.
            File.WriteAllText(Path.Combine(m_Dir, "AppConfig.json"), "entry:bar\n" + string.Join("\n", appConfig) + "\n");
            return RunLauncher();
        }

        static void AssertInOrder(string output, params string[] lines)
        {
            // Each line is searched for from the end of the previous match, so the lines must
            // appear in this order without overlapping. A miss fails with the whole output in the
            // message.
            int at = 0;
            foreach (string line in lines)
            {
                int found = output.IndexOf(line, at, StringComparison.Ordinal);
                Assert.True(found >= 0, "'" + line + "' not after position " + at + " in:\n" + output);
                at = found + line.Length;
            }
        }

        /// <summary>The Launcher (built beside the tests) in its own process over this test's writable folder:
        /// its standard output, then its standard error (warnings, errors, exceptions).</summary>
        string RunLauncher(params string[] args)
        {
            // dotnet runs Launcher.dll from the test output folder, with the checkout as working
            // directory and both streams captured.
            var info = new ProcessStartInfo("dotnet") { WorkingDirectory = Checkout(), RedirectStandardOutput = true, RedirectStandardError = true };
            info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Launcher.dll"));
            // Every run gets the test's writable folder and a fixed 150 frames, followed by the
            // test's own arguments.
            foreach (string arg in new[] { "--writable", m_Dir, "--frames", "150" })
            {
                info.ArgumentList.Add(arg);
            }
            foreach (string arg in args)
            {
                info.ArgumentList.Add(arg);
            }
            using (Process process = Process.Start(info))
            {
                // Both streams are read asynchronously before the wait, so a full pipe buffer
                // cannot stall the child while the test waits for it to exit.
                Task<string> output = process.StandardOutput.ReadToEndAsync();
                Task<string> errors = process.StandardError.ReadToEndAsync();
                // The Launcher gets 60 s to stop and must exit with code 0.
                Assert.True(process.WaitForExit(60000), "the Launcher did not stop");
                Assert.Equal(0, process.ExitCode);
                return output.Result + errors.Result;
            }
        }

        internal static string Streaming()
        {
            return Path.Combine(Checkout(), "Assets", "StreamingAssets");
        }

        /// <summary>
        /// Walks up from the test binaries to the first folder holding Assembly-CSharp.csproj, the
        /// checkout root, and throws if there is none.
        /// </summary>
        static string Checkout()
        {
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
