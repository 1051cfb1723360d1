/*
 * Exposes the UILoopTreeView component to Lua scripts through tolua. Register builds a Lua class
 * table whose names map to the static callbacks below. Each callback reads the receiver and its
 * arguments from the Lua stack, calls the matching component method, and pushes any result back.
 * Overloads are chosen by the number of stack values, and for AddItemList also by the Lua types
 * from position 3 onward. Each callback returns the count of results it pushed, following the Lua
 * C function convention, and turns caught C# exceptions into Lua errors so they don't unwind into
 * native code.
 */
using System;
using LuaInterface;
public class VELNOZO_UILoopTreeViewWrap
{
	/// <summary>
	/// Registrations belong between BeginClass and EndClass, which open and close the class being
	/// built. The string passed to each RegFunction is the name Lua code calls. Renaming that
	/// string breaks scripts, while renaming a C# callback only needs the matching line here
	/// updated.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming MonoBehaviour as the base links this class table to the base class's bindings, so
		// members not registered here are looked up there on the same object.
		L.BeginClass(typeof(VELNOZO.UILoopTreeView), typeof(UnityEngine.MonoBehaviour));

		L.RegFunction("InitDataList", InitDataList);
		L.RegFunction("InitDataArray", InitDataArray);
		L.RegFunction("SetItemCount", SetItemCount);
		L.RegFunction("SetNowItemCount", SetNowItemCount);
		L.RegFunction("AddItemList", AddItemList);
		L.RegFunction("AddItem", AddItem);
		L.RegFunction("InsertItemList", InsertItemList);
		L.RegFunction("InsertItemArray", InsertItemArray);
		L.RegFunction("InsertItem", InsertItem);
		L.RegFunction("DeleteItemListByItemId", DeleteItemListByItemId);
		L.RegFunction("DeleteItemListByDataIndex", DeleteItemListByDataIndex);
		L.RegFunction("DeleteItemByItemIndex", DeleteItemByItemIndex);
		L.RegFunction("DeleteItemByItemid", DeleteItemByItemid);
		L.RegFunction("DeleteItemByItemguid", DeleteItemByItemguid);
		L.RegFunction("DeleteItemByItemargs", DeleteItemByItemargs);
		L.RegFunction("RefreshItemsByItemid", RefreshItemsByItemid);
		L.RegFunction("RefreshItemsByDataIndex", RefreshItemsByDataIndex);
		L.RegFunction("RefreshAllItems", RefreshAllItems);
		L.RegFunction("JumpIndex", JumpIndex);
		L.RegFunction("JumpRowColumn", JumpRowColumn);
		L.RegFunction("JumpNewestIndex", JumpNewestIndex);
		L.RegFunction("SetDelayRefresh", SetDelayRefresh);
		L.RegFunction("SetDelayRefreshAction", SetDelayRefreshAction);
		L.RegFunction("CheckItemVisiable", CheckItemVisiable);
		L.RegFunction("GetItemWidget", GetItemWidget);
		L.RegFunction("SetAction", SetAction);
		// __eq is the Lua metamethod behind ==. It is routed to op_Equality, so two Lua references
		// compare by UnityEngine.Object equality instead of raw userdata identity.
		L.RegFunction("__eq", op_Equality);
		// __tostring lets Lua's tostring and print show the object, using tolua's shared
		// op_ToString helper instead of a class-specific one.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// TestIndex is bound as a property: reads in Lua call get_TestIndex and assignments call
		// set_TestIndex.
		L.RegVar("TestIndex", get_TestIndex, set_TestIndex);
		L.EndClass();
	}

	/// <summary>
	/// Dispatches by argument count alone. Counts 3 to 6 select the overloads taking two to five
	/// arguments after the receiver, each longer form adding one array to the previous one. Types
	/// are not tested before a branch is picked, so a wrong type at some position raises a Lua
	/// argument error instead of falling through to another overload. Example: view:InitDataList(n,
	/// s, ids) gives count 4 and reaches the Int32[] overload.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitDataList(IntPtr L)
	{
		try
		{
			// The count includes the receiver. A colon call view:InitDataList(a, b) leaves view, a
			// and b on the stack, so count is 3 for two arguments.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				// Position 1 is the receiver. CheckObject raises a Lua error if it is not a
				// UILoopTreeView, which stops the call before any component method runs.
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				// luaL_checknumber yields a double, and the cast to Int32 truncates toward zero: a
				// Lua 2.9 becomes 2 and -1.5 becomes -1. Values beyond the Int32 range have no
				// defined result under C#'s default unchecked conversion.
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.InitDataList(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// Position 4 is read as an Int32[], and a Lua error is raised if that position
				// cannot be read as such an array.
				System.Int32[] arg2 = ToLua.CheckNumberArray<System.Int32>(L, 4);
				obj.InitDataList(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				System.Int32[] arg2 = ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.Int64[] arg3 = ToLua.CheckNumberArray<System.Int64>(L, 5);
				obj.InitDataList(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				System.Int32[] arg2 = ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.Int64[] arg3 = ToLua.CheckNumberArray<System.Int64>(L, 5);
				string[] arg4 = ToLua.CheckStringArray(L, 6);
				obj.InitDataList(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// Any other count reaches this error naming the method, including a bare
				// view:InitDataList() with count 1 or a call with extra trailing arguments.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.UILoopTreeView.InitDataList");
			}
		}
		catch (Exception e)
		{
			// Turns a C# exception, thrown while reading arguments or inside the component method,
			// into a Lua error. The failure then surfaces to the Lua caller.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same count-based dispatch as InitDataList, but position 3 is a string array instead of a
	/// single string. A plain Lua string at position 3 fails CheckStringArray; it is not redirected
	/// to InitDataList.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitDataArray(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Count 3 here means the receiver, the number at position 2 and the string array at
			// position 3.
			if (count == 3)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string[] arg1 = ToLua.CheckStringArray(L, 3);
				obj.InitDataArray(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string[] arg1 = ToLua.CheckStringArray(L, 3);
				System.Int32[] arg2 = ToLua.CheckNumberArray<System.Int32>(L, 4);
				obj.InitDataArray(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string[] arg1 = ToLua.CheckStringArray(L, 3);
				System.Int32[] arg2 = ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.Int64[] arg3 = ToLua.CheckNumberArray<System.Int64>(L, 5);
				obj.InitDataArray(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string[] arg1 = ToLua.CheckStringArray(L, 3);
				System.Int32[] arg2 = ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.Int64[] arg3 = ToLua.CheckNumberArray<System.Int64>(L, 5);
				string[] arg4 = ToLua.CheckStringArray(L, 6);
				obj.InitDataArray(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.UILoopTreeView.InitDataArray");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Accepts exactly three stack values: the receiver, a number and a boolean. CheckArgsCount
	/// raises a Lua error for any other count before anything is read.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetItemCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.SetItemCount(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetNowItemCount takes only a boolean after the receiver, so exactly two stack values are
	/// required.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetNowItemCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetNowItemCount(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike the other overloaded callbacks, AddItemList shares each count between two overloads.
	/// TypeChecker.CheckTypes inspects the values from position 3 onward to choose between a single
	/// string and a string array. Branches are tried top to bottom and the first whose count and
	/// types match is taken. A count of 3 to 6 that matches neither type pattern falls through to
	/// the error branch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddItemList(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// CheckTypes<string>(L, 3) tests only position 3. Positions 1 and 2 are still checked
			// by the Check calls inside the branch.
			if (count == 3 && TypeChecker.CheckTypes<string>(L, 3))
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				// The non-checking To* readers are used in these branches because the branch
				// condition has already matched the types from position 3 onward.
				string arg1 = ToLua.ToString(L, 3);
				obj.AddItemList(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string[]>(L, 3))
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string[] arg1 = ToLua.ToStringArray(L, 3);
				obj.AddItemList(arg0, arg1);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<string, System.Int32[]>(L, 3))
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				System.Int32[] arg2 = ToLua.ToNumberArray<System.Int32>(L, 4);
				obj.AddItemList(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<string[], System.Int32[]>(L, 3))
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string[] arg1 = ToLua.ToStringArray(L, 3);
				System.Int32[] arg2 = ToLua.ToNumberArray<System.Int32>(L, 4);
				obj.AddItemList(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<string, System.Int32[], System.Int64[]>(L, 3))
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				System.Int32[] arg2 = ToLua.ToNumberArray<System.Int32>(L, 4);
				System.Int64[] arg3 = ToLua.ToNumberArray<System.Int64>(L, 5);
				obj.AddItemList(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<string[], System.Int32[], System.Int64[]>(L, 3))
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string[] arg1 = ToLua.ToStringArray(L, 3);
				System.Int32[] arg2 = ToLua.ToNumberArray<System.Int32>(L, 4);
				System.Int64[] arg3 = ToLua.ToNumberArray<System.Int64>(L, 5);
				obj.AddItemList(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes<string, System.Int32[], System.Int64[], string[]>(L, 3))
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				System.Int32[] arg2 = ToLua.ToNumberArray<System.Int32>(L, 4);
				System.Int64[] arg3 = ToLua.ToNumberArray<System.Int64>(L, 5);
				string[] arg4 = ToLua.ToStringArray(L, 6);
				obj.AddItemList(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes<string[], System.Int32[], System.Int64[], string[]>(L, 3))
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string[] arg1 = ToLua.ToStringArray(L, 3);
				System.Int32[] arg2 = ToLua.ToNumberArray<System.Int32>(L, 4);
				System.Int64[] arg3 = ToLua.ToNumberArray<System.Int64>(L, 5);
				string[] arg4 = ToLua.ToStringArray(L, 6);
				obj.AddItemList(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// Reached both for a wrong count and for a count in range whose types match
				// neither overload.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.UILoopTreeView.AddItemList");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// AddItem's overloads grow by one trailing argument per extra stack value. They run from count
	/// 2 (receiver and a string) to count 6 (adding a number, a 64-bit value, a second string and a
	/// boolean), and count alone selects the overload.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddItem(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.AddItem(arg0);
				return 0;
			}
			else if (count == 3)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				obj.AddItem(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				// The 64-bit value is read with tolua_checkint64 instead of luaL_checknumber,
				// whose double result cannot represent every Int64 exactly. For example, 2^53 + 1
				// would round to 2^53.
				System.Int64 arg2 = LuaDLL.tolua_checkint64(L, 4);
				obj.AddItem(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				System.Int64 arg2 = LuaDLL.tolua_checkint64(L, 4);
				string arg3 = ToLua.CheckString(L, 5);
				obj.AddItem(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				System.Int64 arg2 = LuaDLL.tolua_checkint64(L, 4);
				string arg3 = ToLua.CheckString(L, 5);
				System.Boolean arg4 = LuaDLL.luaL_checkboolean(L, 6);
				obj.AddItem(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.UILoopTreeView.AddItem");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// InsertItemList takes two leading numbers before the string, so its counts run from 4 to 7.
	/// Only single-string forms exist here, and dispatch is by count alone.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InsertItemList(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				// Positions 2 and 3 are both truncated to Int32 and passed in that order. Swapping
				// them at the Lua call site is not detected, because both are numbers.
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				obj.InsertItemList(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				System.Int32[] arg3 = ToLua.CheckNumberArray<System.Int32>(L, 5);
				obj.InsertItemList(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				System.Int32[] arg3 = ToLua.CheckNumberArray<System.Int32>(L, 5);
				System.Int64[] arg4 = ToLua.CheckNumberArray<System.Int64>(L, 6);
				obj.InsertItemList(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				System.Int32[] arg3 = ToLua.CheckNumberArray<System.Int32>(L, 5);
				System.Int64[] arg4 = ToLua.CheckNumberArray<System.Int64>(L, 6);
				string[] arg5 = ToLua.CheckStringArray(L, 7);
				obj.InsertItemList(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.UILoopTreeView.InsertItemList");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirrors InsertItemList with a string array at position 4. A plain string there raises a Lua
	/// error instead of reaching InsertItemList.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InsertItemArray(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				string[] arg2 = ToLua.CheckStringArray(L, 4);
				obj.InsertItemArray(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				string[] arg2 = ToLua.CheckStringArray(L, 4);
				System.Int32[] arg3 = ToLua.CheckNumberArray<System.Int32>(L, 5);
				obj.InsertItemArray(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				string[] arg2 = ToLua.CheckStringArray(L, 4);
				System.Int32[] arg3 = ToLua.CheckNumberArray<System.Int32>(L, 5);
				System.Int64[] arg4 = ToLua.CheckNumberArray<System.Int64>(L, 6);
				obj.InsertItemArray(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				string[] arg2 = ToLua.CheckStringArray(L, 4);
				System.Int32[] arg3 = ToLua.CheckNumberArray<System.Int32>(L, 5);
				System.Int64[] arg4 = ToLua.CheckNumberArray<System.Int64>(L, 6);
				string[] arg5 = ToLua.CheckStringArray(L, 7);
				obj.InsertItemArray(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.UILoopTreeView.InsertItemArray");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// InsertItem takes counts 3 to 6. Its argument order differs from AddItem: a number comes
	/// before the string and a second number after it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InsertItem(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.InsertItem(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				obj.InsertItem(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				// As in AddItem, the 64-bit argument goes through tolua_checkint64 so it is not
				// rounded through a double.
				System.Int64 arg3 = LuaDLL.tolua_checkint64(L, 5);
				obj.InsertItem(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				System.Int64 arg3 = LuaDLL.tolua_checkint64(L, 5);
				string arg4 = ToLua.CheckString(L, 6);
				obj.InsertItem(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.UILoopTreeView.InsertItem");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as DeleteItemListByDataIndex: the receiver plus one Int32 array, exactly two
	/// stack values. The two callbacks differ only in which component method receives the array.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DeleteItemListByItemId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
			System.Int32[] arg0 = ToLua.CheckNumberArray<System.Int32>(L, 2);
			obj.DeleteItemListByItemId(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DeleteItemListByDataIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
			System.Int32[] arg0 = ToLua.CheckNumberArray<System.Int32>(L, 2);
			obj.DeleteItemListByDataIndex(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The DeleteItemBy callbacks pass the component's Int32 result back to Lua with
	/// lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DeleteItemByItemIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 o = obj.DeleteItemByItemIndex(arg0);
			LuaDLL.lua_pushinteger(L, o);
			// Returning 1 makes the pushed integer the Lua call's result; returning 0 would leave
			// the Lua caller with no value.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DeleteItemByItemid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 o = obj.DeleteItemByItemid(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The key here is an Int64, read with tolua_checkint64 so large values are not rounded through
	/// a double.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DeleteItemByItemguid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
			System.Int64 arg0 = LuaDLL.tolua_checkint64(L, 2);
			System.Int32 o = obj.DeleteItemByItemguid(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Deletes by a string key at position 2 and returns the component's Int32 result the same way
	/// as the other DeleteItemBy callbacks.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DeleteItemByItemargs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			System.Int32 o = obj.DeleteItemByItemargs(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The two RefreshItemsBy callbacks differ only in the component method called. Both need
	/// exactly the receiver and one number, truncated to Int32.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RefreshItemsByItemid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.RefreshItemsByItemid(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RefreshItemsByDataIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.RefreshItemsByDataIndex(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Needs only the receiver, so count must be exactly 1; passing any extra argument raises an
	/// error from CheckArgsCount.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RefreshAllItems(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
			obj.RefreshAllItems();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Counts 2 to 4 select JumpIndex with an Int32 index followed by zero, one or two floats.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JumpIndex(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				obj.JumpIndex(arg0);
				return 0;
			}
			else if (count == 3)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				// Narrowing the double to float can shift fractional values slightly; for example,
				// 0.1 becomes the nearest float, about 0.100000001.
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				obj.JumpIndex(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				obj.JumpIndex(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.UILoopTreeView.JumpIndex");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// JumpRowColumn takes two Int32 values and then up to two floats, giving counts 3 to 5.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JumpRowColumn(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				obj.JumpRowColumn(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				obj.JumpRowColumn(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				obj.JumpRowColumn(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.UILoopTreeView.JumpRowColumn");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// JumpNewestIndex has no required argument, so count 1 (the receiver only) is valid, and up to
	/// two floats may follow.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JumpNewestIndex(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				obj.JumpNewestIndex();
				return 0;
			}
			else if (count == 2)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				obj.JumpNewestIndex(arg0);
				return 0;
			}
			else if (count == 3)
			{
				VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
				System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				obj.JumpNewestIndex(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.UILoopTreeView.JumpNewestIndex");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Requires exactly the receiver, a float narrowed from Lua's double, and a boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetDelayRefresh(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.SetDelayRefresh(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// CheckDelegate turns the Lua value at position 2 into a UnityAction, so the component can
	/// invoke a Lua function as an ordinary delegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetDelayRefreshAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
			UnityEngine.Events.UnityAction arg0 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
			obj.SetDelayRefreshAction(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the component's boolean result as a Lua boolean and reports one result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CheckItemVisiable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Boolean o = obj.CheckItemVisiable(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// ToLua.Push hands the VELNOZOWidgetBase returned by GetItemWidget to Lua as the single
	/// result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetItemWidget(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.VELNOZOWidgetBase o = obj.GetItemWidget(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Both delegates are converted from Lua values. Position 2 becomes a UnityAction taking an
	/// Int32 and a VELNOZOWidgetBase, and position 3 becomes a parameterless System.Action. They
	/// are passed to SetAction in that order.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)ToLua.CheckObject<VELNOZO.UILoopTreeView>(L, 1);
			UnityEngine.Events.UnityAction<System.Int32, VELNOZO.VELNOZOWidgetBase> arg0 = (UnityEngine.Events.UnityAction<System.Int32, VELNOZO.VELNOZOWidgetBase>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Int32, VELNOZO.VELNOZOWidgetBase>>(L, 2);
			System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
			obj.SetAction(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs Lua == for this class. Both sides are read with ToObject and cast to
	/// UnityEngine.Object, so the comparison uses Unity's overloaded ==, under which a destroyed
	/// object compares equal to null. A value that is not a UnityEngine.Object fails the cast, and
	/// that exception becomes a Lua error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object o1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object o2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = o1 == o2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads TestIndex from the object at position 1. o is declared outside the try block so the
	/// catch can pass it to toluaL_exception together with a message about indexing a nil value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TestIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// If position 1 holds nil, o is null and this cast-and-read throws; the catch then
			// reports it with the nil-index message.
			int ret = ((VELNOZO.UILoopTreeView)o).TestIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TestIndex on a nil value");
		}
	}

	/// <summary>
	/// Setter counterpart of get_TestIndex: position 1 is the object and position 2 the new value,
	/// truncated to Int32 like the other integer arguments.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_TestIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VELNOZO.UILoopTreeView obj = (VELNOZO.UILoopTreeView)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// The property is written only after the value has been read, so a non-number at
			// position 2 raises an error and leaves TestIndex unchanged.
			obj.TestIndex = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TestIndex on a nil value");
		}
	}
}
