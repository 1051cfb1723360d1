using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using ConfigData;
using FileSystem;
using LuaInterface;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    public class LuaTests
    {
        static int Throws(IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 1);
                int n = (int)LuaDLL.luaL_checknumber(L, 1);
                if (n < 0) throw new InvalidOperationException("negative");
                LuaDLL.lua_pushinteger(L, n * 2);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [Fact]
        public void ErrorsOfCSharpFunctionsAreLuaErrorsAndLuaErrorsAreExceptions()
        {
            using (LuaState state = new LuaState())
            {
                state.BeginModule(null);
                state.RegFunction("Twice", Throws);
                state.RegFunction("Throw", L => LuaDLL.luaL_throw(L, "thrown"));
                state.EndModule();
                state.DoString(@"
                    function Run(arg)
                        local ok, err = pcall(function() local r = Twice(arg) return r end)
                        return tostring(ok) .. ' ' .. tostring(err)
                    end");
                LuaFunction run = state.GetFunction("Run");
                Assert.Equal("true 42", run.Invoke<int, string>(21));
                Assert.Equal("false [string \"LuaState.cs\"]:3: bad argument #1 (number expected, got string)", run.Invoke<string, string>("x"));
                Assert.Equal("false [string \"LuaState.cs\"]:3: System.InvalidOperationException: negative", run.Invoke<int, string>(-1));
                LuaException e = Assert.Throws<LuaException>(() => state.DoString("Throw()", "chunk"));
                Assert.StartsWith("[string \"chunk\"]:1: thrown", e.Message);
                Assert.Equal(0, state.LuaGetTop());
            }
        }
    
        [Fact]
        public void ClientBindsTheGeneratedWrapsRunsMainAndResumesScriptCoroutines()
        {
            string dir = Path.Combine(Path.GetTempPath(), "luatest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "main.lua"), @"
                function Main()
                    obdeRex.EntityDefines.MOVE_OFFSET = 2.5
                    doubled = obdeRex.EntityDefines.MOVE_OFFSET * 2
                    local ok, err = pcall(function() obdeRex.EntityDefines.MOVE_OFFSET = 'far' end)
                    refused = err
                    coroutine.start(function() WaitForEndOfFrame() resumed = true end)
                end
                function OnLevelWasLoaded(level) loaded = level end");
            string oldDir = LuaConst.luaDir;
            LuaConst.luaDir = dir;
            GameObject go = new GameObject("lua");
            try
            {
                go.AddComponent<LuaClient>();
                LuaState state = LuaClient.GetMainState();
                Assert.Equal(5.0, state["doubled"]);
                Assert.Equal(2.5f, obdeRex.EntityDefines.MOVE_OFFSET);
                Assert.Equal("main.lua:5: bad argument #2 (number expected, got string)", state["refused"]);
                Assert.Null(state["resumed"]);
                EngineLoop.Step();
                EngineLoop.Step();
                Assert.Equal(true, state["resumed"]);
                EngineLoop.scenes["LuaTestScene"] = () => { };
                SceneManager.LoadScene("LuaTestScene", LoadSceneMode.Additive);
                EngineLoop.Step();
                Assert.Equal(new List<string>(EngineLoop.scenes.Keys).IndexOf("LuaTestScene"), state["loaded"]);
            }
            finally
            {
                UnityEngine.Object.DestroyImmediate(go);
                EngineLoop.scenes.Remove("LuaTestScene");
                LuaConst.luaDir = oldDir;
                Directory.Delete(dir, true);
            }
        }
   
        [Fact]
        public void ScriptsComeFromTheGamesLuaBundleWhenItsDataDoes()
        {
            string persistent = Application.persistentDataPath;
            string dir = Path.Combine(Path.GetTempPath(), "luatest-" + Guid.NewGuid().ToString("N"));
            Application.persistentDataPath = dir;
            GamePath.Init();
            Directory.CreateDirectory(GamePath.writableAssetBundlePath);
            using (ZipArchive zip = ZipFile.Open(Path.Combine(GamePath.writableAssetBundlePath, "binary.ab"), ZipArchiveMode.Create))
            {
                using (StreamWriter w = new StreamWriter(zip.CreateEntry("main.bytes").Open(), new UTF8Encoding(false)))
                    w.Write("function Main() page = require('ui.login') end");
                using (StreamWriter w = new StreamWriter(zip.CreateEntry("ui.login.bytes").Open(), new UTF8Encoding(false)))
                    w.Write("return 'login page'");
            }
            GameObject data = new GameObject("data");
            GameObject go = new GameObject("lua");
            try
            {
                data.AddComponent<DataLoader>();
                DataLoader.LoadBinaryBundle(null);
                DataLoader.s_data_from_bundle = true;
                LuaConst.loadFromBundle = true;
                go.AddComponent<LuaClient>();
                Assert.Equal("login page", LuaClient.GetMainState()["page"]);
                LuaException e = Assert.Throws<LuaException>(() => LuaClient.GetMainState().Require("ui.missing"));
                Assert.Contains("no file 'ui/missing' in LuaFileUtils", e.Message);
            }
            finally
            {
                DataLoader.s_data_from_bundle = false;
                UnityEngine.Object.DestroyImmediate(go);
                UnityEngine.Object.DestroyImmediate(data);
                Application.persistentDataPath = persistent;
                GamePath.Init();
                Directory.Delete(dir, true);
            }
        }
    }
}
