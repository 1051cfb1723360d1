/*
 * Drives the game's Lua layer (ToLua's LuaState, LuaClient and LuaManager) from C# and checks both
 * what scripts can reach and what comes back to C#. Most tests write scripts into a temporary
 * folder and point LuaConst.luaDir or the persistent data path at it. They then start Lua through
 * LuaClient or LuaManager, which runs the entry module's Main, and read the script's globals from
 * LuaClient.GetMainState(). Tests that change shared statics (paths, flags, app config, luaDir)
 * put them back in a finally block, so a failed assertion leaves no later test on the wrong
 * folder. Lua numbers reach C# as doubles, which is why many expected values are written as 1.0 or
 * 7.0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using ConfigData;
using GameState;
using IsoTilemapGame;
using Lua;
using FileSystem;
using LuaInterface;
using MessageSystem;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    public class LuaTests
    {
        /// <summary>
        /// This has the shape of a Lua C function: it takes exactly one number, pushes twice its
        /// int cast (21 gives 42) and returns 1, the count of values it pushed. The catch hands any
        /// exception to toluaL_exception and returns that call's result, so the failure shows up in
        /// Lua, where pcall can catch it.
        /// </summary>
        static int Throws(IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 1);
                int n = (int)LuaDLL.luaL_checknumber(L, 1);
                // For -1 the message that reaches Lua is the exception's type name followed by its
                // message.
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
                // A null module name registers both functions as globals, which is how the script
                // calls Twice and Throw by bare name.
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
                // A string argument fails luaL_checknumber, so pcall returns false together with
                // that message.
                Assert.Equal("false [string \"LuaState.cs\"]:3: bad argument #1 (number expected, got string)", run.Invoke<string, string>("x"));
                Assert.Equal("false [string \"LuaState.cs\"]:3: System.InvalidOperationException: negative", run.Invoke<int, string>(-1));
                LuaException e = Assert.Throws<LuaException>(() => state.DoString("Throw()", "chunk"));
                Assert.StartsWith("[string \"chunk\"]:1: thrown", e.Message);
                // The calls, including the caught error, leave nothing on the Lua stack.
                Assert.Equal(0, state.LuaGetTop());
            }
        }
    
        [Fact]
        public void LuaManagerStartsTheEntryModuleWhoseScriptsCallGameClassesThroughTheirWrapsAndAreCalledBack()
        {
            // The persistent path and the app config are global, so they are saved here and put
            // back in the finally block.
            string persistent = Application.persistentDataPath;
            PropertiesReader appConfig = AppDataModel.GetAppConfig();
            string dir = Path.Combine(Path.GetTempPath(), "luatest-" + Guid.NewGuid().ToString("N"));
            Application.persistentDataPath = dir;
            // GamePath.Init is called after every change of the persistent data path, here and
            // again in the finally block.
            GamePath.Init();
            Directory.CreateDirectory(Path.Combine(dir, "lua"));
            File.WriteAllText(Path.Combine(dir, "lua", "boot.lua"), @"
                LuaApplication = { onAppStart = function() started = true end }
                function Main()
                    local seq = Lua.SequenceProxy.New()
                    seq:AppendInterval(0.01)
                    seq:AppendCallback(function() sequenced = true end)
                    timer = Lua.TimerHelper.StartTimer(1, 0, 1, true, function(id) fired = id end)
                    local ok, err = pcall(function() Lua.TimerHelper.StartTimer(1, 'soon', 1, true, nil) end)
                    refused = err
                    coroutine.start(function() WaitForEndOfFrame() resumed = true end)
                    local widget = UnityEngine.GameObject.New('widget'):AddComponent(typeof(VELNOZO.VELNOZOWidgetBase))
                    widget:SetChildActive(-1, false)
                    shown = widget:GetChildActiveSelf(-1)
                    coroutine.wrap(function() found = UnityEngine.GameObject.Find('[Runtime]GameModeManager') end)()
                    print('printed', 1)
                end
                function Update() updates = (updates or 0) + 1 end
                function Twice(n) return n * 2 end
                function Remember(n) remembered = n end
                function OnLevelWasLoaded(level) loaded = level end");
            // entry:boot makes boot.lua the entry module.
            AppDataModel.SetAppConfig(PropertiesReader.Load("entry:boot"));
            DataLoader.baseFileLoadFlag = LuaConst.enableLuaLooper = true;
            // The script's GameObject.Find inside a coroutine looks up this name, and found must
            // be this same object.
            GameObject runtime = new GameObject("[Runtime]GameModeManager");
            runtime.AddComponent<GameModeManager>();
            runtime.AddComponent<TimerHelper>();
            ManagerRoot.Create();
            List<string> logged = new List<string>();
            Application.LogCallback log = (message, trace, type) => logged.Add(message);
            Application.logMessageReceived += log;
            try
            {
                LuaManager.Create(ManagerRoot.GetRoot(), false);
                // Startup spans frames: up to 30 steps run until onAppStart has set started, and
                // ?. covers frames before the main state exists.
                for (int i = 0; i < 30 && !Equals(true, LuaClient.GetMainState()?["started"]); i++) EngineLoop.Step();
                LuaState state = LuaClient.GetMainState();
                Assert.Equal(true, state["started"]);
                // The timer id 1 reads back as the double 1.0.
                Assert.Equal(1.0, state["timer"]);
                Assert.Equal("boot.lua:8: bad argument #2 (number expected, got string)", state["refused"]);
                Assert.Equal(false, state["shown"]);
                Assert.Same(runtime, state["found"]);
                // print joins its arguments with a tab and sends the text to the Unity log, where
                // the handler collects it.
                Assert.Contains("printed\t1", logged);
                // Each engine step calls the script's Update once, so one more step raises updates
                // by exactly one.
                double updates = (double)state["updates"];
                EngineLoop.Step();
                Assert.Equal(updates + 1, state["updates"]);
                // The sequence's 0.01 s interval needs frames to pass, so up to 30 steps run until
                // its callback sets sequenced. By then the timer callback and the coroutine that
                // waited for the end of a frame have run too.
                for (int i = 0; i < 30 && state["sequenced"] == null; i++) EngineLoop.Step();
                Assert.Equal(1.0, state["fired"]);
                Assert.Equal(true, state["resumed"]);
                Assert.Equal(true, state["sequenced"]);

                Assert.Equal(42, state.GetFunction("Twice").Invoke<int, int>(21));
                // DelegateFactory wraps the Lua function in a C# Action<int>, and the 7 passed
                // through it reads back from Lua as 7.0.
                Action<int> remember = (Action<int>)DelegateFactory.CreateDelegate(typeof(Action<int>), state.GetFunction("Remember"));
                remember(7);
                Assert.Equal(7.0, state["remembered"]);

                // An empty scene builder is registered under a new name. After the additive load
                // and one step, OnLevelWasLoaded gets that name's position among the
                // EngineLoop.scenes keys, and the expected value is computed the same way.
                EngineLoop.scenes["LuaTestScene"] = () => { };
                SceneManager.LoadScene("LuaTestScene", LoadSceneMode.Additive);
                EngineLoop.Step();
                Assert.Equal((double)new List<string>(EngineLoop.scenes.Keys).IndexOf("LuaTestScene"), state["loaded"]);
            }
            finally
            {
                // This undoes every global change the test made, the log handler and flags
                // included, and deletes the folder, so later tests start from the defaults even
                // after a failed assertion.
                Application.logMessageReceived -= log;
                UnityEngine.Object.DestroyImmediate(ManagerRoot.GetRoot().gameObject);
                UnityEngine.Object.DestroyImmediate(runtime);
                EngineLoop.scenes.Remove("LuaTestScene");
                GameFrame.IsLuaQuitted = false;
                DataLoader.baseFileLoadFlag = false;
                AppDataModel.SetAppConfig(appConfig);
                Application.persistentDataPath = persistent;
                GamePath.Init();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ArraysAndListsReadZeroBasedInLuaAndLuaNumbersReachTheGameAsDoubles()
        {
            string dir = Path.Combine(Path.GetTempPath(), "luatest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "main.lua"), @"
                function Main()
                    typed = Lua.ReflectionInterface.InvokeMethod('Lua.ReflectionInterface', 'PrivateStatieMethod_2', 40, nil, { 'int', 3, 'string', 'x' })
                    Framework.MessageInterface.AddEventListener(1001, function(p) got = p.Length .. ' ' .. p[0] .. ' ' .. p:get_Item(1) .. ' ' .. #p:ToTable() end)
                    local path = IsoTilemapGame.HexagonMapManagerInterface.GetMovePath(Vector3.New(10, 10, 0), Vector3.New(12, 10, 0), 0, 0)
                    way = path.Count .. ' ' .. path[0].x .. ' ' .. path:get_Item(2).x .. ' ' .. path:ToTable()[2].x
                    local texts = UnityEngine.GameObject.Find('texts'):GetComponentsInChildren(typeof(UnityEngine.UI.Text))
                    local ok, err = pcall(function() return texts[2] end)
                    typedArray = texts.Length .. ' ' .. texts[0].text .. texts[1].text .. ' ' .. texts:ToTable()[2].text .. ' ' .. err
                end");
            HexagonMapManager map = HexagonMapManager.Instance();
            HexCellAttr ground = new HexCellAttr { ID = 1 };
            // These are three ground cells at x = 10, 11 and 12 (y = 10), each with a world x
            // equal to its cell x. The path from (10,10) to (12,10) then has Count 3, path[0].x =
            // 10, get_Item(2).x = 12, and ToTable()[2], the second entry, with x = 11.
            for (int x = 10; x < 13; x++) map.AddMapData(new Vector3Int(x, 10, 0), new Vector3(x, 0f, 10f), ground, 0f, true, HexMapLayer.Ground);
            string oldDir = LuaConst.luaDir;
            // LuaClient loads main.lua from luaDir, so luaDir points at the temp folder until the
            // finally block.
            LuaConst.luaDir = dir;
            GameObject texts = new GameObject("texts");
            foreach (string t in new[] { "a", "b" })
            {
                GameObject child = new GameObject(t);
                child.transform.SetParent(texts.transform);
                child.AddComponent<UnityEngine.UI.Text>().text = t;
            }
            GameObject go = new GameObject("lua");
            try
            {
                // Adding LuaClient runs Main before returning, so the listener for message 1001 is
                // already in place on the next line.
                go.AddComponent<LuaClient>();
                // The object[] { "a", 7 } reaches the listener as a C# array: Length 2, p[0] "a",
                // get_Item(1) 7 and a two-entry table, which makes got "2 a 7 2".
                MsgDispatcher.Instance.Execute(1001, new object[] { "a", 7 });
                LuaState state = LuaClient.GetMainState();
                Assert.Equal("OK", state["typed"]);
                Assert.Equal("2 a 7 2", state["got"]);
                Assert.Equal("3 10 12 11", state["way"]);
                // GetComponentsInChildren finds the two Text children, so texts[2] is past the end
                // and pcall catches the IndexOutOfRangeException along with its message.
                Assert.Equal("2 ab b main.lua:8: System.IndexOutOfRangeException: Index was outside the bounds of the array.", state["typedArray"]);
            }
            finally
            {
                // HexagonMapManager.Instance() is shared between tests, so the three cells are
                // removed again.
                for (int x = 10; x < 13; x++) map.RemoveMapData(new Vector3Int(x, 10, 0), ground, 0f, true, HexMapLayer.Ground);
                LuaConst.luaDir = oldDir;
                UnityEngine.Object.DestroyImmediate(go);
                UnityEngine.Object.DestroyImmediate(texts);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void InBundleModeTheEntryModuleComesFromTheBaseBundleAndTheGamesScriptsFromTheBinaryBundleItLoads()
        {
            string persistent = Application.persistentDataPath;
            string dir = Path.Combine(Path.GetTempPath(), "luatest-" + Guid.NewGuid().ToString("N"));
            Application.persistentDataPath = dir;
            GamePath.Init();
            // writableAssetBundlePath follows the new persistent path, so the bundles are written
            // inside the temp folder.
            Directory.CreateDirectory(GamePath.writableAssetBundlePath);
            // base.ab holds the entry main.lua. Its Main reloads the binary bundle and, in the
            // callback, requires ui.login, which only binary.ab contains.
            WriteBundle("base.ab", "main.lua", "function Main() Helpers.ResourceHelper.ReLoadBinaryBundle(function() page = require('ui.login') end) end");
            WriteBundle("binary.ab", "ui.login.lua", "return 'login page'");
            GameObject data = new GameObject("data");
            GameObject go = new GameObject("lua");
            try
            {
                // The startup bundle coroutine gets one step before Lua starts.
                data.AddComponent<DataLoader>().StartCoroutine(DataLoader.LoadStartupBundles());
                EngineLoop.Step();
                // The bundle flags are set after the startup bundles are read and before LuaClient
                // starts, so the entry module is read from base.ab.
                DataLoader.s_data_from_bundle = LuaConst.loadFromBundle = true;
                go.AddComponent<LuaClient>();
                // page is already set when AddComponent returns, so the reload callback ran within
                // the start.
                Assert.Equal("login page", LuaClient.GetMainState()["page"]);
                LuaException e = Assert.Throws<LuaException>(() => LuaClient.GetMainState().Require("ui.missing"));
                // The dotted module name is looked up as the path ui/missing.
                Assert.Contains("no file 'ui/missing' in LuaFileUtils", e.Message);
            }
            finally
            {
                // All three flags go back to false, DataLoader.baseFileLoadFlag included.
                DataLoader.s_data_from_bundle = LuaConst.loadFromBundle = DataLoader.baseFileLoadFlag = false;
                UnityEngine.Object.DestroyImmediate(go);
                UnityEngine.Object.DestroyImmediate(data);
                Application.persistentDataPath = persistent;
                GamePath.Init();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ScriptsReachWhatGameClassesInheritFromTheirBases()
        {
            EngineLoop.Reset();
            // Builds the GUI root with the UI tests' helper before the script creates a window.
            UITypesTests.MakeGuiRoot();
            string dir = Path.Combine(Path.GetTempPath(), "luatest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // UpdateScript_CreateWindow instantiates the prefab, hence the name Win(Clone). The
            // tween moves the window's local x toward 100 over 1 s, and InitDir(90) must read back
            // as 90 through GetDir.
            File.WriteAllText(Path.Combine(dir, "main.lua"), @"
                function Main()
                    local prefab = UnityEngine.GameObject.New('Win')
                    prefab:AddComponent(typeof(Lua.VELNOZOWindowLua))
                    win = Helpers.ResourceHelper.UpdateScript_CreateWindow(prefab, 0, '')
                    owner = win.gameObject.name
                    tween = win:SetChildDOLocalMoveX(-1, 100, 1)
                    local world = UnityEngine.GameObject.New('World')
                    found = world:AddComponent(typeof(WorldObject.WorldObjectManager)) == WorldObject.WorldObjectManager.Instance
                    UnityEngine.Object.DestroyImmediate(world)
                    local entity = UnityEngine.GameObject.New('Monster'):AddComponent(typeof(obdeRex.MonsterEntity))
                    entity:OnRespawn()
                    entity:InitDir(90)
                    dir = entity:GetDir()
                end");
            string luaDir = LuaConst.luaDir;
            LuaConst.luaDir = dir;
            GameObject go = new GameObject("lua");
            try
            {
                go.AddComponent<LuaClient>();
                LuaState state = LuaClient.GetMainState();
                Assert.Equal("Win(Clone)", state["owner"]);
                Assert.Equal(true, state["found"]);
                Assert.Equal(90.0, (double)state["dir"], 3);
                // Ten steps leave the 1 s tween part way, with x between 1 and 99. After the
                // script kills the tween, ten more steps do not move the window.
                for (int i = 0; i < 10; i++) EngineLoop.Step();
                Transform win = ((VELNOZOWindowLua)state["win"]).transform;
                float x = win.localPosition.x;
                state.DoString("tween:Kill()");
                for (int i = 0; i < 10; i++) EngineLoop.Step();
                Assert.InRange(x, 1f, 99f);
                Assert.Equal(x, win.localPosition.x);
                state.DoString("win:Close()");
                EngineLoop.Step();
                // Close takes effect by the next step, after which the transform compares equal to
                // null.
                Assert.True(win == null);
            }
            finally
            {
                UnityEngine.Object.DestroyImmediate(go);
                LuaConst.luaDir = luaDir;
                EngineLoop.Reset();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AScriptBuildsTheWorldAndClickTypesThatGameMembersTakeAndASetStructFieldSticks()
        {
            string dir = Path.Combine(Path.GetTempPath(), "luatest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "main.lua"), @"
                function Main()
                    local sound = WorldObject.WorldModelSound.New(7, 0.8, 2, 30)
                    local setting = WorldObject.WorldEntitySetting.New(Vector2.New(0, 100), 1.5, sound, 3, { 1 }, 'Default', 1, Vector3.New(0, 0, 0))
                    kept = setting.sound == sound and setting.sound.distance.y
                    local click = XianJie.XJClickData.New()
                    click.pos = Vector3.New(1, 2, 3)
                    pos = click.pos
                end");
            string oldDir = LuaConst.luaDir;
            LuaConst.luaDir = dir;
            GameObject go = new GameObject("lua");
            try
            {
                go.AddComponent<LuaClient>();
                LuaState state = LuaClient.GetMainState();
                Assert.Equal(30.0, state["kept"]);
                // The struct's copy that the setter changed goes back into its userdata.
                Assert.Equal(new Vector3(1f, 2f, 3f), state["pos"]);
            }
            finally
            {
                LuaConst.luaDir = oldDir;
                UnityEngine.Object.DestroyImmediate(go);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Writes a bundle as a zip archive with one entry holding the script, in UTF-8 with no
        /// byte-order mark, so the entry holds only the script's bytes. Disposing the writer and
        /// then the archive finishes the file before the test reads it.
        /// </summary>
        static void WriteBundle(string bundle, string entry, string script)
        {
            using (ZipArchive zip = ZipFile.Open(Path.Combine(GamePath.writableAssetBundlePath, bundle), ZipArchiveMode.Create))
            using (StreamWriter w = new StreamWriter(zip.CreateEntry(entry).Open(), new UTF8Encoding(false)))
                w.Write(script);
        }
    }
}
