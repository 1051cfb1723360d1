/*
 * Exposes static tilemap-object calls to Lua scripts. Each callback reads its arguments from the
 * Lua stack by position, checks their types, and forwards them to the matching static method of
 * IsoTilemapGame.MapManagerInterface. The returned int is the number of values left on the stack
 * for Lua. A C# exception is caught and turned into a Lua error, so no exception propagates out of
 * a callback into the native Lua call. MoveToPositionEx is the only callback that accepts more
 * than one argument count and fills defaults for the arguments left off.
 */
using System;
using LuaInterface;

public partial class IsoTilemapGame_MapManagerInterfaceWrap
{
	/// <summary>
	/// Picks the overload from the stack size, and arguments not passed get defaults: 4 arguments
	/// mean delay 0f and order -1, 5 add the delay, and 6 add the order. For example, (3, pts, f1,
	/// f2, 0.5) gives num 5, delay 0.5 and order -1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MoveToPositionEx(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 4)
			{
				// luaL_checknumber returns a double, and the int cast truncates toward zero, so
				// 2.9 becomes index 2. Every int argument in this file is read this way.
				int nIndex = (int)LuaDLL.luaL_checknumber(L, 1);
				// Index 2 must hold an object of exactly this list type, or the check raises a Lua
				// argument error.
				System.Collections.Generic.List<UnityEngine.Vector3Int> points = (System.Collections.Generic.List<UnityEngine.Vector3Int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3Int>));
				LuaFunction onStepMoveCallBack = ToLua.CheckLuaFunction(L, 3);
				LuaFunction onArriveCallBack = ToLua.CheckLuaFunction(L, 4);
				IsoTilemapGame.MapManagerInterface.MoveToPositionEx(nIndex, points, onStepMoveCallBack, onArriveCallBack, 0f, -1);
				return 0;
			}
			else if (num == 5)
			{
				int nIndex2 = (int)LuaDLL.luaL_checknumber(L, 1);
				System.Collections.Generic.List<UnityEngine.Vector3Int> points2 = (System.Collections.Generic.List<UnityEngine.Vector3Int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3Int>));
				LuaFunction onStepMoveCallBack2 = ToLua.CheckLuaFunction(L, 3);
				LuaFunction onArriveCallBack2 = ToLua.CheckLuaFunction(L, 4);
				float initArriveDelayTime = (float)LuaDLL.luaL_checknumber(L, 5);
				IsoTilemapGame.MapManagerInterface.MoveToPositionEx(nIndex2, points2, onStepMoveCallBack2, onArriveCallBack2, initArriveDelayTime, -1);
				return 0;
			}
			else if (num == 6)
			{
				int nIndex3 = (int)LuaDLL.luaL_checknumber(L, 1);
				System.Collections.Generic.List<UnityEngine.Vector3Int> points3 = (System.Collections.Generic.List<UnityEngine.Vector3Int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3Int>));
				LuaFunction onStepMoveCallBack3 = ToLua.CheckLuaFunction(L, 3);
				LuaFunction onArriveCallBack3 = ToLua.CheckLuaFunction(L, 4);
				float initArriveDelayTime2 = (float)LuaDLL.luaL_checknumber(L, 5);
				int order = (int)LuaDLL.luaL_checknumber(L, 6);
				IsoTilemapGame.MapManagerInterface.MoveToPositionEx(nIndex3, points3, onStepMoveCallBack3, onArriveCallBack3, initArriveDelayTime2, order);
				return 0;
			}
			else
			{
				// Any other count, from 0 to 3 or 7 and above, gets this error instead of a
				// partial call.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.MoveToPositionEx");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTilemapObjectClickActive(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless there are exactly two arguments.
			ToLua.CheckArgsCount(L, 2);
			int guid = (int)LuaDLL.luaL_checknumber(L, 1);
			bool bActive = LuaDLL.luaL_checkboolean(L, 2);
			IsoTilemapGame.MapManagerInterface.SetTilemapObjectClickActive(guid, bActive);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPlaceObjectCover(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int guid = (int)LuaDLL.luaL_checknumber(L, 1);
			bool isCover = LuaDLL.luaL_checkboolean(L, 2);
			IsoTilemapGame.MapManagerInterface.SetPlaceObjectCover(guid, isCover);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetFindPathLimit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int nFindLimit = (int)LuaDLL.luaL_checknumber(L, 1);
			IsoTilemapGame.MapManagerInterface.SetFindPathLimit(nFindLimit);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAllTilemapObjectGUIDByTypeArray(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Reads the Lua argument at index 1 as an Int32 array of type codes.
			System.Int32[] typeArray = ToLua.CheckNumberArray<System.Int32>(L, 1);
			System.Int32[] o = IsoTilemapGame.MapManagerInterface.GetAllTilemapObjectGUIDByTypeArray(typeArray);
			// Pushes the whole result array as one value, which matches the 1 returned below.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetFreezeAnimationByTypeArray(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Takes the type codes first and the freeze flag second, both required by the count
			// check above.
			System.Int32[] typeArray = ToLua.CheckNumberArray<System.Int32>(L, 1);
			bool isFreeze = LuaDLL.luaL_checkboolean(L, 2);
			IsoTilemapGame.MapManagerInterface.SetFreezeAnimationByTypeArray(typeArray, isFreeze);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
