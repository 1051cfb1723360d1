// Generated from the built assembly in ToLua's wrap form: binds VELNOZO.UILoopListView with its base, UnityEngine.MonoBehaviour.
public class VELNOZO_UILoopListViewWrap
{
	/// <summary>
	/// Registers the class with the Lua state. Every entry below is filed under a Lua-visible name
	/// and points at one of the static functions in this class, so a script call such as
	/// list:SetItemCount(n, true) lands in the matching function with the list itself at stack
	/// index 1.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing MonoBehaviour as the base makes a lookup of a name not registered here fall
		// through to the members bound for MonoBehaviour. BeginClass must come before the
		// RegFunction and RegVar calls, and EndClass must close them.
		L.BeginClass(typeof(VELNOZO.UILoopListView), typeof(UnityEngine.MonoBehaviour));
		// Each RegFunction wraps a static function in a LuaCSFunction delegate. The Lua name is
		// the key scripts call, so renaming a string here breaks every script that uses the old
		// name even if the C# method is unchanged.
		L.RegFunction("InitDataList", new LuaInterface.LuaCSFunction(InitDataList));
		L.RegFunction("SetItemCount", new LuaInterface.LuaCSFunction(SetItemCount));
		L.RegFunction("SetNowItemCount", new LuaInterface.LuaCSFunction(SetNowItemCount));
		L.RegFunction("AddItemList", new LuaInterface.LuaCSFunction(AddItemList));
		L.RegFunction("AddItem", new LuaInterface.LuaCSFunction(AddItem));
		L.RegFunction("InsertItemList", new LuaInterface.LuaCSFunction(InsertItemList));
		L.RegFunction("InsertItem", new LuaInterface.LuaCSFunction(InsertItem));
		L.RegFunction("DeleteItemListByItemId", new LuaInterface.LuaCSFunction(DeleteItemListByItemId));
		L.RegFunction("DeleteItemListByDataIndex", new LuaInterface.LuaCSFunction(DeleteItemListByDataIndex));
		L.RegFunction("DeleteItemByItemIndex", new LuaInterface.LuaCSFunction(DeleteItemByItemIndex));
		L.RegFunction("DeleteItemByItemid", new LuaInterface.LuaCSFunction(DeleteItemByItemid));
		L.RegFunction("DeleteItemByItemguid", new LuaInterface.LuaCSFunction(DeleteItemByItemguid));
		L.RegFunction("DeleteItemByItemargs", new LuaInterface.LuaCSFunction(DeleteItemByItemargs));
		L.RegFunction("RefreshItemsByItemid", new LuaInterface.LuaCSFunction(RefreshItemsByItemid));
		L.RegFunction("RefreshItemsByDataIndex", new LuaInterface.LuaCSFunction(RefreshItemsByDataIndex));
		L.RegFunction("RefreshAllItems", new LuaInterface.LuaCSFunction(RefreshAllItems));
		L.RegFunction("JumpIndex", new LuaInterface.LuaCSFunction(JumpIndex));
		L.RegFunction("JumpNewestIndex", new LuaInterface.LuaCSFunction(JumpNewestIndex));
		L.RegFunction("SetDelayRefresh", new LuaInterface.LuaCSFunction(SetDelayRefresh));
		L.RegFunction("SetDelayRefreshAction", new LuaInterface.LuaCSFunction(SetDelayRefreshAction));
		L.RegFunction("CheckItemVisiable", new LuaInterface.LuaCSFunction(CheckItemVisiable));
		L.RegFunction("GetItemWidget", new LuaInterface.LuaCSFunction(GetItemWidget));
		L.RegFunction("SetAction", new LuaInterface.LuaCSFunction(SetAction));
		L.RegFunction("InvokeFreshDataAction", new LuaInterface.LuaCSFunction(InvokeFreshDataAction));
		L.RegFunction("InvokeChangeIndexAction", new LuaInterface.LuaCSFunction(InvokeChangeIndexAction));
		// Metamethods: __eq lets Lua's == compare two wrapped objects through op_Equality below,
		// and __tostring lets tostring() on a list use ToLua's shared formatter.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar binds a field-like member with a getter and a setter function, so scripts read
		// list.ListView and assign list.ListView = v as if it were a plain field.
		L.RegVar("ListView", new LuaInterface.LuaCSFunction(get_ListView), new LuaInterface.LuaCSFunction(set_ListView));
		L.RegVar("TestIndex", new LuaInterface.LuaCSFunction(get_TestIndex), new LuaInterface.LuaCSFunction(set_TestIndex));
		// Closes the class table opened by BeginClass.
		L.EndClass();
	}

	/// <summary>
	/// This attribute lets an ahead-of-time compiled runtime call the static method back from
	/// native Lua code. Each bound function below carries it for that reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitDataList(System.IntPtr L)
	{
		try
		{
			// Expects exactly six stack values: the list as self at index 1, then five arguments.
			// Any other count raises a Lua error before any conversion runs.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			// Reads index 1 as the list. A value of another type, or a missing self when a script
			// uses . instead of :, raises a Lua error here.
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			// luaL_checknumber yields a double, and the cast drops any fraction toward zero. For
			// example, 3.7 becomes 3 and -1.5 becomes -1.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The four arrays at indexes 3 to 6 are converted into fresh C# arrays. Their lengths
			// are passed as they come, with no check here that they match one another.
			System.String[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 3);
			System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
			System.Int64[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int64>(L, 5);
			System.String[] arg4 = LuaInterface.ToLua.CheckStringArray(L, 6);
			obj.InitDataList(arg0, arg1, arg2, arg3, arg4);
			// Returning 0 tells Lua the call left no results on the stack.
			return 0;
		}
		catch (System.Exception e)
		{
			// Any C# exception thrown above, including a conversion failure, is turned into a Lua
			// error at this point, so it does not cross the native boundary.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetItemCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// luaL_checkboolean requires a real boolean at index 3, so nil or a number there
			// raises a Lua error.
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetItemCount(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetNowItemCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			// Two stack values are expected: self and a single boolean.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetNowItemCount(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddItemList(System.IntPtr L)
	{
		try
		{
			// This shape matches InitDataList: self, then a number and four arrays, read in the
			// same order.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 3);
			System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
			System.Int64[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int64>(L, 5);
			System.String[] arg4 = LuaInterface.ToLua.CheckStringArray(L, 6);
			obj.AddItemList(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// The 64-bit argument is read with tolua_checkint64 rather than luaL_checknumber. A
			// value beyond 2^53 would lose digits as a double, and this read keeps all of them.
			System.Int64 arg2 = LuaInterface.LuaDLL.tolua_checkint64(L, 4);
			System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
			System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			obj.AddItem(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InsertItemList(System.IntPtr L)
	{
		try
		{
			// Seven stack values are expected: self, two numbers, then the same four arrays that
			// AddItemList takes.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.String[] arg2 = LuaInterface.ToLua.CheckStringArray(L, 4);
			System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 5);
			System.Int64[] arg4 = LuaInterface.ToLua.CheckNumberArray<System.Int64>(L, 6);
			System.String[] arg5 = LuaInterface.ToLua.CheckStringArray(L, 7);
			obj.InsertItemList(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InsertItem(System.IntPtr L)
	{
		try
		{
			// The order here differs from AddItem: a number comes first, then string, number,
			// int64 and string, with no trailing boolean.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int64 arg3 = LuaInterface.LuaDLL.tolua_checkint64(L, 5);
			System.String arg4 = LuaInterface.ToLua.CheckString(L, 6);
			obj.InsertItem(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteItemListByItemId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			// The whole argument is one number array. Each element is cast to Int32 the same way
			// as single numbers above.
			System.Int32[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 2);
			obj.DeleteItemListByItemId(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteItemListByDataIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			System.Int32[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 2);
			obj.DeleteItemListByDataIndex(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteItemByItemIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The method's integer result is pushed back to the script. Returning 1 makes it the
			// single value the Lua call yields.
			System.Int32 o = obj.DeleteItemByItemIndex(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteItemByItemid(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 o = obj.DeleteItemByItemid(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteItemByItemguid(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			// The guid is read as a full 64-bit value, for the same precision reason as in
			// AddItem.
			System.Int64 arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			System.Int32 o = obj.DeleteItemByItemguid(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteItemByItemargs(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			// The string read at index 2 is passed unchanged as the only argument.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 o = obj.DeleteItemByItemargs(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshItemsByItemid(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// This wrapper returns nothing to the script. Its only argument is the Int32 read
			// above.
			obj.RefreshItemsByItemid(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshItemsByDataIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.RefreshItemsByDataIndex(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshAllItems(System.IntPtr L)
	{
		try
		{
			// Only self is expected, so passing any argument raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			obj.RefreshAllItems();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int JumpIndex(System.IntPtr L)
	{
		try
		{
			// No fixed count is checked here. The number of stack values, self included, picks the
			// C# overload.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two values means self plus an index, for example list:JumpIndex(5), which calls the
			// one-argument overload.
			if (count == 2)
			{
				VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.JumpIndex(arg0);
				return 0;
			}
			else if (count == 3)
			{
				// Three values select the overload that also takes a float. The third number is
				// narrowed from double to float.
				VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.JumpIndex(arg0, arg1);
				return 0;
			}
			// Any other count, for example a call with no index, ends in a Lua error naming the
			// method.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.UILoopListView.JumpIndex");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int JumpNewestIndex(System.IntPtr L)
	{
		try
		{
			// One value means self only; two values add a float.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
				obj.JumpNewestIndex();
				return 0;
			}
			else if (count == 2)
			{
				VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
				System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.JumpNewestIndex(arg0);
				return 0;
			}
			// A call with three or more values reaches this error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.UILoopListView.JumpNewestIndex");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetDelayRefresh(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			// The Lua number is narrowed to a float before the call.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetDelayRefresh(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetDelayRefreshAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			// CheckDelegate turns the Lua function at index 2 into a UnityAction. The C# side can
			// then call back into the script through that delegate.
			UnityEngine.Events.UnityAction arg0 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
			obj.SetDelayRefreshAction(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckItemVisiable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean o = obj.CheckItemVisiable(arg0);
			// The C# bool is pushed as a Lua boolean, which is the one result.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetItemWidget(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			VELNOZO.VELNOZOWidgetBase o = obj.GetItemWidget(arg0);
			// ToLua.Push places the returned widget on the stack as a Lua object. The script
			// receives whatever the method returned.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			// Two Lua functions become delegates. The first takes an Int32 and a widget, and the
			// second takes nothing. They are read in the order they are passed to SetAction.
			UnityEngine.Events.UnityAction<System.Int32, VELNOZO.VELNOZOWidgetBase> arg0 = (UnityEngine.Events.UnityAction<System.Int32, VELNOZO.VELNOZOWidgetBase>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Int32, VELNOZO.VELNOZOWidgetBase>>(L, 2);
			System.Action arg1 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 3);
			obj.SetAction(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InvokeFreshDataAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The widget argument must already be a C# widget object. A Lua table at index 3 fails
			// this check.
			VELNOZO.VELNOZOWidgetBase arg1 = (VELNOZO.VELNOZOWidgetBase)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 3);
			obj.InvokeFreshDataAction(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InvokeChangeIndexAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)LuaInterface.ToLua.CheckObject<VELNOZO.UILoopListView>(L, 1);
			// The argument must be a C# Dictionary<int, int> object held by Lua. A plain Lua table
			// is not converted and fails the type check.
			System.Collections.Generic.Dictionary<System.Int32, System.Int32> arg0 = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.Dictionary<System.Int32, System.Int32>>(L, 2);
			obj.InvokeChangeIndexAction(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject reads both sides without a type check. A value that is not a
			// UnityEngine.Object makes the cast throw, and the catch below turns that into a Lua
			// error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This is UnityEngine.Object's == operator, so a destroyed object compares equal to
			// null as well as to itself.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ListView(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever object was read, or null if
		// none was, along with the message.
		object o = null;

		try
		{
			// ToObject does not check the type. When self is nil, obj is null, and reading
			// ListView then throws into the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)o;
			SuperScrollView.LoopListView2 ret = obj.ListView;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The extra object and message let the error path report an index on a nil value
			// rather than only the raw exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ListView on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ListView(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)o;
			// The new value is type-checked as a LoopListView2 before the assignment. Self is read
			// unchecked, as in the getter.
			SuperScrollView.LoopListView2 arg0 = (SuperScrollView.LoopListView2)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopListView2>(L, 2);
			obj.ListView = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ListView on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TestIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)o;
			System.Int32 ret = obj.TestIndex;
			// The Int32 is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TestIndex on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TestIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.UILoopListView obj = (VELNOZO.UILoopListView)o;
			// The Lua number is truncated to Int32 before it is stored. For example, 2.9 is stored
			// as 2.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.TestIndex = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TestIndex on a nil value");
		}
	}
}
