/****************************************************
	文件：IsoTilemapGame_MapManagerInterfaceWrap.cs
    功能：自动生成代码工具生成，不要直接修改！！！
 *****************************************************/

using System;
using LuaInterface;

//非继承型基础类工具包裹导出代码
public partial class IsoTilemapGame_MapManagerInterfaceWrap
{
    /// <summary>
    /// Wrapper that forwards to MapManagerInterface.IsCanMove and returns its boolean to Lua. It
    /// takes the raw Lua state pointer, reads its arguments from the Lua stack, and returns how
    /// many results it pushed. The MonoPInvokeCallback attribute marks it as a static method that
    /// native Lua code may call back into, which ahead-of-time builds need for methods handed over
    /// as native function pointers.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IsCanMove(System.IntPtr L)
    {
        // Everything runs inside the try, so an exception from argument conversion or from the
        // forwarded call is caught below rather than escaping a method that native code called.
        try
        {
            // lua_gettop gives the number of arguments the Lua caller passed, including explicit
            // nils, and the overload is picked by that count alone, never by argument types.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Two arguments call the two-parameter IsCanMove; three call the form with a trailing
            // integer; any other count falls through to the error branch, so a Lua call with one
            // argument fails instead of using a default.
            if (count == 2)
            {
                // Lua stack indices start at 1 for the first argument. luaL_checknumber reads a
                // double, and the C# cast to Int32 truncates toward zero, so a Lua value of 3.9
                // becomes 3 and -2.7 becomes -2.
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
                // The second argument is read as a Vector3Int through the ToLua StackTraits helper
                // for that type, not through the numeric reader used for plain integers.
                UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
                System.Boolean o = IsoTilemapGame.MapManagerInterface.IsCanMove(arg0, arg1);
                // The boolean result is pushed as a Lua boolean, and the return value of 1 tells
                // Lua that exactly one result sits on the stack.
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 3)
            {
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
                UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
                // Only this branch reads index 3. It is truncated to Int32 the same way as index
                // 1.
                System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                System.Boolean o = IsoTilemapGame.MapManagerInterface.IsCanMove(arg0, arg1, arg2);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                // luaL_throw raises a Lua error whose message names the forwarded method.
                // Returning its value keeps the method's int signature on this path.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.IsCanMove");
            }
        }
        catch (Exception e)
        {
            // toluaL_exception turns the C# exception into a Lua error, so the Lua caller sees the
            // failure as an ordinary error that it can handle with pcall.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for MoveToPosition that accepts 4, 5 or 6 arguments. Each longer form keeps the
    /// earlier parameters in the same stack positions and appends one more: a Single at index 5,
    /// then an Int32 at index 6. Calls with 1 to 3 or more than 6 arguments are rejected.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int MoveToPosition(System.IntPtr L)
    {
        try
        {
            // The argument count chooses among the three MoveToPosition overloads. A Lua call that
            // passes nil for an optional trailing value still counts that slot, so it reaches the
            // longer overload and the numeric check there applies to the nil.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 4)
            {
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
                UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
                // Indices 3 and 4 must both be Lua functions. CheckLuaFunction wraps each one as a
                // LuaFunction object handed to the C# side, and when or whether these are invoked
                // is decided by MoveToPosition.
                LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
                LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
                System.Boolean o = IsoTilemapGame.MapManagerInterface.MoveToPosition(arg0, arg1, arg2, arg3);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 5)
            {
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
                UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
                LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
                LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
                // The double from Lua is narrowed to Single, so precision beyond float range is
                // lost; a Lua 0.1 arrives as the nearest float value.
                System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
                System.Boolean o = IsoTilemapGame.MapManagerInterface.MoveToPosition(arg0, arg1, arg2, arg3, arg4);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 6)
            {
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
                UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
                LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
                LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
                System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
                // The sixth argument is truncated to Int32 like the other integer parameters, so
                // 2.5 passes as 2.
                System.Int32 arg5 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
                System.Boolean o = IsoTilemapGame.MapManagerInterface.MoveToPosition(arg0, arg1, arg2, arg3, arg4, arg5);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                // Reached for any count other than 4, 5 or 6.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.MoveToPosition");
            }
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for FlyToPosition with a fixed signature: an Int32, a Vector3Int and one Lua
    /// function, returning a boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int FlyToPosition(System.IntPtr L)
    {
        try
        {
            // CheckArgsCount requires exactly three arguments. Unlike the count-based branching
            // above, it allows no alternative forms, so a fourth argument is an error rather than
            // being ignored.
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
            // Only one Lua function is taken here, compared with the two that MoveToPosition
            // requires.
            LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
            System.Boolean o = IsoTilemapGame.MapManagerInterface.FlyToPosition(arg0, arg1, arg2);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for SetRoleFlyArgs, which returns nothing to Lua. It takes three integers followed
    /// by one number narrowed to Single.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetRoleFlyArgs(System.IntPtr L)
    {
        try
        {
            // Exactly four arguments are required. Arguments are read in stack order from 1 to 4,
            // so a bad value at an earlier index stops the call before any later one is read.
            LuaInterface.ToLua.CheckArgsCount(L, 4);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
            // The fourth value is narrowed from double to Single; the first three are truncated to
            // Int32.
            System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
            IsoTilemapGame.MapManagerInterface.SetRoleFlyArgs(arg0, arg1, arg2, arg3);
            // Returning 0 pushes no results, so a Lua expression that assigns the call's value
            // receives nil.
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for StopMove with 1, 2 or 3 arguments. Each longer form appends one boolean to the
    /// previous one, and every form returns no results.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int StopMove(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // With one argument only the integer is forwarded, and the shorter StopMove overload
            // supplies whatever behaviour covers the missing flags.
            if (count == 1)
            {
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
                IsoTilemapGame.MapManagerInterface.StopMove(arg0);
                return 0;
            }
            else if (count == 2)
            {
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
                // Booleans are read with luaL_checkboolean, a different reader from the numeric
                // one used for index 1.
                System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
                IsoTilemapGame.MapManagerInterface.StopMove(arg0, arg1);
                return 0;
            }
            else if (count == 3)
            {
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
                System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
                System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
                IsoTilemapGame.MapManagerInterface.StopMove(arg0, arg1, arg2);
                return 0;
            }
            else
            {
                // Zero arguments, or more than three, end here with a Lua error.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.StopMove");
            }
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for GetTilemapObjectPosition: one integer in, one Vector3Int out.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetTilemapObjectPosition(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            UnityEngine.Vector3Int o = IsoTilemapGame.MapManagerInterface.GetTilemapObjectPosition(arg0);
            // PushValue is the push path used throughout this class for Vector3Int results, while
            // Vector3 results elsewhere go through Push.
            LuaInterface.ToLua.PushValue(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for GetTilemapObjectPosValue, which forwards the same single integer as
    /// GetTilemapObjectPosition but returns an Int32 array instead of a Vector3Int.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetTilemapObjectPosValue(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            System.Int32[] o = IsoTilemapGame.MapManagerInterface.GetTilemapObjectPosValue(arg0);
            // The Int32 array is pushed with ToLua.Push as a single result.
            LuaInterface.ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for GetObjectPlacePosition, with the same shape as GetTilemapObjectPosition: an
    /// integer in and a Vector3Int out, pushed with PushValue.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetObjectPlacePosition(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            UnityEngine.Vector3Int o = IsoTilemapGame.MapManagerInterface.GetObjectPlacePosition(arg0);
            LuaInterface.ToLua.PushValue(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for GetObjectPlacePosValue, the array-returning counterpart of
    /// GetObjectPlacePosition for the same integer argument.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetObjectPlacePosValue(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            System.Int32[] o = IsoTilemapGame.MapManagerInterface.GetObjectPlacePosValue(arg0);
            LuaInterface.ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for Vector3IntToArray. It takes a single Vector3Int and returns the Int32 array
    /// built by MapManagerInterface, letting Lua convert a position it already holds into the array
    /// form the PosValue getters return.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Vector3IntToArray(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            // The only argument is at index 1 and is read through the Vector3Int StackTraits
            // helper, so one plain number is not accepted in its place by this code path.
            UnityEngine.Vector3Int arg0 = StackTraits<UnityEngine.Vector3Int>.Check(L, 1);
            System.Int32[] o = IsoTilemapGame.MapManagerInterface.Vector3IntToArray(arg0);
            LuaInterface.ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for IsBuildingInBuffArea: exactly two integers in, both truncated from Lua numbers,
    /// and one boolean out.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IsBuildingInBuffArea(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.Boolean o = IsoTilemapGame.MapManagerInterface.IsBuildingInBuffArea(arg0, arg1);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for RunAnimator, which accepts either 2 or 4 arguments. There is no three-argument
    /// form, so a call with two integers and only the boolean flag is rejected by the error branch
    /// instead of defaulting the missing number.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int RunAnimator(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // With two arguments both are integers; with four, a boolean at index 3 and a Single
            // at index 4 are added.
            if (count == 2)
            {
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
                System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                IsoTilemapGame.MapManagerInterface.RunAnimator(arg0, arg1);
                return 0;
            }
            else if (count == 4)
            {
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
                System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
                // The fourth value is narrowed to Single, as with the other float parameters in
                // this class.
                System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
                IsoTilemapGame.MapManagerInterface.RunAnimator(arg0, arg1, arg2, arg3);
                return 0;
            }
            else
            {
                // Counts 0, 1, 3 and anything above 4 all end here.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.RunAnimator");
            }
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for StopAnimator: exactly one integer, no results returned.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int StopAnimator(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            IsoTilemapGame.MapManagerInterface.StopAnimator(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for SetSortingLayer: an integer and a string, no results returned.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetSortingLayer(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            // The second argument is read with ToLua.CheckString and forwarded as given; any
            // lookup of the layer by that string is left to SetSortingLayer.
            string arg1 = LuaInterface.ToLua.CheckString(L, 2);
            IsoTilemapGame.MapManagerInterface.SetSortingLayer(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for GetObjectLinkWithRoad, the only method in this class that takes no arguments.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetObjectLinkWithRoad(System.IntPtr L)
    {
        try
        {
            // CheckArgsCount(L, 0) rejects any argument, so even a call written with one explicit
            // nil fails, because lua_gettop counts that nil.
            LuaInterface.ToLua.CheckArgsCount(L, 0);
            System.Collections.Generic.List<int> o = IsoTilemapGame.MapManagerInterface.GetObjectLinkWithRoad();
            // The List<int> result is pushed with PushSealed as one value, rather than being
            // spread into separate Lua results.
            LuaInterface.ToLua.PushSealed(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for IsLinkWithRoad: one integer in, one boolean out.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IsLinkWithRoad(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            System.Boolean o = IsoTilemapGame.MapManagerInterface.IsLinkWithRoad(arg0);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for GetObjectAreaTR. It and the four methods after it, GetObjectAreaTL,
    /// GetObjectAreaBR, GetObjectAreaBL and GetObjectAreaC, share the same shape: one integer in
    /// and one Vector3 out. They differ only in which MapManagerInterface method is called.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetObjectAreaTR(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            // These area getters return a Vector3 with float components, not the Vector3Int used
            // by the position getters, and push it with ToLua.Push instead of PushValue.
            UnityEngine.Vector3 o = IsoTilemapGame.MapManagerInterface.GetObjectAreaTR(arg0);
            LuaInterface.ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetObjectAreaTL(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            // Same argument handling as GetObjectAreaTR; only the forwarded method differs.
            UnityEngine.Vector3 o = IsoTilemapGame.MapManagerInterface.GetObjectAreaTL(arg0);
            LuaInterface.ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetObjectAreaBR(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            // Same argument handling as GetObjectAreaTR; only the forwarded method differs.
            UnityEngine.Vector3 o = IsoTilemapGame.MapManagerInterface.GetObjectAreaBR(arg0);
            LuaInterface.ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetObjectAreaBL(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            // Same argument handling as GetObjectAreaTR; only the forwarded method differs.
            UnityEngine.Vector3 o = IsoTilemapGame.MapManagerInterface.GetObjectAreaBL(arg0);
            LuaInterface.ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetObjectAreaC(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            // Same argument handling as GetObjectAreaTR; only the forwarded method differs.
            UnityEngine.Vector3 o = IsoTilemapGame.MapManagerInterface.GetObjectAreaC(arg0);
            LuaInterface.ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for GetAreaIDByScreenPoint: an integer and a Vector2 in, an integer out.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetAreaIDByScreenPoint(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            // The Vector2 is read with ToLua.ToVector2 instead of a Check call, which is the only
            // argument in this class read that way.
            UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 2);
            System.Int32 o = IsoTilemapGame.MapManagerInterface.GetAreaIDByScreenPoint(arg0, arg1);
            // The Int32 result goes back through lua_pushinteger, so Lua receives a whole number
            // rather than a float.
            LuaInterface.LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for GetAreaID: an integer plus a Vector3Int cell in, and an integer pushed back.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetAreaID(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
            System.Int32 o = IsoTilemapGame.MapManagerInterface.GetAreaID(arg0, arg1);
            LuaInterface.LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for GetAreaIDByObject: one integer in, one integer out.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetAreaIDByObject(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            System.Int32 o = IsoTilemapGame.MapManagerInterface.GetAreaIDByObject(arg0);
            LuaInterface.LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for GetObjectType: one integer in, one integer out, with no conversion of the result
    /// beyond pushing it as a Lua integer.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetObjectType(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            System.Int32 o = IsoTilemapGame.MapManagerInterface.GetObjectType(arg0);
            LuaInterface.LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for GetNearbyPositionByDirection with 3, 4 or 5 arguments. The first three, an
    /// Int32, a Vector3Int and an Int32, are common to all forms; each longer form appends one more
    /// Int32. The result is always a Vector3Int.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetNearbyPositionByDirection(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // For example, a call with five arguments takes the third branch and forwards all five
            // values, each integer truncated from its Lua number.
            if (count == 3)
            {
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
                UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
                System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                UnityEngine.Vector3Int o = IsoTilemapGame.MapManagerInterface.GetNearbyPositionByDirection(arg0, arg1, arg2);
                // The Vector3Int result is pushed with PushValue, as in the other position
                // getters.
                LuaInterface.ToLua.PushValue(L, o);
                return 1;
            }
            else if (count == 4)
            {
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
                UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
                System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
                UnityEngine.Vector3Int o = IsoTilemapGame.MapManagerInterface.GetNearbyPositionByDirection(arg0, arg1, arg2, arg3);
                LuaInterface.ToLua.PushValue(L, o);
                return 1;
            }
            else if (count == 5)
            {
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
                UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
                System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
                System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
                UnityEngine.Vector3Int o = IsoTilemapGame.MapManagerInterface.GetNearbyPositionByDirection(arg0, arg1, arg2, arg3, arg4);
                LuaInterface.ToLua.PushValue(L, o);
                return 1;
            }
            else
            {
                // Fewer than three or more than five arguments end here.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.GetNearbyPositionByDirection");
            }
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for SetRoleMoveSpeed: an integer and a number narrowed to Single, no results
    /// returned.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetRoleMoveSpeed(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            IsoTilemapGame.MapManagerInterface.SetRoleMoveSpeed(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for SetTilemapObjectActive: an integer and a boolean, no results returned.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetTilemapObjectActive(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            IsoTilemapGame.MapManagerInterface.SetTilemapObjectActive(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for SetLockPlaceObject: an integer and a boolean, no results returned, with the same
    /// argument handling as SetTilemapObjectActive.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetLockPlaceObject(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            IsoTilemapGame.MapManagerInterface.SetLockPlaceObject(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for IsNearbyPosition, taking two Vector3Int cells first and then one or two
    /// integers. A count of 3 or 4 selects the overload, and the result is a boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IsNearbyPosition(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                // Here the first stack slot is a Vector3Int, not the leading integer most other
                // wrappers in this class read.
                UnityEngine.Vector3Int arg0 = StackTraits<UnityEngine.Vector3Int>.Check(L, 1);
                UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
                System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                System.Boolean o = IsoTilemapGame.MapManagerInterface.IsNearbyPosition(arg0, arg1, arg2);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 4)
            {
                UnityEngine.Vector3Int arg0 = StackTraits<UnityEngine.Vector3Int>.Check(L, 1);
                UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
                System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                // The fourth argument exists only in the longer overload and is truncated to
                // Int32.
                System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
                System.Boolean o = IsoTilemapGame.MapManagerInterface.IsNearbyPosition(arg0, arg1, arg2, arg3);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                // Any count other than 3 or 4 is rejected.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.IsNearbyPosition");
            }
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for CountDistance, taking two Vector3Int cells and an optional trailing integer, and
    /// returning an integer pushed with lua_pushinteger.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int CountDistance(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Two arguments use the overload without the integer, and three add it at index 3; any
            // other count is an error.
            if (count == 2)
            {
                UnityEngine.Vector3Int arg0 = StackTraits<UnityEngine.Vector3Int>.Check(L, 1);
                UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
                System.Int32 o = IsoTilemapGame.MapManagerInterface.CountDistance(arg0, arg1);
                LuaInterface.LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            else if (count == 3)
            {
                UnityEngine.Vector3Int arg0 = StackTraits<UnityEngine.Vector3Int>.Check(L, 1);
                UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
                System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                System.Int32 o = IsoTilemapGame.MapManagerInterface.CountDistance(arg0, arg1, arg2);
                LuaInterface.LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.CountDistance");
            }
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for IsCanMoveTo: an integer, two Vector3Int cells and an optional trailing integer,
    /// returning a boolean. It differs from IsCanMove by taking a second cell at index 3.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IsCanMoveTo(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Three arguments forward the cells alone; four add the integer read from index 4.
            if (count == 3)
            {
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
                UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
                UnityEngine.Vector3Int arg2 = StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
                System.Boolean o = IsoTilemapGame.MapManagerInterface.IsCanMoveTo(arg0, arg1, arg2);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 4)
            {
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
                UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
                UnityEngine.Vector3Int arg2 = StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
                System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
                System.Boolean o = IsoTilemapGame.MapManagerInterface.IsCanMoveTo(arg0, arg1, arg2, arg3);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.IsCanMoveTo");
            }
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Wrapper for FindAPositionCanMoveTo: an integer, a Vector3Int and an integer, plus an
    /// optional fourth integer. It returns a Vector3Int pushed with PushValue.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int FindAPositionCanMoveTo(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // As elsewhere, the overload depends only on how many values the Lua caller passed, so
            // the caller controls which C# form runs by adding or dropping the last argument.
            if (count == 3)
            {
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
                UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
                System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                UnityEngine.Vector3Int o = IsoTilemapGame.MapManagerInterface.FindAPositionCanMoveTo(arg0, arg1, arg2);
                LuaInterface.ToLua.PushValue(L, o);
                return 1;
            }
            else if (count == 4)
            {
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
                UnityEngine.Vector3Int arg1 = StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
                System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
                UnityEngine.Vector3Int o = IsoTilemapGame.MapManagerInterface.FindAPositionCanMoveTo(arg0, arg1, arg2, arg3);
                LuaInterface.ToLua.PushValue(L, o);
                return 1;
            }
            else
            {
                // Counts other than 3 or 4 reach this error, which names FindAPositionCanMoveTo in
                // its message.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.FindAPositionCanMoveTo");
            }
        }
        catch (Exception e)
        {
            // Exceptions raised while looking for a position are reported to Lua through
            // toluaL_exception in the same way as in every other wrapper here.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
