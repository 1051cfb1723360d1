/*
 * Exposes ReflectionInterface to Lua as a global library named ReflectionInterface, so scripts can
 * read and write fields and properties and invoke methods by type name and member name. Register
 * binds the Lua names to wrappers, and each wrapper unpacks arguments from the Lua stack and
 * forwards them. Target and value arguments are read with ToVarObject, so any Lua value, including
 * nil, reaches the reflection call. The setters and InvokeMethod pick an overload by argument
 * count and fill in the missing trailing argument themselves.
 */
using System;
using Lua;
using LuaInterface;

public class Lua_ReflectionInterfaceWrap
{
	/// <summary>
	/// Must run on the LuaState before scripts use ReflectionInterface.*; the registrations have to
	/// sit between BeginStaticLibs and EndStaticLibs.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ReflectionInterface");
		L.RegFunction("GetFieldValue", new LuaCSFunction(GetFieldValue));
		L.RegFunction("SetFieldValue", new LuaCSFunction(SetFieldValue));
		L.RegFunction("GetPropertyValue", new LuaCSFunction(GetPropertyValue));
		L.RegFunction("SetPropertyValue", new LuaCSFunction(SetPropertyValue));
		L.RegFunction("InvokeOverloadMethod", new LuaCSFunction(InvokeOverloadMethod));
		L.RegFunction("InvokeMethod", new LuaCSFunction(InvokeMethod));
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFieldValue(IntPtr L)
	{
		int result;
		try
		{
			// Takes four arguments in order: a type name, a member name, a number truncated to
			// int, and a target read as any Lua value.
			ToLua.CheckArgsCount(L, 4);
			string type = ToLua.CheckString(L, 1);
			string name = ToLua.CheckString(L, 2);
			double num = LuaDLL.luaL_checknumber(L, 3);
			object target = ToLua.ToVarObject(L, 4);
			object obj = ReflectionInterface.GetFieldValue(type, name, (int)num, target);
			// ToLua.Push chooses how to represent the returned object on the Lua stack from its
			// runtime type.
			ToLua.Push(L, obj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetFieldValue(IntPtr L)
	{
		int result;
		try
		{
			// The argument count selects the overload, so CheckArgsCount cannot be used here.
			int num = LuaDLL.lua_gettop(L);
			if (num == 5)
			{
				string type = ToLua.CheckString(L, 1);
				string name = ToLua.CheckString(L, 2);
				double num2 = LuaDLL.luaL_checknumber(L, 3);
				object target = ToLua.ToVarObject(L, 4);
				object value = ToLua.ToVarObject(L, 5);
				// With five arguments, an empty string is passed as type_index.
				ReflectionInterface.SetFieldValue(type, name, (int)num2, target, value, "");
				result = 0;
			}
			else if (num == 6)
			{
				string type2 = ToLua.CheckString(L, 1);
				string name2 = ToLua.CheckString(L, 2);
				double num3 = LuaDLL.luaL_checknumber(L, 3);
				object target2 = ToLua.ToVarObject(L, 4);
				object value2 = ToLua.ToVarObject(L, 5);
				// With six arguments, argument 6 must be a string and is passed as type_index.
				string type_index = ToLua.CheckString(L, 6);
				ReflectionInterface.SetFieldValue(type2, name2, (int)num3, target2, value2, type_index);
				result = 0;
			}
			else
			{
				// Any count other than 5 or 6 raises a Lua error naming this method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.ReflectionInterface.SetFieldValue");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPropertyValue(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			string type = ToLua.CheckString(L, 1);
			string name = ToLua.CheckString(L, 2);
			double num = LuaDLL.luaL_checknumber(L, 3);
			object target = ToLua.ToVarObject(L, 4);
			object obj = ReflectionInterface.GetPropertyValue(type, name, (int)num, target);
			ToLua.Push(L, obj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPropertyValue(IntPtr L)
	{
		int result;
		try
		{
			// Same five-or-six argument dispatch as SetFieldValue, forwarded to SetPropertyValue.
			int num = LuaDLL.lua_gettop(L);
			if (num == 5)
			{
				string type = ToLua.CheckString(L, 1);
				string name = ToLua.CheckString(L, 2);
				double num2 = LuaDLL.luaL_checknumber(L, 3);
				object target = ToLua.ToVarObject(L, 4);
				object value = ToLua.ToVarObject(L, 5);
				ReflectionInterface.SetPropertyValue(type, name, (int)num2, target, value, "");
				result = 0;
			}
			else if (num == 6)
			{
				string type2 = ToLua.CheckString(L, 1);
				string name2 = ToLua.CheckString(L, 2);
				double num3 = LuaDLL.luaL_checknumber(L, 3);
				object target2 = ToLua.ToVarObject(L, 4);
				object value2 = ToLua.ToVarObject(L, 5);
				string type_index = ToLua.CheckString(L, 6);
				ReflectionInterface.SetPropertyValue(type2, name2, (int)num3, target2, value2, type_index);
				result = 0;
			}
			else
			{
				// Raises a Lua error for any count other than 5 or 6.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.ReflectionInterface.SetPropertyValue");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InvokeOverloadMethod(IntPtr L)
	{
		int result;
		try
		{
			// Unlike InvokeMethod, this takes no numeric argument: type name, method name, target,
			// and a required parameter array.
			ToLua.CheckArgsCount(L, 4);
			string type = ToLua.CheckString(L, 1);
			string methodName = ToLua.CheckString(L, 2);
			object obj = ToLua.ToVarObject(L, 3);
			// CheckObjectArray raises a Lua error unless argument 4 converts to object[].
			object[] para = ToLua.CheckObjectArray(L, 4);
			object obj2 = ReflectionInterface.InvokeOverloadMethod(type, methodName, obj, para);
			ToLua.Push(L, obj2);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InvokeMethod(IntPtr L)
	{
		int result;
		try
		{
			// Four arguments call InvokeMethod with no parameter array; five arguments pass
			// argument 5 as the object[].
			int num = LuaDLL.lua_gettop(L);
			if (num == 4)
			{
				string type = ToLua.CheckString(L, 1);
				string methodName = ToLua.CheckString(L, 2);
				double num2 = LuaDLL.luaL_checknumber(L, 3);
				object target = ToLua.ToVarObject(L, 4);
				// Passes null for the parameters, so Lua can call this without building an empty
				// array.
				object obj = ReflectionInterface.InvokeMethod(type, methodName, (int)num2, target, null);
				ToLua.Push(L, obj);
				result = 1;
			}
			else if (num == 5)
			{
				string type2 = ToLua.CheckString(L, 1);
				string methodName2 = ToLua.CheckString(L, 2);
				double num3 = LuaDLL.luaL_checknumber(L, 3);
				object target2 = ToLua.ToVarObject(L, 4);
				object[] para = ToLua.CheckObjectArray(L, 5);
				object obj2 = ReflectionInterface.InvokeMethod(type2, methodName2, (int)num3, target2, para);
				ToLua.Push(L, obj2);
				result = 1;
			}
			else
			{
				// Raises a Lua error for any count other than 4 or 5.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.ReflectionInterface.InvokeMethod");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
