using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using ApplicationSystem;
using FileSystem;
using GameDLLBridge;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    /// <summary>The steps of the start (MainEntry → install → update scene → Lua → loading), through the game's code.</summary>
    public class StartTests : IDisposable
    {
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "start-tests-" + Guid.NewGuid().ToString("N"));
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
            string first = RunLauncher();
            // The steps in order; LoadingScript takes its object away when the preload is done,
            // before the player's shutdown destroys the asset bundle cache (made earlier).
            AssertInOrder(first, "load AppConfig finish", "start eInstall", "OnInstallFinish", "Start UpdateScript",
                "LoaderIntialize", "lua: application started", "LoadingScript : start", "ShaderManager Init()",
                "LoadingScript : OnDestroy", "AssetBundleCacheManager:OnDestroy");
            Assert.DoesNotContain("Exception", first);
            Assert.Equal(File.ReadAllText(Path.Combine(Streaming(), "lua", "main.lua")), File.ReadAllText(Path.Combine(m_Dir, "lua", "main.lua")));
            Assert.Contains("Start UpdateScript", File.ReadAllText(Path.Combine(m_Dir, "log", "log.txt")));
            Assert.Contains("APP_OPEN_COUNT:1", File.ReadAllText(Path.Combine(m_Dir, "version.json")));

            string second = RunLauncher();
            Assert.DoesNotContain("start eInstall", second);
            AssertInOrder(second, "AppVersion = 1 WritablePathVersion = 1 openAppCount = 1", "Start UpdateScript", "LoadingScript : OnDestroy", "AssetBundleCacheManager:OnDestroy");
            Assert.Contains("APP_OPEN_COUNT:2", File.ReadAllText(Path.Combine(m_Dir, "version.json")));
        }

        [Fact]
        public void ABadAppConfigValueStopsTheStartWithTheGamesErrorBeforeTheInstall()
        {
            File.WriteAllText(Path.Combine(m_Dir, "AppConfig.json"), "version:first\n");
            string output = RunLauncher();
            AssertInOrder(output, "load AppConfig finish", "FormatException", "at AppDataModel.GetAppResourceVersion()");
            Assert.False(File.Exists(Path.Combine(m_Dir, "version.json")));
        }

        [Fact]
        public void FightAndHexGridDebugStartsLoadWithTheWritableConfig()
        {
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

        static void AssertInOrder(string output, params string[] lines)
        {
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
            var info = new ProcessStartInfo("dotnet") { WorkingDirectory = Checkout(), RedirectStandardOutput = true, RedirectStandardError = true };
            info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Launcher.dll"));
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
                Task<string> output = process.StandardOutput.ReadToEndAsync();
                Task<string> errors = process.StandardError.ReadToEndAsync();
                Assert.True(process.WaitForExit(60000), "the Launcher did not stop");
                Assert.Equal(0, process.ExitCode);
                return output.Result + errors.Result;
            }
        }

        static string Streaming()
        {
            return Path.Combine(Checkout(), "Assets", "StreamingAssets");
        }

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
