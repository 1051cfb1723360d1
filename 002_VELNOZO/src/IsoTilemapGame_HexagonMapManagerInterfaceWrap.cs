/*
 * Exposes static map, camera, tile, role and fog calls to Lua as one table named
 * HexagonMapManagerInterface, and Register must run on a LuaState before Lua can call any entry.
 * Each wrapper reads its arguments off the Lua stack in order and converts them to C# values. It
 * then makes one call to the same-named static method on
 * IsoTilemapGame.HexagonMapManagerInterface, pushes zero or one result and returns that count.
 * Where one Lua name covers several C# overloads, the argument count picks the overload, and Paint
 * and Erase also test argument types. Exceptions from reading or from the call become Lua errors.
 */
using LuaInterface;
using System;
using System.Collections.Generic;

/// <summary>
/// Holds no state of its own: every member is static, and the only link to the game is the calls it
/// forwards. A wrapper can therefore be called at any time after Register, and any required order
/// between Lua calls is set by the forwarded methods, not here.
/// </summary>
public class IsoTilemapGame_HexagonMapManagerInterfaceWrap
{
    /// <summary>
    /// Builds the Lua table in three steps that must stay in this order. BeginStaticLibs opens a
    /// table named HexagonMapManagerInterface, each RegFunction stores one C# function in it under
    /// a Lua-visible name, and EndStaticLibs closes it. Lua code calls the string, not the C# name,
    /// so changing a string breaks every Lua caller that uses it. A wrapper that is not listed here
    /// cannot be reached from Lua at all.
    /// </summary>
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("HexagonMapManagerInterface");
        // Entries are keyed by the string, so the order of these lines does not affect lookup. A
        // second RegFunction with an existing name would replace the earlier function in the
        // table.
        L.RegFunction("SetUseFixVector", SetUseFixVector);
        L.RegFunction("LoadMap", LoadMap);
        L.RegFunction("LoadStage", LoadStage);
        L.RegFunction("InitMap", InitMap);
        L.RegFunction("ClearMapAsset", ClearMapAsset);
        L.RegFunction("LoadTile", LoadTile);
        L.RegFunction("Paint", Paint);
        L.RegFunction("Erase", Erase);
        L.RegFunction("ClearMap", ClearMap);
        L.RegFunction("CreateRole", CreateRole);
        L.RegFunction("CreateObjectInMap", CreateObjectInMap);
        L.RegFunction("RemoveTilemapObject", RemoveTilemapObject);
        L.RegFunction("GetMovePath", GetMovePath);
        L.RegFunction("PlayMoveTo", PlayMoveTo);
        L.RegFunction("ResumeMove", ResumeMove);
        L.RegFunction("PauseMove", PauseMove);
        L.RegFunction("StopMove", StopMove);
        L.RegFunction("SetCameraSize", SetCameraSize);
        L.RegFunction("SetCameraTranslate", SetCameraTranslate);
        L.RegFunction("SetCameraFocusEntity", SetCameraFocusEntity);
        L.RegFunction("SetCameraPosition", SetCameraPosition);
        L.RegFunction("SetCameraPositionByPath", SetCameraPositionByPath);
        L.RegFunction("StopCameraMove", StopCameraMove);
        L.RegFunction("SetCameraStop", SetCameraStop);
        L.RegFunction("ScreenToWorldPoint", ScreenToWorldPoint);
        L.RegFunction("WorldToScreenPoint", WorldToScreenPoint);
        L.RegFunction("GetCellCenterWorld", GetCellCenterWorld);
        L.RegFunction("ScreenPointToCell", ScreenPointToCell);
        L.RegFunction("WorldPointToCell", WorldPointToCell);
        L.RegFunction("Vector3ToVector3Int", Vector3ToVector3Int);
        L.RegFunction("Vector3IntToVector3", Vector3IntToVector3);
        L.RegFunction("IsCanMove", IsCanMove);
        L.RegFunction("SetPosition", SetPosition);
        L.RegFunction("SetCameraBackgroudColor", SetCameraBackgroudColor);
        L.RegFunction("GetMainCameratransform", GetMainCameratransform);
        L.RegFunction("GetBgCameratransform", GetBgCameratransform);
        L.RegFunction("SetScale", SetScale);
        L.RegFunction("GetRole", GetRole);
        L.RegFunction("SetRoleSprite", SetRoleSprite);
        L.RegFunction("SetMapBorder", SetMapBorder);
        L.RegFunction("SetMoveCameraBorder", SetMoveCameraBorder);
        L.RegFunction("SetGridSize", SetGridSize);
        L.RegFunction("SetTileColor", SetTileColor);
        L.RegFunction("GetTileColor", GetTileColor);
        L.RegFunction("SetTileAddColor", SetTileAddColor);
        L.RegFunction("SetTileAddColorList", SetTileAddColorList);
        L.RegFunction("SetTileHeight", SetTileHeight);
        L.RegFunction("RunSurfaceSpriteAnimator", RunSurfaceSpriteAnimator);
        L.RegFunction("CreateFogObject", CreateFogObject);
        L.RegFunction("CreateFogObjectAbName", CreateFogObjectAbName);
        L.RegFunction("GetFogObject", GetFogObject);
        L.RegFunction("RemoveFogObject", RemoveFogObject);
        L.RegFunction("RunFogObjectAnimator", RunFogObjectAnimator);
        L.RegFunction("SetFogObjectAnimatorInt", SetFogObjectAnimatorInt);
        L.RegFunction("SetFogObjectAnimatorFloat", SetFogObjectAnimatorFloat);
        L.RegFunction("PlayEffect", PlayEffect);
        L.RegFunction("SetEntityRootActive", SetEntityRootActive);
        L.RegFunction("SetSurfaceAnimatorEnable", SetSurfaceAnimatorEnable);
        L.RegFunction("SetFogObjectAnimatorEnable", SetFogObjectAnimatorEnable);
        // Closes the table opened by BeginStaticLibs; every RegFunction meant for this table has
        // to come before it.
        L.EndStaticLibs();
    }

    /// <summary>
    /// The attribute lets ahead-of-time builds hand this static method to native Lua as a C
    /// function pointer, and each wrapper below carries it for that reason. The int a wrapper
    /// returns is the number of values it left on the Lua stack as results, here 0.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetUseFixVector(IntPtr L)
    {
        // Every wrapper wraps its whole body like this. A C# exception must not unwind through the
        // native Lua call frame, so it is caught and handed to toluaL_exception, which raises it
        // as a Lua error that the Lua caller can handle with pcall.
        try
        {
            // Demands exactly one argument. A call with zero or two raises a Lua error before
            // anything is converted, so the forwarded method is never reached.
            ToLua.CheckArgsCount(L, 1);
            // luaL_checkboolean takes a Lua boolean at this position and raises an error for other
            // values rather than treating them as true or false.
            bool op1 = LuaDLL.luaL_checkboolean(L, 1);
            IsoTilemapGame.HexagonMapManagerInterface.SetUseFixVector(op1);
            // Returning 0 tells Lua that nothing was pushed, so the Lua call yields no values.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LoadMap(IntPtr L)
    {
        try
        {
            // lua_gettop gives the number of arguments Lua passed, and an explicit nil counts as
            // one. That count alone chooses between the three- and four-argument C# overloads,
            // with no type test. A wrong type at a given position therefore raises from its Check
            // call instead of falling back to the other overload.
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                string op1 = ToLua.CheckString(L, 1);
                string op2 = ToLua.CheckString(L, 2);
                // CheckDelegate turns the Lua value at position 3 into a System.Action, which the
                // forwarded method can invoke now or later.
                System.Action op3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
                IsoTilemapGame.HexagonMapManagerInterface.LoadMap(op1, op2, op3);
                return 0;
            }
            else if (count == 4)
            {
                string op1 = ToLua.CheckString(L, 1);
                string op2 = ToLua.CheckString(L, 2);
                System.Action op3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
                // The trailing boolean is read only in the four-argument branch. A Lua caller that
                // wants the shorter overload must omit it rather than pass nil, because nil would
                // still make the count 4.
                bool op4 = LuaDLL.luaL_checkboolean(L, 4);
                IsoTilemapGame.HexagonMapManagerInterface.LoadMap(op1, op2, op3, op4);
                return 0;
            }
            // Reached for any count other than 3 or 4, such as 2 or 5. It raises a Lua error
            // naming the method, and the forwarded method is not called.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.HexagonMapManagerInterface.LoadMap");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LoadStage(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // The stage name is the only argument, and it is passed through unchanged.
            string op1 = ToLua.CheckString(L, 1);
            IsoTilemapGame.HexagonMapManagerInterface.LoadStage(op1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InitMap(IntPtr L)
    {
        try
        {
            // Requires zero arguments. Passing anything, even a single nil, makes the count 1 and
            // raises an error.
            ToLua.CheckArgsCount(L, 0);
            IsoTilemapGame.HexagonMapManagerInterface.InitMap();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ClearMapAsset(IntPtr L)
    {
        try
        {
            // Like InitMap, this takes no arguments and only forwards the call.
            ToLua.CheckArgsCount(L, 0);
            IsoTilemapGame.HexagonMapManagerInterface.ClearMapAsset();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LoadTile(IntPtr L)
    {
        try
        {
            // Uses the same count-based choice as LoadMap: 3 arguments select the shorter
            // overload, 4 add a trailing boolean, and any other count falls through to the error
            // below.
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                string op1 = ToLua.CheckString(L, 1);
                string op2 = ToLua.CheckString(L, 2);
                System.Action op3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
                IsoTilemapGame.HexagonMapManagerInterface.LoadTile(op1, op2, op3);
                return 0;
            }
            else if (count == 4)
            {
                string op1 = ToLua.CheckString(L, 1);
                string op2 = ToLua.CheckString(L, 2);
                System.Action op3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
                bool op4 = LuaDLL.luaL_checkboolean(L, 4);
                IsoTilemapGame.HexagonMapManagerInterface.LoadTile(op1, op2, op3, op4);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.HexagonMapManagerInterface.LoadTile");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Paint(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Both overloads take five arguments, so the count cannot tell them apart. CheckTypes
            // tests all five types starting at stack index 1, which makes the first argument
            // decide: a Vector3 takes this branch and a table of Vector3Int takes the next.
            // Because the Vector3 test runs first, it wins if a value could pass both.
            if (count == 5 && TypeChecker.CheckTypes<UnityEngine.Vector3, int, int, int, float>(L, 1))
            {
                UnityEngine.Vector3 op1 = ToLua.ToVector3(L, 1);
                // lua_tonumber is used without a check because CheckTypes has already confirmed a
                // number here. The cast to int truncates toward zero, so 2.9 becomes 2 and -2.9
                // becomes -2.
                int op2 = (int)LuaDLL.lua_tonumber(L, 2);
                int op3 = (int)LuaDLL.lua_tonumber(L, 3);
                int op4 = (int)LuaDLL.lua_tonumber(L, 4);
                // The Lua number is a double and narrows to float here, so values with many digits
                // lose precision; 0.1, for example, is held as about 0.100000001.
                float op5 = (float)LuaDLL.lua_tonumber(L, 5);
                IsoTilemapGame.HexagonMapManagerInterface.Paint(op1, op2, op3, op4, op5);
                return 0;
            }
            else if (count == 5 && TypeChecker.CheckTypes<UnityEngine.Vector3Int[], int, int, int, float>(L, 1))
            {
                // The array is read with a To call rather than a Check call because the type test
                // above has already passed for this branch.
                UnityEngine.Vector3Int[] op1 = ToLua.ToStructArray<UnityEngine.Vector3Int>(L, 1);
                int op2 = (int)LuaDLL.lua_tonumber(L, 2);
                int op3 = (int)LuaDLL.lua_tonumber(L, 3);
                int op4 = (int)LuaDLL.lua_tonumber(L, 4);
                float op5 = (float)LuaDLL.lua_tonumber(L, 5);
                IsoTilemapGame.HexagonMapManagerInterface.Paint(op1, op2, op3, op4, op5);
                return 0;
            }
            // Raised when the count is not 5, or when position 1 matches neither shape, for
            // example a string.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.HexagonMapManagerInterface.Paint");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Erase(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Uses the same type-based choice as Paint, with two arguments: a single Vector3
            // position or a table of Vector3Int cells, followed by a number truncated to int.
            if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Vector3, int>(L, 1))
            {
                UnityEngine.Vector3 op1 = ToLua.ToVector3(L, 1);
                int op2 = (int)LuaDLL.lua_tonumber(L, 2);
                IsoTilemapGame.HexagonMapManagerInterface.Erase(op1, op2);
                return 0;
            }
            else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Vector3Int[], int>(L, 1))
            {
                UnityEngine.Vector3Int[] op1 = ToLua.ToStructArray<UnityEngine.Vector3Int>(L, 1);
                int op2 = (int)LuaDLL.lua_tonumber(L, 2);
                IsoTilemapGame.HexagonMapManagerInterface.Erase(op1, op2);
                return 0;
            }
            // Raised for any count other than 2, or when the first argument is neither a Vector3
            // nor a Vector3Int table.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.HexagonMapManagerInterface.Erase");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ClearMap(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // luaL_checknumber raises for a non-number. The double is then cast to int, so a
            // fraction is dropped: 1.5 becomes 1.
            int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
            IsoTilemapGame.HexagonMapManagerInterface.ClearMap(op1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CreateRole(IntPtr L)
    {
        try
        {
            // A count of 3 selects the overload without the float and 4 selects the one with it.
            // Both branches return the same kind of result.
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
                // CheckNumberArray needs a table of numbers at position 2 and yields an int array,
                // which is forwarded as it is.
                int[] op2 = ToLua.CheckNumberArray<int>(L, 2);
                string op3 = ToLua.CheckString(L, 3);
                int o = IsoTilemapGame.HexagonMapManagerInterface.CreateRole(op1, op2, op3);
                // Pushes the int id returned by the forwarded call as a Lua integer. The matching
                // return of 1 tells Lua that one value came back, so the push and the count must
                // change together.
                LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            else if (count == 4)
            {
                int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
                int[] op2 = ToLua.CheckNumberArray<int>(L, 2);
                string op3 = ToLua.CheckString(L, 3);
                float op4 = (float)LuaDLL.luaL_checknumber(L, 4);
                int o = IsoTilemapGame.HexagonMapManagerInterface.CreateRole(op1, op2, op3, op4);
                LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.HexagonMapManagerInterface.CreateRole");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CreateObjectInMap(IntPtr L)
    {
        try
        {
            // A count of 5 or 6 chooses the overload. The sixth argument, a boolean, exists only
            // in the longer form.
            int count = LuaDLL.lua_gettop(L);

            if (count == 5)
            {
                int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
                string op2 = ToLua.CheckString(L, 2);
                string op3 = ToLua.CheckString(L, 3);
                // StackTraits<Vector3Int>.Check reads a Vector3Int from position 4 and raises if
                // the value there is not one. This differs from the positions other calls read
                // through ToVector3 as Vector3.
                UnityEngine.Vector3Int op4 = StackTraits<UnityEngine.Vector3Int>.Check(L, 4);
                int op5 = (int)LuaDLL.luaL_checknumber(L, 5);
                IsoTilemapGame.HexagonMapManagerInterface.CreateObjectInMap(op1, op2, op3, op4, op5);
                return 0;
            }
            else if (count == 6)
            {
                int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
                string op2 = ToLua.CheckString(L, 2);
                string op3 = ToLua.CheckString(L, 3);
                UnityEngine.Vector3Int op4 = StackTraits<UnityEngine.Vector3Int>.Check(L, 4);
                int op5 = (int)LuaDLL.luaL_checknumber(L, 5);
                bool op6 = LuaDLL.luaL_checkboolean(L, 6);
                IsoTilemapGame.HexagonMapManagerInterface.CreateObjectInMap(op1, op2, op3, op4, op5, op6);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.HexagonMapManagerInterface.CreateObjectInMap");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RemoveTilemapObject(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // The number is truncated to int before forwarding, so 3.0 and 3.7 both reach the
            // forwarded method as 3.
            int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
            IsoTilemapGame.HexagonMapManagerInterface.RemoveTilemapObject(op1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetMovePath(IntPtr L)
    {
        try
        {
            // Exactly four arguments: two positions read as Vector3, then two numbers truncated to
            // int.
            ToLua.CheckArgsCount(L, 4);
            UnityEngine.Vector3 op1 = ToLua.ToVector3(L, 1);
            UnityEngine.Vector3 op2 = ToLua.ToVector3(L, 2);
            int op3 = (int)LuaDLL.luaL_checknumber(L, 3);
            int op4 = (int)LuaDLL.luaL_checknumber(L, 4);
            System.Collections.Generic.List<UnityEngine.Vector3> o = IsoTilemapGame.HexagonMapManagerInterface.GetMovePath(op1, op2, op3, op4);
            // PushSealed hands the List<Vector3> to Lua as a C# object reference rather than
            // building a Lua table. Lua therefore reaches the points through the list object's own
            // members.
            ToLua.PushSealed(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int PlayMoveTo(IntPtr L)
    {
        try
        {
            // All eight arguments are fixed and positional. Any count other than 8 raises before a
            // single argument is converted.
            ToLua.CheckArgsCount(L, 8);
            int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
            // CheckStructArray needs a table of Vector3 values at position 2 and converts it to a
            // C# array.
            UnityEngine.Vector3[] op2 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
            int op3 = (int)LuaDLL.luaL_checknumber(L, 3);
            System.Action op4 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
            // The four callbacks at positions 4, 5, 7 and 8 are each converted to a different
            // delegate type: no arguments, Vector3 plus int, and Vector3 for the last two. Each
            // Lua function must accept what the forwarded method passes when it invokes that
            // delegate.
            System.Action<UnityEngine.Vector3, int> op5 = (System.Action<UnityEngine.Vector3, int>)ToLua.CheckDelegate<System.Action<UnityEngine.Vector3,int>>(L, 5);
            int op6 = (int)LuaDLL.luaL_checknumber(L, 6);
            System.Action<UnityEngine.Vector3> op7 = (System.Action<UnityEngine.Vector3>)ToLua.CheckDelegate<System.Action<UnityEngine.Vector3>>(L, 7);
            System.Action<UnityEngine.Vector3> op8 = (System.Action<UnityEngine.Vector3>)ToLua.CheckDelegate<System.Action<UnityEngine.Vector3>>(L, 8);
            // The DOTween Sequence returned by the forwarded call is pushed to Lua as an object,
            // so Lua can keep it and call its members.
            DG.Tweening.Sequence o = IsoTilemapGame.HexagonMapManagerInterface.PlayMoveTo(op1, op2, op3, op4, op5, op6, op7, op8);
            ToLua.PushSealed(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ResumeMove(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // ResumeMove, PauseMove and StopMove share the same shape: exactly one number,
            // truncated to int, is forwarded, and nothing is returned.
            int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
            IsoTilemapGame.HexagonMapManagerInterface.ResumeMove(op1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int PauseMove(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
            IsoTilemapGame.HexagonMapManagerInterface.PauseMove(op1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int StopMove(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
            IsoTilemapGame.HexagonMapManagerInterface.StopMove(op1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetCameraSize(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // The size arrives as a Lua double and narrows to float before forwarding.
            float op1 = (float)LuaDLL.luaL_checknumber(L, 1);
            IsoTilemapGame.HexagonMapManagerInterface.SetCameraSize(op1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetCameraTranslate(IntPtr L)
    {
        try
        {
            // Exactly three arguments: position 1 is read as a Vector3, and positions 2 and 3 as
            // Vector2 values.
            ToLua.CheckArgsCount(L, 3);
            UnityEngine.Vector3 op1 = ToLua.ToVector3(L, 1);
            UnityEngine.Vector2 op2 = ToLua.ToVector2(L, 2);
            UnityEngine.Vector2 op3 = ToLua.ToVector2(L, 3);
            IsoTilemapGame.HexagonMapManagerInterface.SetCameraTranslate(op1, op2, op3);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetCameraFocusEntity(IntPtr L)
    {
        try
        {
            // A count of 2 forwards an id and a callback, and a count of 3 adds a float. Any other
            // count reaches the error below.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
                System.Action op2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
                IsoTilemapGame.HexagonMapManagerInterface.SetCameraFocusEntity(op1, op2);
                return 0;
            }
            else if (count == 3)
            {
                int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
                System.Action op2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
                float op3 = (float)LuaDLL.luaL_checknumber(L, 3);
                IsoTilemapGame.HexagonMapManagerInterface.SetCameraFocusEntity(op1, op2, op3);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.HexagonMapManagerInterface.SetCameraFocusEntity");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetCameraPosition(IntPtr L)
    {
        try
        {
            // Each of the three overloads extends the previous one by one trailing argument. Two
            // arguments give a position and a callback, three add a boolean, and four add a float
            // after it. The count alone decides, so the float cannot be supplied without also
            // supplying the boolean.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Vector3 op1 = ToLua.ToVector3(L, 1);
                System.Action op2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
                IsoTilemapGame.HexagonMapManagerInterface.SetCameraPosition(op1, op2);
                return 0;
            }
            else if (count == 3)
            {
                UnityEngine.Vector3 op1 = ToLua.ToVector3(L, 1);
                System.Action op2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
                bool op3 = LuaDLL.luaL_checkboolean(L, 3);
                IsoTilemapGame.HexagonMapManagerInterface.SetCameraPosition(op1, op2, op3);
                return 0;
            }
            else if (count == 4)
            {
                UnityEngine.Vector3 op1 = ToLua.ToVector3(L, 1);
                System.Action op2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
                bool op3 = LuaDLL.luaL_checkboolean(L, 3);
                float op4 = (float)LuaDLL.luaL_checknumber(L, 4);
                IsoTilemapGame.HexagonMapManagerInterface.SetCameraPosition(op1, op2, op3, op4);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.HexagonMapManagerInterface.SetCameraPosition");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetCameraPositionByPath(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                // Position 1 must be a table of Vector3 values; CheckStructArray raises for
                // anything else.
                UnityEngine.Vector3[] op1 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 1);
                System.Action op2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
                IsoTilemapGame.HexagonMapManagerInterface.SetCameraPositionByPath(op1, op2);
                return 0;
            }
            else if (count == 3)
            {
                UnityEngine.Vector3[] op1 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 1);
                System.Action op2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
                float op3 = (float)LuaDLL.luaL_checknumber(L, 3);
                IsoTilemapGame.HexagonMapManagerInterface.SetCameraPositionByPath(op1, op2, op3);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.HexagonMapManagerInterface.SetCameraPositionByPath");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int StopCameraMove(IntPtr L)
    {
        try
        {
            // Takes no arguments and returns nothing.
            ToLua.CheckArgsCount(L, 0);
            IsoTilemapGame.HexagonMapManagerInterface.StopCameraMove();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetCameraStop(IntPtr L)
    {
        try
        {
            // This is the only wrapper here whose overload choice includes a count of zero. With 0
            // arguments the parameterless overload runs, and with 1 the argument must be a
            // boolean.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                IsoTilemapGame.HexagonMapManagerInterface.SetCameraStop();
                return 0;
            }
            else if (count == 1)
            {
                bool op1 = LuaDLL.luaL_checkboolean(L, 1);
                IsoTilemapGame.HexagonMapManagerInterface.SetCameraStop(op1);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.HexagonMapManagerInterface.SetCameraStop");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ScreenToWorldPoint(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            UnityEngine.Vector3 op1 = ToLua.ToVector3(L, 1);
            UnityEngine.Vector3 o = IsoTilemapGame.HexagonMapManagerInterface.ScreenToWorldPoint(op1);
            // ToLua.Push converts the Vector3 result back into a Lua vector value, so Lua can pass
            // it straight into another call that reads a Vector3, such as ScreenPointToCell.
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WorldToScreenPoint(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            UnityEngine.Vector3 op1 = ToLua.ToVector3(L, 1);
            UnityEngine.Vector3 o = IsoTilemapGame.HexagonMapManagerInterface.WorldToScreenPoint(op1);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetCellCenterWorld(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Both overloads take a Vector3 and a number truncated to int. The three-argument form
            // adds a boolean, and both return a Vector3.
            if (count == 2)
            {
                UnityEngine.Vector3 op1 = ToLua.ToVector3(L, 1);
                int op2 = (int)LuaDLL.luaL_checknumber(L, 2);
                UnityEngine.Vector3 o = IsoTilemapGame.HexagonMapManagerInterface.GetCellCenterWorld(op1, op2);
                ToLua.Push(L, o);
                return 1;
            }
            else if (count == 3)
            {
                UnityEngine.Vector3 op1 = ToLua.ToVector3(L, 1);
                int op2 = (int)LuaDLL.luaL_checknumber(L, 2);
                bool op3 = LuaDLL.luaL_checkboolean(L, 3);
                UnityEngine.Vector3 o = IsoTilemapGame.HexagonMapManagerInterface.GetCellCenterWorld(op1, op2, op3);
                ToLua.Push(L, o);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.HexagonMapManagerInterface.GetCellCenterWorld");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ScreenPointToCell(IntPtr L)
    {
        try
        {
            // Exactly three arguments: a screen position followed by two numbers, each truncated
            // to int.
            ToLua.CheckArgsCount(L, 3);
            UnityEngine.Vector3 op1 = ToLua.ToVector3(L, 1);
            int op2 = (int)LuaDLL.luaL_checknumber(L, 2);
            int op3 = (int)LuaDLL.luaL_checknumber(L, 3);
            UnityEngine.Vector3Int o = IsoTilemapGame.HexagonMapManagerInterface.ScreenPointToCell(op1, op2, op3);
            // The Vector3Int result is pushed with PushValue. It can be passed back unchanged to
            // GetTileColor, SetTileHeight or SetSurfaceAnimatorEnable, each of which reads a
            // Vector3Int at position 1.
            ToLua.PushValue(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WorldPointToCell(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            UnityEngine.Vector3 op1 = ToLua.ToVector3(L, 1);
            int op2 = (int)LuaDLL.luaL_checknumber(L, 2);
            int op3 = (int)LuaDLL.luaL_checknumber(L, 3);
            // Uses the same shape as ScreenPointToCell, starting from a world position instead of
            // a screen position.
            UnityEngine.Vector3Int o = IsoTilemapGame.HexagonMapManagerInterface.WorldPointToCell(op1, op2, op3);
            ToLua.PushValue(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Vector3ToVector3Int(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            UnityEngine.Vector3 op1 = ToLua.ToVector3(L, 1);
            // The conversion to integer coordinates is done entirely by the forwarded method. This
            // wrapper only reads the Vector3 and pushes the resulting Vector3Int.
            UnityEngine.Vector3Int o = IsoTilemapGame.HexagonMapManagerInterface.Vector3ToVector3Int(op1);
            ToLua.PushValue(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Vector3IntToVector3(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // Reads the argument as a Vector3Int, the reverse of the wrapper above, and pushes the
            // Vector3 that comes back.
            UnityEngine.Vector3Int op1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 1);
            UnityEngine.Vector3 o = IsoTilemapGame.HexagonMapManagerInterface.Vector3IntToVector3(op1);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsCanMove(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            UnityEngine.Vector3 op1 = ToLua.ToVector3(L, 1);
            bool o = IsoTilemapGame.HexagonMapManagerInterface.IsCanMove(op1);
            // Pushes the result as a Lua boolean, so Lua receives true or false rather than a
            // number.
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetPosition(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // A count of 2 forwards an id and a position, and a count of 3 adds a number truncated
            // to int.
            if (count == 2)
            {
                int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
                UnityEngine.Vector3 op2 = ToLua.ToVector3(L, 2);
                IsoTilemapGame.HexagonMapManagerInterface.SetPosition(op1, op2);
                return 0;
            }
            else if (count == 3)
            {
                int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
                UnityEngine.Vector3 op2 = ToLua.ToVector3(L, 2);
                int op3 = (int)LuaDLL.luaL_checknumber(L, 3);
                IsoTilemapGame.HexagonMapManagerInterface.SetPosition(op1, op2, op3);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.HexagonMapManagerInterface.SetPosition");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetCameraBackgroudColor(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // The colour is passed as a string and forwarded untouched; any parsing happens in the
            // forwarded method.
            string op1 = ToLua.CheckString(L, 1);
            IsoTilemapGame.HexagonMapManagerInterface.SetCameraBackgroudColor(op1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetMainCameratransform(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            // The Transform is pushed as a Unity object reference, so Lua can read and change it
            // through its members.
            UnityEngine.Transform o = IsoTilemapGame.HexagonMapManagerInterface.GetMainCameratransform();
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBgCameratransform(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            // Works like GetMainCameratransform, but calls the forwarded method for the other
            // camera's Transform.
            UnityEngine.Transform o = IsoTilemapGame.HexagonMapManagerInterface.GetBgCameratransform();
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetScale(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // Exactly two arguments: an id truncated to int and a Vector3.
            int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
            UnityEngine.Vector3 op2 = ToLua.ToVector3(L, 2);
            IsoTilemapGame.HexagonMapManagerInterface.SetScale(op1, op2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetRole(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
            // The Entity result is pushed with the general Push overload, unlike the PushSealed
            // calls used for the List, the Sequence and the GameObject in this file.
            EntitySystem.Entity o = IsoTilemapGame.HexagonMapManagerInterface.GetRole(op1);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetRoleSprite(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // The three overloads share an int and two strings. A count of 4 adds one float and a
            // count of 5 adds a second, so the count alone picks the form.
            if (count == 3)
            {
                int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
                string op2 = ToLua.CheckString(L, 2);
                string op3 = ToLua.CheckString(L, 3);
                IsoTilemapGame.HexagonMapManagerInterface.SetRoleSprite(op1, op2, op3);
                return 0;
            }
            else if (count == 4)
            {
                int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
                string op2 = ToLua.CheckString(L, 2);
                string op3 = ToLua.CheckString(L, 3);
                float op4 = (float)LuaDLL.luaL_checknumber(L, 4);
                IsoTilemapGame.HexagonMapManagerInterface.SetRoleSprite(op1, op2, op3, op4);
                return 0;
            }
            else if (count == 5)
            {
                int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
                string op2 = ToLua.CheckString(L, 2);
                string op3 = ToLua.CheckString(L, 3);
                float op4 = (float)LuaDLL.luaL_checknumber(L, 4);
                float op5 = (float)LuaDLL.luaL_checknumber(L, 5);
                IsoTilemapGame.HexagonMapManagerInterface.SetRoleSprite(op1, op2, op3, op4, op5);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.HexagonMapManagerInterface.SetRoleSprite");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetMapBorder(IntPtr L)
    {
        try
        {
            // Seven floats in fixed order, each narrowed from a Lua double. All seven are checked
            // before the call, so one bad value, say at position 5, stops the forwarded method
            // from seeing any of them.
            ToLua.CheckArgsCount(L, 7);
            float op1 = (float)LuaDLL.luaL_checknumber(L, 1);
            float op2 = (float)LuaDLL.luaL_checknumber(L, 2);
            float op3 = (float)LuaDLL.luaL_checknumber(L, 3);
            float op4 = (float)LuaDLL.luaL_checknumber(L, 4);
            float op5 = (float)LuaDLL.luaL_checknumber(L, 5);
            float op6 = (float)LuaDLL.luaL_checknumber(L, 6);
            float op7 = (float)LuaDLL.luaL_checknumber(L, 7);
            IsoTilemapGame.HexagonMapManagerInterface.SetMapBorder(op1, op2, op3, op4, op5, op6, op7);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetMoveCameraBorder(IntPtr L)
    {
        try
        {
            // Exactly four floats, each checked and narrowed before the call.
            ToLua.CheckArgsCount(L, 4);
            float op1 = (float)LuaDLL.luaL_checknumber(L, 1);
            float op2 = (float)LuaDLL.luaL_checknumber(L, 2);
            float op3 = (float)LuaDLL.luaL_checknumber(L, 3);
            float op4 = (float)LuaDLL.luaL_checknumber(L, 4);
            IsoTilemapGame.HexagonMapManagerInterface.SetMoveCameraBorder(op1, op2, op3, op4);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetGridSize(IntPtr L)
    {
        try
        {
            // Exactly three floats, each checked and narrowed before the call.
            ToLua.CheckArgsCount(L, 3);
            float op1 = (float)LuaDLL.luaL_checknumber(L, 1);
            float op2 = (float)LuaDLL.luaL_checknumber(L, 2);
            float op3 = (float)LuaDLL.luaL_checknumber(L, 3);
            IsoTilemapGame.HexagonMapManagerInterface.SetGridSize(op1, op2, op3);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetTileColor(IntPtr L)
    {
        try
        {
            // Six arguments: a Vector3 position, a number truncated to int, then four floats
            // forwarded in the order given.
            ToLua.CheckArgsCount(L, 6);
            UnityEngine.Vector3 op1 = ToLua.ToVector3(L, 1);
            int op2 = (int)LuaDLL.luaL_checknumber(L, 2);
            float op3 = (float)LuaDLL.luaL_checknumber(L, 3);
            float op4 = (float)LuaDLL.luaL_checknumber(L, 4);
            float op5 = (float)LuaDLL.luaL_checknumber(L, 5);
            float op6 = (float)LuaDLL.luaL_checknumber(L, 6);
            IsoTilemapGame.HexagonMapManagerInterface.SetTileColor(op1, op2, op3, op4, op5, op6);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetTileColor(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // GetTileColor reads its position as a Vector3Int, whereas SetTileColor reads a
            // Vector3. Lua callers therefore pass different value types to the getter and the
            // setter.
            UnityEngine.Vector3Int op1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 1);
            int op2 = (int)LuaDLL.luaL_checknumber(L, 2);
            // The Color result is converted back by ToLua.Push into a Lua-side colour value.
            UnityEngine.Color o = IsoTilemapGame.HexagonMapManagerInterface.GetTileColor(op1, op2);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetTileAddColor(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            UnityEngine.Vector3 op1 = ToLua.ToVector3(L, 1);
            // Reads a Color from position 2 with ToColor, between a Vector3 position and a number
            // truncated to int.
            UnityEngine.Color op2 = ToLua.ToColor(L, 2);
            int op3 = (int)LuaDLL.luaL_checknumber(L, 3);
            IsoTilemapGame.HexagonMapManagerInterface.SetTileAddColor(op1, op2, op3);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetTileAddColorList(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            // Three tables are converted separately: Vector3 positions, colours and ints. Their
            // lengths are not compared here, so any pairing of the i-th entries across the three
            // arrays is up to the forwarded method.
            UnityEngine.Vector3[] op1 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 1);
            UnityEngine.Color[] op2 = ToLua.CheckStructArray<UnityEngine.Color>(L, 2);
            int[] op3 = ToLua.CheckNumberArray<int>(L, 3);
            IsoTilemapGame.HexagonMapManagerInterface.SetTileAddColorList(op1, op2, op3);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetTileHeight(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            // Exactly three arguments: a Vector3Int cell, a number truncated to int, and a float.
            UnityEngine.Vector3Int op1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 1);
            int op2 = (int)LuaDLL.luaL_checknumber(L, 2);
            float op3 = (float)LuaDLL.luaL_checknumber(L, 3);
            IsoTilemapGame.HexagonMapManagerInterface.SetTileHeight(op1, op2, op3);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RunSurfaceSpriteAnimator(IntPtr L)
    {
        try
        {
            // Five fixed arguments, ending in a callback converted to System.Action. A count of 4,
            // with the callback omitted, raises before conversion.
            ToLua.CheckArgsCount(L, 5);
            UnityEngine.Vector3 op1 = ToLua.ToVector3(L, 1);
            int op2 = (int)LuaDLL.luaL_checknumber(L, 2);
            string op3 = ToLua.CheckString(L, 3);
            int op4 = (int)LuaDLL.luaL_checknumber(L, 4);
            System.Action op5 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
            IsoTilemapGame.HexagonMapManagerInterface.RunSurfaceSpriteAnimator(op1, op2, op3, op4, op5);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CreateFogObject(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
            UnityEngine.Vector3 op2 = ToLua.ToVector3(L, 2);
            // The int returned by the forwarded call is pushed as a Lua integer, and the 1 below
            // reports that single result.
            int o = IsoTilemapGame.HexagonMapManagerInterface.CreateFogObject(op1, op2);
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CreateFogObjectAbName(IntPtr L)
    {
        try
        {
            // A count of 3 forwards two strings and a position. A count of 4 adds a callback of
            // type Action<int>, whose Lua function must accept one number. Both forms push an int
            // result.
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                string op1 = ToLua.CheckString(L, 1);
                string op2 = ToLua.CheckString(L, 2);
                UnityEngine.Vector3 op3 = ToLua.ToVector3(L, 3);
                int o = IsoTilemapGame.HexagonMapManagerInterface.CreateFogObjectAbName(op1, op2, op3);
                LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            else if (count == 4)
            {
                string op1 = ToLua.CheckString(L, 1);
                string op2 = ToLua.CheckString(L, 2);
                UnityEngine.Vector3 op3 = ToLua.ToVector3(L, 3);
                System.Action<int> op4 = (System.Action<int>)ToLua.CheckDelegate<System.Action<int>>(L, 4);
                int o = IsoTilemapGame.HexagonMapManagerInterface.CreateFogObjectAbName(op1, op2, op3, op4);
                LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.HexagonMapManagerInterface.CreateFogObjectAbName");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetFogObject(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
            UnityEngine.GameObject o = IsoTilemapGame.HexagonMapManagerInterface.GetFogObject(op1);
            // The GameObject is pushed with PushSealed as a Unity object reference.
            ToLua.PushSealed(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RemoveFogObject(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
            // One number, truncated to int, is forwarded, and nothing is returned.
            IsoTilemapGame.HexagonMapManagerInterface.RemoveFogObject(op1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RunFogObjectAnimator(IntPtr L)
    {
        try
        {
            // Four fixed arguments: a number truncated to int, a string, another int, and a
            // callback converted to System.Action.
            ToLua.CheckArgsCount(L, 4);
            int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
            string op2 = ToLua.CheckString(L, 2);
            int op3 = (int)LuaDLL.luaL_checknumber(L, 3);
            System.Action op4 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
            IsoTilemapGame.HexagonMapManagerInterface.RunFogObjectAnimator(op1, op2, op3, op4);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetFogObjectAnimatorInt(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
            string op2 = ToLua.CheckString(L, 2);
            // Here the third argument is truncated to int, while SetFogObjectAnimatorFloat below
            // narrows it to float. Passing 2.5 therefore reaches this call as 2 but reaches the
            // float variant as 2.5.
            int op3 = (int)LuaDLL.luaL_checknumber(L, 3);
            IsoTilemapGame.HexagonMapManagerInterface.SetFogObjectAnimatorInt(op1, op2, op3);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetFogObjectAnimatorFloat(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
            string op2 = ToLua.CheckString(L, 2);
            // Same shape as SetFogObjectAnimatorInt, except that the value keeps its fraction as a
            // float.
            float op3 = (float)LuaDLL.luaL_checknumber(L, 3);
            IsoTilemapGame.HexagonMapManagerInterface.SetFogObjectAnimatorFloat(op1, op2, op3);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int PlayEffect(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // Exactly two arguments: a number truncated to int and a Vector3 position.
            int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
            UnityEngine.Vector3 op2 = ToLua.ToVector3(L, 2);
            IsoTilemapGame.HexagonMapManagerInterface.PlayEffect(op1, op2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetEntityRootActive(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // Only a Lua boolean is accepted here.
            bool op1 = LuaDLL.luaL_checkboolean(L, 1);
            IsoTilemapGame.HexagonMapManagerInterface.SetEntityRootActive(op1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetSurfaceAnimatorEnable(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            UnityEngine.Vector3Int op1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 1);
            // CheckObject raises unless position 2 holds a HexMapLayer, and the cast then unwraps
            // it. This is the only argument in the file read through CheckObject.
            IsoTilemapGame.HexMapLayer op2 = (IsoTilemapGame.HexMapLayer)ToLua.CheckObject(L, 2, typeof(IsoTilemapGame.HexMapLayer));
            bool op3 = LuaDLL.luaL_checkboolean(L, 3);
            IsoTilemapGame.HexagonMapManagerInterface.SetSurfaceAnimatorEnable(op1, op2, op3);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetFogObjectAnimatorEnable(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            int op1 = (int)LuaDLL.luaL_checknumber(L, 1);
            // Exactly two arguments: a number truncated to int and a boolean, with nothing
            // returned.
            bool op2 = LuaDLL.luaL_checkboolean(L, 2);
            IsoTilemapGame.HexagonMapManagerInterface.SetFogObjectAnimatorEnable(op1, op2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

}
