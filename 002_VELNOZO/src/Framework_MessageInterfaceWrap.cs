/*
 * Publishes Framework.MessageInterface to Lua as a static library for sending events and managing
 * listeners keyed by integer event IDs. The two send functions pick an overload by inspecting the
 * stack: a lone integer sends with no payload, and an integer followed by other values sends those
 * values as an object array. The listener functions convert a Lua function into a
 * MsgDispatcher.EventHandler before passing it on. Every callback turns C# exceptions into Lua
 * errors.
 */
using System;
using LuaInterface;
using MessageSystem;

public class Framework_MessageInterfaceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("MessageInterface");
		L.RegFunction("SendMessage", new LuaCSFunction(Framework_MessageInterfaceWrap.SendMessage));
		L.RegFunction("SendMessageDelay", new LuaCSFunction(Framework_MessageInterfaceWrap.SendMessageDelay));
		L.RegFunction("AddEventListener", new LuaCSFunction(Framework_MessageInterfaceWrap.AddEventListener));
		L.RegFunction("RemoveEventListener", new LuaCSFunction(Framework_MessageInterfaceWrap.RemoveEventListener));
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendMessage(IntPtr L)
	{
		int result;
		try
		{
			// num is the count of values Lua passed; there is no self here because the library is
			// static.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1 && TypeChecker.CheckTypes<int>(L, 1))
			{
				// The cast truncates the Lua number toward zero, so 3.9 sends event 3.
				int eventID = (int)LuaDLL.lua_tonumber(L, 1);
				Framework.MessageInterface.SendMessage(eventID);
				result = 0;
				return result;
			}
			// Example: SendMessage(10, "a", true) gives num 3, so ToParamsObject reads two values
			// starting at slot 2 into msgParams.
			if (TypeChecker.CheckTypes<int>(L, 1) && TypeChecker.CheckParamsType<object>(L, 2, num - 1))
			{
				int eventID2 = (int)LuaDLL.lua_tonumber(L, 1);
				object[] msgParams = ToLua.ToParamsObject(L, 2, num - 1);
				Framework.MessageInterface.SendMessage(eventID2, msgParams);
				result = 0;
				return result;
			}
			// Reached when slot 1 fails the integer check, for example SendMessage("x"), and this
			// raises a Lua error naming the method.
			result = LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.MessageInterface.SendMessage");
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendMessageDelay(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1 && TypeChecker.CheckTypes<int>(L, 1))
			{
				int eventID = (int)LuaDLL.lua_tonumber(L, 1);
				Framework.MessageInterface.SendMessageDelay(eventID);
				result = 0;
				return result;
			}
			// Same dispatch as SendMessage; only the forwarded MessageInterface method differs.
			if (TypeChecker.CheckTypes<int>(L, 1) && TypeChecker.CheckParamsType<object>(L, 2, num - 1))
			{
				int eventID2 = (int)LuaDLL.lua_tonumber(L, 1);
				object[] msgParams = ToLua.ToParamsObject(L, 2, num - 1);
				Framework.MessageInterface.SendMessageDelay(eventID2, msgParams);
				result = 0;
				return result;
			}
			result = LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.MessageInterface.SendMessageDelay");
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddEventListener(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int eventID = (int)LuaDLL.luaL_checknumber(L, 1);
			// CheckDelegate raises a Lua error unless slot 2 can be turned into an EventHandler.
			MsgDispatcher.EventHandler handler = (MsgDispatcher.EventHandler)ToLua.CheckDelegate<MsgDispatcher.EventHandler>(L, 2);
			Framework.MessageInterface.AddEventListener(eventID, handler);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveEventListener(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int eventID = (int)LuaDLL.luaL_checknumber(L, 1);
			// Removal converts slot 2 again the same way; whether it matches an earlier listener
			// is decided by the delegate conversion and MessageInterface.
			MsgDispatcher.EventHandler handler = (MsgDispatcher.EventHandler)ToLua.CheckDelegate<MsgDispatcher.EventHandler>(L, 2);
			Framework.MessageInterface.RemoveEventListener(eventID, handler);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
