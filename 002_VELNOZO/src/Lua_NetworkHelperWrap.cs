/*
 * Exposes NetworkHelper socket, packet and reachability operations to Lua as a global library
 * named NetworkHelper. Register binds each Lua name to a wrapper that checks the arguments,
 * converts them from the Lua stack, and forwards them to NetworkHelper. Setter wrappers convert
 * Lua functions into C# delegates, so script callbacks can be invoked from the network layer.
 * Wrappers that only cause an effect return 0, meaning no values are pushed; getters push one
 * value. Exceptions are turned into Lua errors.
 */
using System;
using Lua;
using LuaInterface;
using NetWorkUnit;

public class Lua_NetworkHelperWrap
{
	/// <summary>
	/// Must run on the LuaState before scripts call NetworkHelper.*; each string is the exact name
	/// Lua uses.
	/// </summary>
	public static void Register(LuaState L)
	{
		// All RegFunction calls must fall between BeginStaticLibs and EndStaticLibs so they land
		// in the NetworkHelper table.
		L.BeginStaticLibs("NetworkHelper");
		L.RegFunction("InitNetWorkProtocolParser", new LuaCSFunction(InitNetWorkProtocolParser));
		L.RegFunction("Disconnect", new LuaCSFunction(Disconnect));
		L.RegFunction("Connect", new LuaCSFunction(Connect));
		L.RegFunction("SetOnSocketCommunicateDelegate", new LuaCSFunction(SetOnSocketCommunicateDelegate));
		L.RegFunction("SetOnSocketErrorEventDelegate", new LuaCSFunction(SetOnSocketErrorEventDelegate));
		L.RegFunction("SetOnSocketTimeoutDelegate", new LuaCSFunction(SetOnSocketTimeoutDelegate));
		L.RegFunction("Ping", new LuaCSFunction(Ping));
		L.RegFunction("SendSelf", new LuaCSFunction(SendSelf));
		L.RegFunction("Send", new LuaCSFunction(Send));
		L.RegFunction("GetNetPacket", new LuaCSFunction(GetNetPacket));
		L.RegFunction("GetCurrentInternetReachability", new LuaCSFunction(GetCurrentInternetReachability));
		L.RegFunction("SetWWWDownload", new LuaCSFunction(SetWWWDownload));
		L.RegFunction("GetIPAddress", new LuaCSFunction(GetIPAddress));
		L.EndStaticLibs();
	}

	/// <summary>
	/// Returning 0 tells Lua that this call produces no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitNetWorkProtocolParser(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string text = ToLua.CheckString(L, 1);
			NetworkHelper.InitNetWorkProtocolParser(text);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Disconnect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			double num = LuaDLL.luaL_checknumber(L, 1);
			// The connection identifier arrives as a Lua number and is truncated to int.
			NetworkHelper.Disconnect((int)num);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Connect(IntPtr L)
	{
		int result;
		try
		{
			// The overload is chosen by argument count instead of CheckArgsCount, because Connect
			// accepts either two or three arguments.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				string text = ToLua.CheckString(L, 1);
				double num2 = LuaDLL.luaL_checknumber(L, 2);
				// With two arguments, 0 is passed as the third Connect parameter.
				uint num3 = NetworkHelper.Connect(text, (int)num2, 0);
				// The uint returned by Connect is pushed as a Lua number so values above
				// int.MaxValue survive.
				LuaDLL.lua_pushnumber(L, num3);
				result = 1;
			}
			else if (num == 3)
			{
				string text2 = ToLua.CheckString(L, 1);
				double num4 = LuaDLL.luaL_checknumber(L, 2);
				double num5 = LuaDLL.luaL_checknumber(L, 3);
				// With three arguments, the third is truncated to int and passed through.
				uint num6 = NetworkHelper.Connect(text2, (int)num4, (int)num5);
				LuaDLL.lua_pushnumber(L, num6);
				result = 1;
			}
			else
			{
				// Any other count, such as 1 or 4, raises a Lua error naming this method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.NetworkHelper.Connect");
			}
		}
		catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetOnSocketCommunicateDelegate(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckDelegate raises a Lua error unless argument 1 can be turned into an
			// Action<uint>; the resulting delegate lets C# call back into the Lua function.
			Action<uint> onSocketCommunicateDelegate = (Action<uint>)ToLua.CheckDelegate<Action<uint>>(L, 1);
			NetworkHelper.SetOnSocketCommunicateDelegate(onSocketCommunicateDelegate);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetOnSocketErrorEventDelegate(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Same conversion as above, but into the error-event delegate type that
			// NetworkManagerBase declares.
			NetworkManagerBase.OnSocketErrorEventDelegate onSocketErrorEventDelegate = (NetworkManagerBase.OnSocketErrorEventDelegate)ToLua.CheckDelegate<NetworkManagerBase.OnSocketErrorEventDelegate>(L, 1);
			NetworkHelper.SetOnSocketErrorEventDelegate(onSocketErrorEventDelegate);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetOnSocketTimeoutDelegate(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetworkManagerBase.OnSocketTimeoutDelegate onSocketTimeoutDelegate = (NetworkManagerBase.OnSocketTimeoutDelegate)ToLua.CheckDelegate<NetworkManagerBase.OnSocketTimeoutDelegate>(L, 1);
			NetworkHelper.SetOnSocketTimeoutDelegate(onSocketTimeoutDelegate);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Ping(IntPtr L)
	{
		int result;
		try
		{
			// Expects four arguments in order: a string, two numbers narrowed from double to
			// float, and a callback that receives two strings and a float.
			ToLua.CheckArgsCount(L, 4);
			string text = ToLua.CheckString(L, 1);
			float num = (float)LuaDLL.luaL_checknumber(L, 2);
			float num2 = (float)LuaDLL.luaL_checknumber(L, 3);
			Action<string, string, float> action = (Action<string, string, float>)ToLua.CheckDelegate<Action<string, string, float>>(L, 4);
			NetworkHelper.Ping(text, num, num2, action);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendSelf(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error unless argument 1 is a NetPacket userdata.
			NetPacket p = (NetPacket)ToLua.CheckObject<NetPacket>(L, 1);
			NetworkHelper.SendSelf(p);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Send(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetPacket p = (NetPacket)ToLua.CheckObject<NetPacket>(L, 1);
			NetworkHelper.Send(p);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetNetPacket(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			double num = LuaDLL.luaL_checknumber(L, 1);
			double num2 = LuaDLL.luaL_checknumber(L, 2);
			// Both numbers are cast to byte, dropping any fraction, before being passed on.
			NetPacket netPacket = NetworkHelper.GetNetPacket((byte)num, (byte)num2);
			// PushObject hands the packet to Lua as userdata that refers to the C# object.
			ToLua.PushObject(L, netPacket);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCurrentInternetReachability(IntPtr L)
	{
		int result;
		try
		{
			// Raises a Lua error if any argument is passed; the int result is pushed as a Lua
			// integer.
			ToLua.CheckArgsCount(L, 0);
			int num = NetworkHelper.GetCurrentInternetReachability();
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetWWWDownload(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Raises a Lua error unless argument 1 is a Lua boolean.
			bool bEnable = LuaDLL.luaL_checkboolean(L, 1);
			NetworkHelper.SetWWWDownload(bEnable);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetIPAddress(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			double num = LuaDLL.luaL_checknumber(L, 1);
			// The number is truncated to int, and the helper's string result is pushed back to
			// Lua.
			string ipaddress = NetworkHelper.GetIPAddress((int)num);
			LuaDLL.lua_pushstring(L, ipaddress);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
