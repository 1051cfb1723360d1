/*
 * Exposes Lua.TweenerProxy to Lua as a subclass of Lua.TweenProxy, with a constructor and
 * SetLoops. It follows the same pattern as the SequenceProxy wrapper: check the arguments, forward
 * the call, and turn exceptions into Lua errors.
 */
using System;
using LuaInterface;

public class Lua_TweenerProxyWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(global::Lua.TweenerProxy), typeof(global::Lua.TweenProxy), null);
		L.RegFunction("SetLoops", new LuaCSFunction(SetLoops));
		L.RegFunction("New", new LuaCSFunction(_CreateLua_TweenerProxy));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLua_TweenerProxy(IntPtr L)
	{
		try
		{
			// Exactly one argument is accepted, a DOTween Tweener that is passed to the proxy's
			// constructor; any other count raises a Lua error.
			if(LuaDLL.lua_gettop(L) == 1)
			{
				DG.Tweening.Tweener a1 = (DG.Tweening.Tweener)ToLua.CheckObject<DG.Tweening.Tweener>(L, 1);
				global::Lua.TweenerProxy obj = new global::Lua.TweenerProxy(a1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Lua.TweenerProxy.New");
			}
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
			global::Lua.TweenerProxy obj = (global::Lua.TweenerProxy)ToLua.CheckObject<global::Lua.TweenerProxy>(L, 1);
			// The loop count is truncated toward zero as in the sequence wrapper, so 3.5 becomes
			// 3.
			int a = (int)LuaDLL.luaL_checknumber(L, 2);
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
