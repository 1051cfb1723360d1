using System;
using System.IO;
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
    }
}
