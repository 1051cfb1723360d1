/*
 * Exposes SuperScrollView.LoopListViewItem2 to Lua through the ToLua binding layer. Register
 * declares the class with MonoBehaviour as its base. It then maps each Lua-visible property name
 * to a static getter and, where the property is writable, to a setter; read-only names pass null
 * as the setter. Every callback reads the item from Lua stack slot 1, converts values between Lua
 * and C#, and returns how many values it left on the stack: 1 for getters and equality, 0 for
 * setters. Exceptions are caught and handed to toluaL_exception instead of escaping into the
 * native Lua runtime.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state: Register is the only public member, and every other member is a private static
/// callback reached through the delegates that Register passes to the LuaState.
/// </summary>
public class SuperScrollView_LoopListViewItem2Wrap
{
	/// <summary>
	/// BeginClass must come first and EndClass last, because the RegFunction and RegVar calls
	/// between them attach to the class that BeginClass opened. Naming MonoBehaviour as the base
	/// lets Lua reach inherited members that are not registered here.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SuperScrollView.LoopListViewItem2), typeof(UnityEngine.MonoBehaviour));
		// __eq is the Lua metamethod behind ==, so comparing two item userdata in Lua runs
		// op_Equality instead of a plain identity test.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		// The shared ToLua helper backs tostring(item) in Lua, so no per-class string callback is
		// needed.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Widget has a getter only; the null setter makes assignment from Lua fail, so the name is
		// read-only.
		L.RegVar("Widget", new LuaCSFunction(get_Widget), null);
		L.RegVar("UserObjectData", new LuaCSFunction(get_UserObjectData), new LuaCSFunction(set_UserObjectData));
		L.RegVar("UserIntData1", new LuaCSFunction(get_UserIntData1), new LuaCSFunction(set_UserIntData1));
		L.RegVar("UserIntData2", new LuaCSFunction(get_UserIntData2), new LuaCSFunction(set_UserIntData2));
		L.RegVar("UserStringData1", new LuaCSFunction(get_UserStringData1), new LuaCSFunction(set_UserStringData1));
		L.RegVar("UserStringData2", new LuaCSFunction(get_UserStringData2), new LuaCSFunction(set_UserStringData2));
		L.RegVar("DistanceWithViewPortSnapCenter", new LuaCSFunction(get_DistanceWithViewPortSnapCenter), new LuaCSFunction(set_DistanceWithViewPortSnapCenter));
		L.RegVar("StartPosOffset", new LuaCSFunction(get_StartPosOffset), new LuaCSFunction(set_StartPosOffset));
		L.RegVar("ItemCreatedCheckFrameCount", new LuaCSFunction(get_ItemCreatedCheckFrameCount), new LuaCSFunction(set_ItemCreatedCheckFrameCount));
		L.RegVar("Padding", new LuaCSFunction(get_Padding), new LuaCSFunction(set_Padding));
		// CachedRectTransform is read-only from Lua, like Widget.
		L.RegVar("CachedRectTransform", new LuaCSFunction(get_CachedRectTransform), null);
		L.RegVar("ItemPrefabName", new LuaCSFunction(get_ItemPrefabName), new LuaCSFunction(set_ItemPrefabName));
		L.RegVar("ItemIndex", new LuaCSFunction(get_ItemIndex), new LuaCSFunction(set_ItemIndex));
		L.RegVar("ItemId", new LuaCSFunction(get_ItemId), new LuaCSFunction(set_ItemId));
		L.RegVar("IsInitHandlerCalled", new LuaCSFunction(get_IsInitHandlerCalled), new LuaCSFunction(set_IsInitHandlerCalled));
		L.RegVar("ParentListView", new LuaCSFunction(get_ParentListView), new LuaCSFunction(set_ParentListView));
		// TopY through ItemSizeWithPadding are registered read-only; each access calls the item's
		// property anew, since this wrapper caches nothing.
		L.RegVar("TopY", new LuaCSFunction(get_TopY), null);
		L.RegVar("BottomY", new LuaCSFunction(get_BottomY), null);
		L.RegVar("LeftX", new LuaCSFunction(get_LeftX), null);
		L.RegVar("RightX", new LuaCSFunction(get_RightX), null);
		L.RegVar("ItemSize", new LuaCSFunction(get_ItemSize), null);
		L.RegVar("ItemSizeWithPadding", new LuaCSFunction(get_ItemSizeWithPadding), null);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as callable from native code, which ahead-of-time
	/// builds such as IL2CPP need for delegates handed to the Lua library; every callback in this
	/// class carries it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// Exactly two arguments must be on the stack; a different count is reported as a Lua
			// error through the catch.
			ToLua.CheckArgsCount(L, 2);
			// Both sides are cast to UnityEngine.Object so that Unity's overloaded == is chosen,
			// which treats a destroyed object as equal to null; a value that is not a Unity object
			// makes the cast throw, and the catch reports it.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			// One result, the boolean, is left on the stack.
			return 1;
		}
		catch(Exception e)
		{
			// An exception must not unwind through the native Lua call; toluaL_exception turns it
			// into a Lua error, and its return value becomes this callback's return value.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Widget(IntPtr L)
	{
		// o is declared before the try so that the catch can pass it to toluaL_exception together
		// with the nil-index message.
		object o = null;

		try
		{
			// ToObject does no type check. A wrong type in slot 1 surfaces as an
			// InvalidCastException on the cast below, and a null result makes the property read
			// throw; the catch handles both cases.
			o = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOWidgetBase ret = ((SuperScrollView.LoopListViewItem2)o).Widget;
			// ToLua.Push is the general push used for class-typed values; the value-typed
			// properties below use the matching typed lua_push calls.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// The message names the property, so a nil receiver reads in Lua as an error indexing
			// that property.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Widget on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UserObjectData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// UserObjectData is typed object, so whatever set_UserObjectData stored is pushed back
			// through the general ToLua.Push.
			object ret = ((SuperScrollView.LoopListViewItem2)o).UserObjectData;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UserObjectData on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UserIntData1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((SuperScrollView.LoopListViewItem2)o).UserIntData1;
			// Integers go out through lua_pushinteger. Floats, strings and booleans below use
			// lua_pushnumber, lua_pushstring and lua_pushboolean, chosen to match each property's
			// C# type.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UserIntData1 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UserIntData2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((SuperScrollView.LoopListViewItem2)o).UserIntData2;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UserIntData2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UserStringData1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((SuperScrollView.LoopListViewItem2)o).UserStringData1;
			// Strings are pushed as Lua strings, so the Lua side receives a string value rather
			// than a reference to the C# object.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UserStringData1 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UserStringData2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((SuperScrollView.LoopListViewItem2)o).UserStringData2;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UserStringData2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DistanceWithViewPortSnapCenter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((SuperScrollView.LoopListViewItem2)o).DistanceWithViewPortSnapCenter;
			// The float is widened to a Lua number, which is a double, so no precision is lost on
			// the way out.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DistanceWithViewPortSnapCenter on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_StartPosOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((SuperScrollView.LoopListViewItem2)o).StartPosOffset;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StartPosOffset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ItemCreatedCheckFrameCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((SuperScrollView.LoopListViewItem2)o).ItemCreatedCheckFrameCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemCreatedCheckFrameCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Padding(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((SuperScrollView.LoopListViewItem2)o).Padding;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Padding on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CachedRectTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.RectTransform ret = ((SuperScrollView.LoopListViewItem2)o).CachedRectTransform;
			// PushSealed is used because RectTransform is a sealed class, so the exact type is
			// known without inspecting the value.
			ToLua.PushSealed<UnityEngine.RectTransform>(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CachedRectTransform on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ItemPrefabName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((SuperScrollView.LoopListViewItem2)o).ItemPrefabName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemPrefabName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ItemIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((SuperScrollView.LoopListViewItem2)o).ItemIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ItemId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((SuperScrollView.LoopListViewItem2)o).ItemId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsInitHandlerCalled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((SuperScrollView.LoopListViewItem2)o).IsInitHandlerCalled;
			// The property's bool is pushed as a Lua boolean, matching what
			// set_IsInitHandlerCalled accepts back.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsInitHandlerCalled on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ParentListView(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollView.LoopListView2 ret = ((SuperScrollView.LoopListViewItem2)o).ParentListView;
			// The parent list view goes through the general push, like Widget.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ParentListView on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TopY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((SuperScrollView.LoopListViewItem2)o).TopY;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TopY on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BottomY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((SuperScrollView.LoopListViewItem2)o).BottomY;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BottomY on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LeftX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((SuperScrollView.LoopListViewItem2)o).LeftX;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LeftX on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RightX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((SuperScrollView.LoopListViewItem2)o).RightX;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RightX on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ItemSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((SuperScrollView.LoopListViewItem2)o).ItemSize;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemSize on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ItemSizeWithPadding(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((SuperScrollView.LoopListViewItem2)o).ItemSizeWithPadding;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemSizeWithPadding on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_UserObjectData(IntPtr L)
	{
		// Setters return 0 because they push nothing. Slot 1 holds the item and slot 2 the
		// assigned value.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)o;
			// ToVarObject accepts any Lua value, so UserObjectData takes values of any type
			// without a check.
			object arg0 = ToLua.ToVarObject(L, 2);
			obj.UserObjectData = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UserObjectData on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_UserIntData1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)o;
			// luaL_checknumber raises a Lua error when slot 2 is not a number. The cast to int
			// then truncates toward zero, so 3.9 stores 3 and -2.5 stores -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UserIntData1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UserIntData1 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_UserIntData2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)o;
			// Same check and truncation as UserIntData1. The check happens before the assignment,
			// so a rejected value leaves the property unchanged.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UserIntData2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UserIntData2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_UserStringData1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)o;
			// CheckString validates slot 2 before the assignment, so a rejected argument leaves
			// UserStringData1 as it was.
			string arg0 = ToLua.CheckString(L, 2);
			obj.UserStringData1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UserStringData1 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_UserStringData2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)o;
			// Same validation as UserStringData1.
			string arg0 = ToLua.CheckString(L, 2);
			obj.UserStringData2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UserStringData2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DistanceWithViewPortSnapCenter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)o;
			// The Lua double is narrowed to float, so digits beyond float precision are dropped;
			// for example, 0.1 is stored as the nearest float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.DistanceWithViewPortSnapCenter = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DistanceWithViewPortSnapCenter on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_StartPosOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)o;
			// Same double-to-float narrowing as DistanceWithViewPortSnapCenter.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.StartPosOffset = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StartPosOffset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ItemCreatedCheckFrameCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)o;
			// A fractional frame count is truncated, so 2.7 stores 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ItemCreatedCheckFrameCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemCreatedCheckFrameCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Padding(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)o;
			// Padding goes through the same float narrowing. The value set here is what the
			// Padding getter later returns.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Padding = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Padding on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ItemPrefabName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)o;
			// Validated like the user strings, before the prefab name is replaced.
			string arg0 = ToLua.CheckString(L, 2);
			obj.ItemPrefabName = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemPrefabName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ItemIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)o;
			// A fractional index is truncated toward zero, so 4.5 stores 4.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ItemIndex = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ItemId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)o;
			// Same int conversion as ItemIndex.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ItemId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_IsInitHandlerCalled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)o;
			// luaL_checkboolean raises a Lua error unless slot 2 is a boolean, so nil or a number
			// is not coerced.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsInitHandlerCalled = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsInitHandlerCalled on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ParentListView(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)o;
			// CheckObject validates that slot 2 holds a LoopListView2 before the reference is
			// replaced; a value of another type raises a Lua error.
			SuperScrollView.LoopListView2 arg0 = (SuperScrollView.LoopListView2)ToLua.CheckObject<SuperScrollView.LoopListView2>(L, 2);
			obj.ParentListView = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ParentListView on a nil value");
		}
	}
}
