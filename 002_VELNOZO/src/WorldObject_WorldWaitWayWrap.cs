/*
 * Registers WorldWaitWay with Lua as a class whose base is WorldMoveWay, adding a constructor
 * named New, GetMoment and string conversion. Lua code builds an instance with New and then calls
 * GetMoment on it with a process time, getting back a WorldMoveMoment object.
 */
using System;
using LuaInterface;
using UnityEngine;
using WorldObject;

public class WorldObject_WorldWaitWayWrap
{
	public static void Register(LuaState L)
	{
		// Naming WorldMoveWay as the base lets Lua find inherited members through the base class's
		// registration.
		L.BeginClass(typeof(WorldObject.WorldWaitWay), typeof(WorldObject.WorldMoveWay));
		L.RegFunction("GetMoment", GetMoment);
		L.RegFunction("New", _CreateWorldObject_WorldWaitWay);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWorldObject_WorldWaitWay(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Exactly three arguments are accepted: a position, a delay number and a Vector3Int
			// cell.
			if (count == 3)
			{
				UnityEngine.Vector3 _pos = ToLua.ToVector3(L, 1);
				float _delay = (float)LuaDLL.luaL_checknumber(L, 2);
				// The cell is checked through the Vector3Int stack conversion, which raises a Lua
				// error on a mismatch.
				UnityEngine.Vector3Int _cell = StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
				WorldObject.WorldWaitWay obj = new WorldObject.WorldWaitWay(_pos, _delay, _cell);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: WorldObject.WorldWaitWay.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMoment(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// A colon call such as way:GetMoment(t) passes the instance as argument 1, and
			// anything that is not a WorldWaitWay raises a Lua error.
			WorldObject.WorldWaitWay obj = (WorldObject.WorldWaitWay)ToLua.CheckObject<WorldObject.WorldWaitWay>(L, 1);
			float _processTime = (float)LuaDLL.luaL_checknumber(L, 2);
			WorldObject.WorldMoveMoment o = obj.GetMoment(_processTime);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
