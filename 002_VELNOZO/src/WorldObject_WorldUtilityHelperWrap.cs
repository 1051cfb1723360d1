/*
 * Exposes the raycast and navigation helpers of WorldUtilityHelper to Lua as a static library
 * named "WorldUtilityHelper". Register has to run against a LuaState before any of these names can
 * be called from Lua. Each callback reads its arguments from the Lua stack and, in most cases,
 * picks an overload by argument count. It then calls the helper, pushes the results and returns
 * how many values it pushed. C# exceptions are caught and turned into Lua errors, so they do not
 * cross back into native Lua code.
 */
using System;
using LuaInterface;
using UnityEngine;
using WorldObject;

public class WorldObject_WorldUtilityHelperWrap
{
	/// <summary>
	/// Binds each Lua-visible name to its callback; the registrations must sit between
	/// BeginStaticLibs and EndStaticLibs so they land in the library table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("WorldUtilityHelper");
		L.RegFunction("RaycastPointToPosition", RaycastPointToPosition);
		L.RegFunction("RaycastPointToGameObject", RaycastPointToGameObject);
		L.RegFunction("RaycastPointToTransform", RaycastPointToTransform);
		L.RegFunction("RaycastPointToComponent", RaycastPointToComponent);
		L.RegFunction("CalculateNavPosition", CalculateNavPosition);
		L.RegFunction("CalculateNavPoint", CalculateNavPoint);
		L.RegFunction("CalculateNav_MultiPosition", CalculateNav_MultiPosition);
		L.RegFunction("CalculateNav_MultiPoint", CalculateNav_MultiPoint);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method, which ahead-of-time compiled
	/// platforms require.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RaycastPointToPosition(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The argument count includes one slot that is never read, matching the out parameter:
			// three means a Vector2 point, mask and that slot, and four means separate x and y
			// numbers instead of the Vector2.
			if (count == 3)
			{
				Vector2 _point = ToLua.ToVector2(L, 1);
				// Lua numbers arrive as doubles and the cast truncates toward zero, so 5.9 becomes
				// mask 5.
				int _mask = (int)LuaDLL.luaL_checknumber(L, 2);
				Vector3 _worldPosition;
				bool o = WorldUtilityHelper.RaycastPointToPosition(_point, _mask, out _worldPosition);
				LuaDLL.lua_pushboolean(L, o);
				// The position is pushed even when the raycast returns false, so Lua should test
				// the boolean before using it.
				ToLua.Push(L, _worldPosition);
				// Returning 2 tells Lua that the boolean and the position are both results.
				return 2;
			}
			else if (count == 4)
			{
				float _pointX = (float)LuaDLL.luaL_checknumber(L, 1);
				float _pointY = (float)LuaDLL.luaL_checknumber(L, 2);
				int _mask = (int)LuaDLL.luaL_checknumber(L, 3);
				Vector3 _worldPosition;
				bool o = WorldUtilityHelper.RaycastPointToPosition(_pointX, _pointY, _mask, out _worldPosition);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.Push(L, _worldPosition);
				return 2;
			}
			else
			{
				// Any other argument count raises a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldUtilityHelper.RaycastPointToPosition");
			}
		}
		catch(Exception e)
		{
			// Exceptions from the helper or from argument checks become Lua errors here.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RaycastPointToGameObject(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overloads are the same as for RaycastPointToPosition: an extra unread slot
			// follows the mask.
			if (count == 3)
			{
				Vector2 _point = ToLua.ToVector2(L, 1);
				int _mask = (int)LuaDLL.luaL_checknumber(L, 2);
				GameObject _gameObject = null;
				bool o = WorldUtilityHelper.RaycastPointToGameObject(_point, _mask, out _gameObject);
				LuaDLL.lua_pushboolean(L, o);
				// GameObject is a sealed Unity type, so the sealed-type push is used for it.
				ToLua.PushSealed(L, _gameObject);
				return 2;
			}
			else if (count == 4)
			{
				float _pointX = (float)LuaDLL.luaL_checknumber(L, 1);
				float _pointY = (float)LuaDLL.luaL_checknumber(L, 2);
				int _mask = (int)LuaDLL.luaL_checknumber(L, 3);
				GameObject _gameObject = null;
				bool o = WorldUtilityHelper.RaycastPointToGameObject(_pointX, _pointY, _mask, out _gameObject);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.PushSealed(L, _gameObject);
				return 2;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldUtilityHelper.RaycastPointToGameObject");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RaycastPointToTransform(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Same overload choice as above, with a Transform pushed as the second result.
			if (count == 3)
			{
				Vector2 _point = ToLua.ToVector2(L, 1);
				int _mask = (int)LuaDLL.luaL_checknumber(L, 2);
				Transform _transform;
				bool o = WorldUtilityHelper.RaycastPointToTransform(_point, _mask, out _transform);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.Push(L, _transform);
				return 2;
			}
			else if (count == 4)
			{
				float _pointX = (float)LuaDLL.luaL_checknumber(L, 1);
				float _pointY = (float)LuaDLL.luaL_checknumber(L, 2);
				int _mask = (int)LuaDLL.luaL_checknumber(L, 3);
				Transform _transform;
				bool o = WorldUtilityHelper.RaycastPointToTransform(_pointX, _pointY, _mask, out _transform);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.Push(L, _transform);
				return 2;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldUtilityHelper.RaycastPointToTransform");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RaycastPointToComponent(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The counts are four and five because the component name is read after the mask, and
			// the unread out slot still follows it.
			if (count == 4)
			{
				Vector2 _point = ToLua.ToVector2(L, 1);
				int _mask = (int)LuaDLL.luaL_checknumber(L, 2);
				// A non-string at this position raises a Lua error before the raycast runs.
				string _componentName = ToLua.CheckString(L, 3);
				Component _component;
				bool o = WorldUtilityHelper.RaycastPointToComponent(_point, _mask, _componentName, out _component);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.Push(L, _component);
				return 2;
			}
			else if (count == 5)
			{
				float _pointX = (float)LuaDLL.luaL_checknumber(L, 1);
				float _pointY = (float)LuaDLL.luaL_checknumber(L, 2);
				int _mask = (int)LuaDLL.luaL_checknumber(L, 3);
				string _componentName = ToLua.CheckString(L, 4);
				Component _component;
				bool o = WorldUtilityHelper.RaycastPointToComponent(_pointX, _pointY, _mask, _componentName, out _component);
				LuaDLL.lua_pushboolean(L, o);
				ToLua.Push(L, _component);
				return 2;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldUtilityHelper.RaycastPointToComponent");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalculateNavPosition(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With two arguments the area mask is left out and -1 (all bits set) is passed in its
			// place.
			if (count == 2)
			{
				UnityEngine.Vector3 _start = ToLua.ToVector3(L, 1);
				UnityEngine.Vector3 _end = ToLua.ToVector3(L, 2);
				UnityEngine.Vector3[] _nav = WorldObject.WorldUtilityHelper.CalculateNavPosition(_start, _end, -1);
				// The whole Vector3 array is pushed as one Lua value, so the method returns 1.
				ToLua.Push(L, _nav);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.Vector3 _start = ToLua.ToVector3(L, 1);
				UnityEngine.Vector3 _end = ToLua.ToVector3(L, 2);
				int _areaMask = (int)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Vector3[] _nav = WorldObject.WorldUtilityHelper.CalculateNavPosition(_start, _end, _areaMask);
				ToLua.Push(L, _nav);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldUtilityHelper.CalculateNavPosition");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalculateNavPoint(IntPtr L)
	{
		try
		{
			// Unlike the other methods there is only one overload, and any count other than three
			// raises a Lua error.
			ToLua.CheckArgsCount(L, 3);
			Vector2 _from = ToLua.ToVector2(L, 1);
			Vector2 _to = ToLua.ToVector2(L, 2);
			int _areaMask = (int)LuaDLL.luaL_checknumber(L, 3);
			Vector3[] _result = WorldUtilityHelper.CalculateNavPoint(_from, _to, _areaMask);
			ToLua.Push(L, _result);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalculateNav_MultiPosition(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// The first argument must convert to a Vector3 array, or a Lua error is raised.
				UnityEngine.Vector3[] _positions = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 1);
				// With one argument the area mask defaults to -1, as in CalculateNavPosition.
				UnityEngine.Vector3[] result = WorldObject.WorldUtilityHelper.CalculateNav_MultiPosition(_positions, -1);
				ToLua.Push(L, result);
				return 1;
			}
			else if (count == 2)
			{
				UnityEngine.Vector3[] _positions = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 1);
				int _areaMask = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3[] result = WorldObject.WorldUtilityHelper.CalculateNav_MultiPosition(_positions, _areaMask);
				ToLua.Push(L, result);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldUtilityHelper.CalculateNav_MultiPosition");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalculateNav_MultiPoint(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The area mask is always required here, and only the third number is optional.
			if (count == 2)
			{
				Vector2[] _points = ToLua.CheckStructArray<Vector2>(L, 1);
				int _areaMask = (int)LuaDLL.luaL_checknumber(L, 2);
				// When the way mask is omitted, -1 is passed in its place.
				UnityEngine.Vector3[] _result = WorldObject.WorldUtilityHelper.CalculateNav_MultiPoint(_points, _areaMask, -1);
				ToLua.Push(L, _result);
				return 1;
			}
			else if (count == 3)
			{
				Vector2[] _points = ToLua.CheckStructArray<Vector2>(L, 1);
				int _areaMask = (int)LuaDLL.luaL_checknumber(L, 2);
				int _wayMask = (int)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Vector3[] _result = WorldObject.WorldUtilityHelper.CalculateNav_MultiPoint(_points, _areaMask, _wayMask);
				ToLua.Push(L, _result);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: WorldObject.WorldUtilityHelper.CalculateNav_MultiPoint");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
