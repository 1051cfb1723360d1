/*
 * Exposes FightUnit.FightManager to Lua through tolua. Register declares the class, maps each
 * Lua-visible name to a static callback and pairs getters with setters for four fields. Each
 * callback reads its arguments from the Lua stack by position, with slot 1 holding the
 * FightManager instance for instance members. It then calls the matching C# member, pushes any
 * results and returns how many values it pushed. Exceptions from argument checks or from the
 * called member are caught and raised in Lua through toluaL_exception, so slot order must match
 * the order the Lua caller passes values.
 */
using System;
using LuaInterface;
using UnityEngine;
using FightUnit;
using System.Collections.Generic;

/// <summary>
/// Holds no state of its own; every member is static and works only on the Lua stack it is handed.
/// </summary>
public class FightUnit_FightManagerWrap
{
	public static void Register(LuaState L)
	{
		// Declares SharedSingletonBehaviour<FightManager> as the base type, so Lua sees
		// FightManager as deriving from it; every RegFunction and RegVar below must sit between
		// this call and EndClass.
		L.BeginClass(typeof(FightUnit.FightManager), typeof(Common.SharedSingletonBehaviour<FightUnit.FightManager>));
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("AddEntity", AddEntity);
		L.RegFunction("Add3DEntity", Add3DEntity);
		L.RegFunction("RemoveEntity", RemoveEntity);
		L.RegFunction("PreLoadAssetArray", PreLoadAssetArray);
		L.RegFunction("PreLoadEffect", PreLoadEffect);
		L.RegFunction("CleanCache", CleanCache);
		L.RegFunction("PlayEffect", PlayEffect);
		L.RegFunction("PlayCameraEffect", PlayCameraEffect);
		L.RegFunction("PlayMoveEffect", PlayMoveEffect);
		L.RegFunction("ClearStage", ClearStage);
		L.RegFunction("CleanEntity", CleanEntity);
		L.RegFunction("SetSelectMask", SetSelectMask);
		L.RegFunction("SetSelectEntity", SetSelectEntity);
		L.RegFunction("RegisterTouch", RegisterTouch);
		L.RegFunction("FocusHolePlace", FocusHolePlace);
		L.RegFunction("Focus", Focus);
		L.RegFunction("RayHitEntity", RayHitEntity);
		L.RegFunction("GenDynamicAltlas", GenDynamicAltlas);
		L.RegFunction("ReleaseDynamicAltlas", ReleaseDynamicAltlas);
		L.RegFunction("SetEntityTroops", SetEntityTroops);
		L.RegFunction("SetJunZhengDeathCount", SetJunZhengDeathCount);
		L.RegFunction("SetJunZhengLiveProgress", SetJunZhengLiveProgress);
		L.RegFunction("GetJunZhengSize", GetJunZhengSize);
		// Binds the Lua __eq metamethod, so Lua == between two of these values runs op_Equality
		// instead of plain userdata identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar turns a C# field into a Lua property: reading obj.fightCamera calls the getter,
		// assigning to it calls the setter.
		L.RegVar("fightCamera", get_fightCamera, set_fightCamera);
		L.RegVar("fightStage", get_fightStage, set_fightStage);
		L.RegVar("fightSubStage", get_fightSubStage, set_fightSubStage);
		L.RegVar("LookAtCamera", get_LookAtCamera, set_LookAtCamera);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method back under ahead-of-time
	/// compilation; every callback here carries it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// Zero arguments are required, so this must be called as FightManager.GetInstance(); a
			// colon call that passes a self value gives a count of 1 and fails the check.
			ToLua.CheckArgsCount(L, 0);
			FightUnit.FightManager o = FightUnit.FightManager.GetInstance();
			// The returned 1 tells Lua that one value, the instance, was pushed.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			// Passes the exception to tolua, which raises it as a Lua error instead of letting it
			// cross the native boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddEntity(IntPtr L)
	{
		try
		{
			// The overload is picked by stack size including self: obj:AddEntity(id, arr, pos,
			// flag, n) gives 6, adding a float gives 7, adding a callback gives 8.
			int count = LuaDLL.lua_gettop(L);

			if (count == 6)
			{
				FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
				// luaL_checknumber yields a double and the Int32 cast truncates toward zero, so
				// 3.7 from Lua arrives as 3.
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				// CheckNumberArray converts the value in slot 3 into a new int[] for the call.
				int[] arg1 = ToLua.CheckNumberArray<int>(L, 3);
				Vector3 arg2 = ToLua.ToVector3(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				Int32 arg4 = (Int32)LuaDLL.luaL_checknumber(L, 6);
				EntitySystem.Entity o = obj.AddEntity(arg0, arg1, arg2, arg3, arg4);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 7)
			{
				FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				int[] arg1 = ToLua.CheckNumberArray<int>(L, 3);
				Vector3 arg2 = ToLua.ToVector3(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				Int32 arg4 = (Int32)LuaDLL.luaL_checknumber(L, 6);
				float arg5 = (float)LuaDLL.luaL_checknumber(L, 7);
				EntitySystem.Entity o = obj.AddEntity(arg0, arg1, arg2, arg3, arg4, arg5);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 8)
			{
				FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				int[] arg1 = ToLua.CheckNumberArray<int>(L, 3);
				Vector3 arg2 = ToLua.ToVector3(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				Int32 arg4 = (Int32)LuaDLL.luaL_checknumber(L, 6);
				float arg5 = (float)LuaDLL.luaL_checknumber(L, 7);
				// CheckDelegate wraps the Lua function in slot 8 as a C# Action that FightManager
				// can invoke later.
				Action arg6 = (Action)ToLua.CheckDelegate<Action>(L, 8);
				EntitySystem.Entity o = obj.AddEntity(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				ToLua.Push(L, o);
				return 1;
			}
			// Any other count, such as 5 or 9, lands here and raises a Lua error naming the
			// method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: FightUnit.FightManager.AddEntity");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Add3DEntity(IntPtr L)
	{
		try
		{
			// Count 5 means self, an int and three Vector3 values; count 6 adds an Action<int>
			// callback in slot 6.
			int count = LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				Vector3 arg2 = ToLua.ToVector3(L, 4);
				Vector3 arg3 = ToLua.ToVector3(L, 5);
				EntitySystem.Entity o = obj.Add3DEntity(arg0, arg1, arg2, arg3);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 6)
			{
				FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				Vector3 arg2 = ToLua.ToVector3(L, 4);
				Vector3 arg3 = ToLua.ToVector3(L, 5);
				Action<int> arg4 = (Action<int>)ToLua.CheckDelegate<Action<int>>(L, 6);
				EntitySystem.Entity o = obj.Add3DEntity(arg0, arg1, arg2, arg3, arg4);
				ToLua.Push(L, o);
				return 1;
			}
			// Counts other than 5 or 6 are rejected with a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: FightUnit.FightManager.Add3DEntity");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveEntity(IntPtr L)
	{
		try
		{
			// Exactly self and one number are accepted; the callback returns 0 because nothing is
			// pushed back.
			ToLua.CheckArgsCount(L, 2);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.RemoveEntity(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PreLoadAssetArray(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// Unlike the int[] and string[] arguments, which go through array converters, this
			// list is fetched with CheckObject against List<string>.
			List<System.String> arg1 = (List<System.String>)ToLua.CheckObject(L, 3, typeof(List<System.String>));
			Action arg2 = (Action)ToLua.CheckDelegate<Action>(L, 4);
			Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 5);
			obj.PreLoadAssetArray(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PreLoadEffect(IntPtr L)
	{
		try
		{
			// Six slots: self, a string, two int arrays, a callback and a number, read in that
			// order.
			ToLua.CheckArgsCount(L, 6);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			int[] arg1 = ToLua.CheckNumberArray<int>(L, 3);
			int[] arg2 = ToLua.CheckNumberArray<int>(L, 4);
			Action arg3 = (Action)ToLua.CheckDelegate<Action>(L, 5);
			Int32 arg4 = (Int32)LuaDLL.luaL_checknumber(L, 6);
			obj.PreLoadEffect(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CleanCache(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			obj.CleanCache();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			Vector3 arg1 = ToLua.ToVector3(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			Vector3 arg3 = ToLua.ToVector3(L, 5);
			// The int returned by PlayEffect is pushed with lua_pushinteger as the single Lua
			// result.
			int o = obj.PlayEffect(arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayCameraEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			Vector3 arg1 = ToLua.ToVector3(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			Vector3 arg3 = ToLua.ToVector3(L, 5);
			// Same slot layout and integer result as PlayEffect, forwarded to PlayCameraEffect.
			int o = obj.PlayCameraEffect(arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayMoveEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 7);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			int[] arg1 = ToLua.CheckNumberArray<int>(L, 3);
			Vector3 arg2 = ToLua.ToVector3(L, 4);
			Vector3 arg3 = ToLua.ToVector3(L, 5);
			// The callback receives a Vector3 each time FightManager invokes it; slot 7 then
			// supplies another Vector3 after the callback.
			Action<Vector3> arg4 = (Action<Vector3>)ToLua.CheckDelegate<Action<Vector3>>(L, 6);
			Vector3 arg5 = ToLua.ToVector3(L, 7);
			int o = obj.PlayMoveEffect(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearStage(IntPtr L)
	{
		try
		{
			// Count 1 calls the parameterless ClearStage; count 2 passes the boolean in slot 2 to
			// the other overload.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
				obj.ClearStage();
				return 0;
			}
			else if (count == 2)
			{
				FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.ClearStage(arg0);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: FightUnit.FightManager.ClearStage");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CleanEntity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			obj.CleanEntity();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetSelectMask(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			// The whole int array is handed over in one call.
			int[] arg0 = ToLua.CheckNumberArray<int>(L, 2);
			obj.SetSelectMask(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetSelectEntity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.SetSelectEntity(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RegisterTouch(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// The Lua function in slot 3 is wrapped as a three-int callback that FightManager
			// calls with its own values.
			Action<int, int, int> arg1 = (Action<int, int, int>)ToLua.CheckDelegate<Action<int, int, int>>(L, 3);
			obj.RegisterTouch(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FocusHolePlace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 7);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			Vector3 arg1 = ToLua.ToVector3(L, 3);
			Vector3 arg2 = ToLua.ToVector3(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			Int32 arg4 = (Int32)LuaDLL.luaL_checknumber(L, 6);
			Int32 arg5 = (Int32)LuaDLL.luaL_checknumber(L, 7);
			// The float result is pushed with lua_pushnumber, so Lua gets a plain number.
			float o = obj.FocusHolePlace(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Focus(IntPtr L)
	{
		try
		{
			// Takes the same arguments as FightHolePlace minus its leading int: two Vector3
			// values, a float and two ints, returning a float.
			ToLua.CheckArgsCount(L, 6);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			Vector3 arg1 = ToLua.ToVector3(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 5);
			Int32 arg4 = (Int32)LuaDLL.luaL_checknumber(L, 6);
			float o = obj.Focus(arg0, arg1, arg2, arg3, arg4);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RayHitEntity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			List<int> o = obj.RayHitEntity(arg0);
			// The List<int> result is pushed as one value.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GenDynamicAltlas(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			// CheckStringArray converts slot 2 into a string[]; the Action<int> from slot 3 goes
			// along with it.
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			Action<int> arg1 = (Action<int>)ToLua.CheckDelegate<Action<int>>(L, 3);
			obj.GenDynamicAltlas(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReleaseDynamicAltlas(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			obj.ReleaseDynamicAltlas();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetEntityTroops(IntPtr L)
	{
		try
		{
			// Slots after self are an int, a string, two ints and a Vector3, in that order.
			ToLua.CheckArgsCount(L, 6);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			Int32 arg2 = (Int32)LuaDLL.luaL_checknumber(L, 4);
			Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 5);
			Vector3 arg4 = ToLua.ToVector3(L, 6);
			obj.SetEntityTroops(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetJunZhengDeathCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			Int32 arg1 = (Int32)LuaDLL.luaL_checknumber(L, 3);
			obj.SetJunZhengDeathCount(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetJunZhengLiveProgress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			// The second argument is read as a float, so fractional values keep their fraction,
			// unlike the Int32 slots.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetJunZhengLiveProgress(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetJunZhengSize(IntPtr L)
	{
		try
		{
			// Four slots are required but only slots 1 and 2 are read; slots 3 and 4 sit in the
			// positions of the two out parameters, so a Lua caller writes obj:GetJunZhengSize(id,
			// nil, nil).
			ToLua.CheckArgsCount(L, 4);
			FightUnit.FightManager obj = (FightUnit.FightManager)ToLua.CheckObject<FightUnit.FightManager>(L, 1);
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			float arg1, arg2;
			obj.GetJunZhengSize(arg0, out arg1, out arg2);
			LuaDLL.lua_pushnumber(L, arg1);
			LuaDLL.lua_pushnumber(L, arg2);
			// Both out values are pushed in order, so Lua receives them as two results, as in
			// local w, h = obj:GetJunZhengSize(id, nil, nil).
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check; a value that is not a UnityEngine.Object fails the
			// cast, and that exception is caught below.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so a destroyed object compares equal to null rather
			// than only to itself.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_fightCamera(IntPtr L)
	{
		// Declared outside the try so the catch can pass whatever was read as self, together with
		// the nil-index message, to the error handler.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// The cast is unchecked: nil in slot 1 gives a null reference and a non-FightManager
			// gives an invalid cast, and both end in the catch.
			FightUnit.FightCamera ret = ((FightUnit.FightManager)o).fightCamera;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fightCamera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_fightStage(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			FightUnit.FightStage ret = ((FightUnit.FightManager)o).fightStage;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fightStage on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_fightSubStage(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// fightSubStage is typed FightStage like fightStage, so the same Lua-side type comes
			// back.
			FightUnit.FightStage ret = ((FightUnit.FightManager)o).fightSubStage;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fightSubStage on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LookAtCamera(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((FightUnit.FightManager)o).LookAtCamera;
			// A bool field is pushed as a Lua boolean, not through ToLua.Push.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LookAtCamera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_fightCamera(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			FightUnit.FightManager obj = (FightUnit.FightManager)o;
			// Only the new value is type-checked with CheckObject; self in slot 1 is just cast, as
			// in the getters.
			FightUnit.FightCamera arg0 = (FightUnit.FightCamera)ToLua.CheckObject<FightUnit.FightCamera>(L, 2);
			obj.fightCamera = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fightCamera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_fightStage(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			FightUnit.FightManager obj = (FightUnit.FightManager)o;
			// Slot 2 must hold a FightStage, or CheckObject throws and the field keeps its old
			// value.
			FightUnit.FightStage arg0 = (FightUnit.FightStage)ToLua.CheckObject<FightUnit.FightStage>(L, 2);
			obj.fightStage = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fightStage on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_fightSubStage(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			FightUnit.FightManager obj = (FightUnit.FightManager)o;
			// Takes a FightStage like set_fightStage but writes fightSubStage.
			FightUnit.FightStage arg0 = (FightUnit.FightStage)ToLua.CheckObject<FightUnit.FightStage>(L, 2);
			obj.fightSubStage = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fightSubStage on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LookAtCamera(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			FightUnit.FightManager obj = (FightUnit.FightManager)o;
			// luaL_checkboolean requires a Lua boolean in slot 2 before the field is written.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.LookAtCamera = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LookAtCamera on a nil value");
		}
	}
}
