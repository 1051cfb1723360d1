/*
 * Exposes a scroll view component to Lua: its grid-building call, a data-binding callback, the
 * list of grid objects, and four Vector2 layout fields. Register must run on a LuaState before any
 * script uses the type. It maps each Lua-visible name to one static callback here, and registers
 * the four layout names as getter/setter pairs. BindDataDelegate produces a delegate of the type
 * BindData expects, so Lua can chain the two. No callback keeps state of its own, and each one
 * finds its instance again in stack slot 1.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds VELNOZO.BaseScrollView to Lua. Each callback reads its arguments from the Lua stack and
/// returns how many values it pushed back. Managed exceptions are turned into Lua errors so they
/// never cross into native code.
/// </summary>
public class VELNOZO_BaseScrollViewWrap
{
	/// <summary>
	/// BeginClass links this class's Lua metatable to the one registered for MonoBehaviour, and
	/// every RegFunction and RegVar call must come between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VELNOZO.BaseScrollView), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("CreateGrids", new LuaCSFunction(VELNOZO_BaseScrollViewWrap.CreateGrids));
		L.RegFunction("BindData", new LuaCSFunction(VELNOZO_BaseScrollViewWrap.BindData));
		L.RegFunction("GetAllGrid", new LuaCSFunction(VELNOZO_BaseScrollViewWrap.GetAllGrid));
		L.RegFunction("__eq", new LuaCSFunction(VELNOZO_BaseScrollViewWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar pairs a getter with a setter, so Lua reads and writes spacePos and the other
		// three vectors as plain fields rather than through method calls.
		L.RegVar("spacePos", new LuaCSFunction(VELNOZO_BaseScrollViewWrap.get_spacePos), new LuaCSFunction(VELNOZO_BaseScrollViewWrap.set_spacePos));
		L.RegVar("itemOffset", new LuaCSFunction(VELNOZO_BaseScrollViewWrap.get_itemOffset), new LuaCSFunction(VELNOZO_BaseScrollViewWrap.set_itemOffset));
		L.RegVar("itemSize", new LuaCSFunction(VELNOZO_BaseScrollViewWrap.get_itemSize), new LuaCSFunction(VELNOZO_BaseScrollViewWrap.set_itemSize));
		L.RegVar("contentOffset", new LuaCSFunction(VELNOZO_BaseScrollViewWrap.get_contentOffset), new LuaCSFunction(VELNOZO_BaseScrollViewWrap.set_contentOffset));
		L.RegFunction("BindDataDelegate", new LuaCSFunction(VELNOZO_BaseScrollViewWrap.VELNOZO_BaseScrollView_BindDataDelegate));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateGrids(IntPtr L)
	{
		int result;
		try
		{
			// The overload is chosen by stack size, which counts the instance when Lua calls with
			// a colon. Each extra argument replaces one default, in the order itemCount,
			// indexOffset, isMoveToFirst, isClear, whose defaults are 0, 0, false and true. For
			// example, view:CreateGrids(10, 3) gives a top of 3 and calls CreateGrids(10, 3,
			// false, true).
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				VELNOZO.BaseScrollView baseScrollView = (VELNOZO.BaseScrollView)ToLua.CheckObject<VELNOZO.BaseScrollView>(L, 1);
				baseScrollView.CreateGrids(0, 0, false, true);
				result = 0;
			}
			else if (num == 2)
			{
				VELNOZO.BaseScrollView baseScrollView2 = (VELNOZO.BaseScrollView)ToLua.CheckObject<VELNOZO.BaseScrollView>(L, 1);
				// luaL_checknumber returns a double, and the cast truncates toward zero, so 7.9
				// becomes 7 and -7.9 becomes -7; a non-number raises a Lua error.
				int itemCount = (int)LuaDLL.luaL_checknumber(L, 2);
				baseScrollView2.CreateGrids(itemCount, 0, false, true);
				result = 0;
			}
			else if (num == 3)
			{
				VELNOZO.BaseScrollView baseScrollView3 = (VELNOZO.BaseScrollView)ToLua.CheckObject<VELNOZO.BaseScrollView>(L, 1);
				int itemCount2 = (int)LuaDLL.luaL_checknumber(L, 2);
				int indexOffset = (int)LuaDLL.luaL_checknumber(L, 3);
				baseScrollView3.CreateGrids(itemCount2, indexOffset, false, true);
				result = 0;
			}
			else if (num == 4)
			{
				VELNOZO.BaseScrollView baseScrollView4 = (VELNOZO.BaseScrollView)ToLua.CheckObject<VELNOZO.BaseScrollView>(L, 1);
				int itemCount3 = (int)LuaDLL.luaL_checknumber(L, 2);
				int indexOffset2 = (int)LuaDLL.luaL_checknumber(L, 3);
				bool isMoveToFirst = LuaDLL.luaL_checkboolean(L, 4);
				baseScrollView4.CreateGrids(itemCount3, indexOffset2, isMoveToFirst, true);
				result = 0;
			}
			else if (num == 5)
			{
				VELNOZO.BaseScrollView baseScrollView5 = (VELNOZO.BaseScrollView)ToLua.CheckObject<VELNOZO.BaseScrollView>(L, 1);
				int itemCount4 = (int)LuaDLL.luaL_checknumber(L, 2);
				int indexOffset3 = (int)LuaDLL.luaL_checknumber(L, 3);
				bool isMoveToFirst2 = LuaDLL.luaL_checkboolean(L, 4);
				bool isClear = LuaDLL.luaL_checkboolean(L, 5);
				baseScrollView5.CreateGrids(itemCount4, indexOffset3, isMoveToFirst2, isClear);
				result = 0;
			}
			else
			{
				// A stack of zero, or of six or more values, lands here and raises a Lua error
				// that names the method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.BaseScrollView.CreateGrids");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BindData(IntPtr L)
	{
		int result;
		try
		{
			// Exactly two stack values are required: the view, and a value CheckDelegate can turn
			// into a BindDataDelegate, such as one made by BindDataDelegate below.
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.BaseScrollView baseScrollView = (VELNOZO.BaseScrollView)ToLua.CheckObject<VELNOZO.BaseScrollView>(L, 1);
			VELNOZO.BaseScrollView.BindDataDelegate data = (VELNOZO.BaseScrollView.BindDataDelegate)ToLua.CheckDelegate<VELNOZO.BaseScrollView.BindDataDelegate>(L, 2);
			baseScrollView.BindData(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAllGrid(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VELNOZO.BaseScrollView baseScrollView = (VELNOZO.BaseScrollView)ToLua.CheckObject<VELNOZO.BaseScrollView>(L, 1);
			System.Collections.Generic.List<UnityEngine.GameObject> o = baseScrollView.GetAllGrid();
			// Lua receives a handle to the List object returned here rather than a table copy of
			// its elements, and the count of 1 tells Lua one value was pushed.
			ToLua.PushSealed<System.Collections.Generic.List<UnityEngine.GameObject>>(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object so that Unity's overloaded == decides,
			// which also treats a destroyed object as equal to null. A value that is not a
			// UnityEngine.Object makes the cast throw, and the catch reports that as a Lua error.
			UnityEngine.Object @object = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object object2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool value = @object == object2;
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_spacePos(IntPtr L)
	{
		// obj is declared before the try so the catch can pass toluaL_exception both whatever slot
		// 1 held and the nil-index message. When slot 1 held nil, obj stays null and the field
		// read throws.
		object obj = null;
		int result;
		try
		{
			// ToObject does no type check, so a value of the wrong type fails at the cast instead
			// and goes through the same catch.
			obj = ToLua.ToObject(L, 1);
			VELNOZO.BaseScrollView baseScrollView = (VELNOZO.BaseScrollView)obj;
			UnityEngine.Vector2 spacePos = baseScrollView.spacePos;
			// Vector2 is a struct, so Lua gets a copy, and changing its x or y there leaves the
			// view untouched until the whole vector is written back through set_spacePos.
			ToLua.Push(L, spacePos);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index spacePos on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_itemOffset(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.BaseScrollView baseScrollView = (VELNOZO.BaseScrollView)obj;
			UnityEngine.Vector2 itemOffset = baseScrollView.itemOffset;
			ToLua.Push(L, itemOffset);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemOffset on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_itemSize(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.BaseScrollView baseScrollView = (VELNOZO.BaseScrollView)obj;
			UnityEngine.Vector2 itemSize = baseScrollView.itemSize;
			ToLua.Push(L, itemSize);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemSize on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_contentOffset(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.BaseScrollView baseScrollView = (VELNOZO.BaseScrollView)obj;
			UnityEngine.Vector2 contentOffset = baseScrollView.contentOffset;
			ToLua.Push(L, contentOffset);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index contentOffset on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_spacePos(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.BaseScrollView baseScrollView = (VELNOZO.BaseScrollView)obj;
			UnityEngine.Vector2 spacePos = ToLua.ToVector2(L, 2);
			// The whole vector is replaced, so changing one component from Lua means reading the
			// vector, editing it and assigning it back.
			baseScrollView.spacePos = spacePos;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index spacePos on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_itemOffset(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.BaseScrollView baseScrollView = (VELNOZO.BaseScrollView)obj;
			UnityEngine.Vector2 itemOffset = ToLua.ToVector2(L, 2);
			baseScrollView.itemOffset = itemOffset;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemOffset on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_itemSize(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.BaseScrollView baseScrollView = (VELNOZO.BaseScrollView)obj;
			UnityEngine.Vector2 itemSize = ToLua.ToVector2(L, 2);
			baseScrollView.itemSize = itemSize;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemSize on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_contentOffset(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.BaseScrollView baseScrollView = (VELNOZO.BaseScrollView)obj;
			UnityEngine.Vector2 contentOffset = ToLua.ToVector2(L, 2);
			baseScrollView.contentOffset = contentOffset;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index contentOffset on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int VELNOZO_BaseScrollView_BindDataDelegate(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Slot 1 must be a Lua function; with an empty stack, this check fails before any
			// branch runs.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			// A lone function gives a delegate with no self. Any larger stack takes slot 2 as a
			// self table, so a non-table there raises a Lua error, and a third or later value is
			// ignored.
			if (num == 1)
			{
				Delegate arg = DelegateTraits<VELNOZO.BaseScrollView.BindDataDelegate>.Create(func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg2 = DelegateTraits<VELNOZO.BaseScrollView.BindDataDelegate>.Create(func, self);
				ToLua.Push(L, arg2);
			}
			// Both branches push exactly one value, the new delegate.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
