/*
 * Exposes Lua.SequenceProxy to Lua through tolua. Register opens a class table whose base is
 * Lua.TweenProxy, binds each Lua name to a static callback and closes the table, so it has to run
 * while the LuaState is set up and before scripts use the type. Each callback checks the exact
 * number of stack arguments, with the proxy itself at index 1 for instance methods. It then
 * forwards to the SequenceProxy method of the same name and returns how many values it pushed. Any
 * C# exception, including a failed argument check, is caught and raised as a Lua error instead of
 * unwinding through native code.
 */
using System;
using LuaInterface;

public class Lua_SequenceProxyWrap
{
	public static void Register(LuaState L)
	{
		// Giving Lua.TweenProxy as the base type links this class table to the one for the base
		// type, so that class's members are reached from Lua through this one too.
		L.BeginClass(typeof(global::Lua.SequenceProxy), typeof(global::Lua.TweenProxy), null);
		L.RegFunction("Append", new LuaCSFunction(Append));
		L.RegFunction("Insert", new LuaCSFunction(Insert));
		L.RegFunction("Join", new LuaCSFunction(Join));
		L.RegFunction("Prepend", new LuaCSFunction(Prepend));
		L.RegFunction("AppendInterval", new LuaCSFunction(AppendInterval));
		L.RegFunction("AppendCallback", new LuaCSFunction(AppendCallback));
		L.RegFunction("SetLoops", new LuaCSFunction(SetLoops));
		// Lua code builds instances with SequenceProxy.New(), since the constructor is bound under
		// that name.
		L.RegFunction("New", new LuaCSFunction(_CreateLua_SequenceProxy));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a callback from native code, which is what lets the Lua
	/// DLL call it under AOT compilation; every bound function here carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLua_SequenceProxy(IntPtr L)
	{
		try
		{
			// Only an empty argument list is accepted; New(x) with any argument raises a Lua error
			// rather than ignoring the extra value.
			if (LuaDLL.lua_gettop(L) == 0)
			{
				global::Lua.SequenceProxy o = new global::Lua.SequenceProxy();
				// PushObject wraps the new proxy as userdata for Lua, and returning 1 tells Lua
				// that one result is on the stack.
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Lua.SequenceProxy.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Append(IntPtr L)
	{
		try
		{
			// The count includes the receiver, so seq:Append(t) is two arguments; any other count
			// raises an error, which the catch below turns into a Lua error.
			ToLua.CheckArgsCount(L, 2);
			global::Lua.SequenceProxy obj = (global::Lua.SequenceProxy)ToLua.CheckObject<global::Lua.SequenceProxy>(L, 1);
			global::Lua.TweenProxy b = (global::Lua.TweenProxy)ToLua.CheckObject<global::Lua.TweenProxy>(L, 2);
			obj.Append(b);
			// Nothing is pushed, so the Lua call returns no value and cannot be chained.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Insert(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::Lua.SequenceProxy obj = (global::Lua.SequenceProxy)ToLua.CheckObject<global::Lua.SequenceProxy>(L, 1);
			// luaL_checknumber yields a double that is narrowed to float, so seq:Insert(1.5, t)
			// passes 1.5f.
			float a = (float)LuaDLL.luaL_checknumber(L, 2);
			global::Lua.TweenProxy b = (global::Lua.TweenProxy)ToLua.CheckObject<global::Lua.TweenProxy>(L, 3);
			obj.Insert(a, b);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Join(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::Lua.SequenceProxy obj = (global::Lua.SequenceProxy)ToLua.CheckObject<global::Lua.SequenceProxy>(L, 1);
			global::Lua.TweenProxy b = (global::Lua.TweenProxy)ToLua.CheckObject<global::Lua.TweenProxy>(L, 2);
			obj.Join(b);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Prepend(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::Lua.SequenceProxy obj = (global::Lua.SequenceProxy)ToLua.CheckObject<global::Lua.SequenceProxy>(L, 1);
			global::Lua.TweenProxy b = (global::Lua.TweenProxy)ToLua.CheckObject<global::Lua.TweenProxy>(L, 2);
			obj.Prepend(b);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AppendInterval(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::Lua.SequenceProxy obj = (global::Lua.SequenceProxy)ToLua.CheckObject<global::Lua.SequenceProxy>(L, 1);
			float a = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.AppendInterval(a);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AppendCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::Lua.SequenceProxy obj = (global::Lua.SequenceProxy)ToLua.CheckObject<global::Lua.SequenceProxy>(L, 1);
			// CheckDelegate turns the Lua value at index 2 into a TweenCallback, so a plain Lua
			// function can be passed.
			global::DG.Tweening.TweenCallback a = (global::DG.Tweening.TweenCallback)ToLua.CheckDelegate<global::DG.Tweening.TweenCallback>(L, 2);
			obj.AppendCallback(a);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLoops(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::Lua.SequenceProxy obj = (global::Lua.SequenceProxy)ToLua.CheckObject<global::Lua.SequenceProxy>(L, 1);
			// The double is truncated toward zero, so a loop count of 2.9 passes 2 and -1.5 passes
			// -1.
			int a = (int)LuaDLL.luaL_checknumber(L, 2);
			// The non-generic CheckObject returns object, which is unboxed here, so the third
			// argument must be a LoopType value as exposed to Lua.
			global::DG.Tweening.LoopType b = (global::DG.Tweening.LoopType)ToLua.CheckObject(L, 3, typeof(global::DG.Tweening.LoopType));
			obj.SetLoops(a, b);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
