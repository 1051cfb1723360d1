/// <summary>
/// Exposes MonsterEntity to Lua under MoveableEntity, adding two methods and the equality and
/// string metamethods. Both methods require exactly four stack values: the object in slot 1 and
/// three arguments. Each value maps one to one onto the C# call's parameters.
/// </summary>
public class obdeRex_MonsterEntityWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(obdeRex.MonsterEntity), typeof(obdeRex.MoveableEntity));
		L.RegFunction("EnablePlaceCheck", EnablePlaceCheck);
		L.RegFunction("GetZAxisEdgePosition", GetZAxisEdgePosition);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int EnablePlaceCheck(System.IntPtr L)
	{
		try
		{
			// A call with any other count, for example three floats without the object, is
			// rejected before any argument is read.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			obdeRex.MonsterEntity obj = (obdeRex.MonsterEntity)LuaInterface.ToLua.CheckObject<obdeRex.MonsterEntity>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.EnablePlaceCheck(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetZAxisEdgePosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			obdeRex.MonsterEntity obj = (obdeRex.MonsterEntity)LuaInterface.ToLua.CheckObject<obdeRex.MonsterEntity>(L, 1);
			// Slots 2 and 3 are read as Vector3 positions, and slot 4 must be a number.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Vector3 o = obj.GetZAxisEdgePosition(arg0, arg1, arg2);
			// The computed Vector3 is pushed back as a single value, so the Lua call gets one
			// return value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Uses Unity's overloaded Object equality rather than plain reference equality.
			bool o = obj == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
