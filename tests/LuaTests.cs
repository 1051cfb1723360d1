using System;
using System.IO;
using LuaInterface;
using UnityEngine;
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
                end");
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
            }
            finally
            {
                UnityEngine.Object.DestroyImmediate(go);
                LuaConst.luaDir = oldDir;
                Directory.Delete(dir, true);
            }
        }
    }
}
