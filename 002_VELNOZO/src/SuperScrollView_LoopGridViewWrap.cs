/// <summary>
/// Exposes SuperScrollView.LoopGridView to a ToLua-hosted Lua runtime. Register opens a class table
/// with MonoBehaviour as its base, binds each static callback below under a Lua method name, and
/// adds two read-only properties. Every callback takes the raw Lua state, reads the grid view from
/// stack slot 1 and its arguments from the slots after it, calls the matching C# member, pushes any
/// result, and returns how many values it pushed. Overloads are picked by the stack's argument
/// count, while single-signature methods reject any other count up front. Each catch turns a
/// managed exception into a Lua error instead of letting it unwind into native code.
/// </summary>
public class SuperScrollView_LoopGridViewWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar between this call and EndClass attaches to the LoopGridView
		// class table, so new bindings must be added before EndClass. Naming MonoBehaviour as the
		// base type lets Lua reach inherited members through that type's own binding.
		L.BeginClass(typeof(SuperScrollView.LoopGridView), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("InitGridView", new LuaInterface.LuaCSFunction(InitGridView));
		L.RegFunction("SetListItemCount", new LuaInterface.LuaCSFunction(SetListItemCount));
		L.RegFunction("RefreshItemByItemIndex", new LuaInterface.LuaCSFunction(RefreshItemByItemIndex));
		L.RegFunction("RefreshItemByRowColumn", new LuaInterface.LuaCSFunction(RefreshItemByRowColumn));
		L.RegFunction("ClearSnapData", new LuaInterface.LuaCSFunction(ClearSnapData));
		L.RegFunction("SetSnapTargetItemRowColumn", new LuaInterface.LuaCSFunction(SetSnapTargetItemRowColumn));
		L.RegFunction("ForceSnapUpdateCheck", new LuaInterface.LuaCSFunction(ForceSnapUpdateCheck));
		L.RegFunction("ForceToCheckContentPos", new LuaInterface.LuaCSFunction(ForceToCheckContentPos));
		L.RegFunction("MovePanelToItemByIndex", new LuaInterface.LuaCSFunction(MovePanelToItemByIndex));
		L.RegFunction("MovePanelToItemByRowColumn", new LuaInterface.LuaCSFunction(MovePanelToItemByRowColumn));
		L.RegFunction("RefreshAllShownItem", new LuaInterface.LuaCSFunction(RefreshAllShownItem));
		L.RegFunction("GetShownItemByItemIndex", new LuaInterface.LuaCSFunction(GetShownItemByItemIndex));
		L.RegFunction("GetShownItemByRowColumn", new LuaInterface.LuaCSFunction(GetShownItemByRowColumn));
		L.RegFunction("UpdateAllGridSetting", new LuaInterface.LuaCSFunction(UpdateAllGridSetting));
		L.RegFunction("UpdateContentSize", new LuaInterface.LuaCSFunction(UpdateContentSize));
		L.RegFunction("VaildAndSetContainerPos", new LuaInterface.LuaCSFunction(VaildAndSetContainerPos));
		L.RegFunction("ClearAllTmpRecycledItem", new LuaInterface.LuaCSFunction(ClearAllTmpRecycledItem));
		L.RegFunction("RecycleAllItem", new LuaInterface.LuaCSFunction(RecycleAllItem));
		L.RegFunction("UpdateGridViewContent", new LuaInterface.LuaCSFunction(UpdateGridViewContent));
		L.RegFunction("UpdateItemSize", new LuaInterface.LuaCSFunction(UpdateItemSize));
		L.RegFunction("UpdateColumnRowCount", new LuaInterface.LuaCSFunction(UpdateColumnRowCount));
		L.RegFunction("FinishSnapImmediately", new LuaInterface.LuaCSFunction(FinishSnapImmediately));
		// The __eq metamethod routes Lua's == on two wrapped objects to op_Equality, which
		// compares them as UnityEngine.Object.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// A null setter registers each property as getter-only, so Lua code can read
		// ItemTotalCount and IsDraging but no setter is bound for them.
		L.RegVar("ItemTotalCount", new LuaInterface.LuaCSFunction(get_ItemTotalCount), null);
		L.RegVar("IsDraging", new LuaInterface.LuaCSFunction(get_IsDraging), null);
		L.EndClass();
	}

	/// <summary>
	/// The callback attribute lets this static method be handed to native Lua as a function pointer
	/// on ahead-of-time compiled platforms. Every callback in this class carries it for that
	/// reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitGridView(System.IntPtr L)
	{
		try
		{
			// The stack count includes the grid view itself at slot 1, because Lua method calls
			// made with a colon pass the receiver first. grid:InitGridView(n, f) therefore arrives
			// with a count of 3.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
				// luaL_checknumber raises a Lua error if slot 2 is not a number and otherwise
				// returns a double. The int cast truncates toward zero, so 12.9 becomes 12.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// CheckDelegate turns the Lua function in slot 3 into a Func that receives the
				// grid view and three ints and must return a LoopGridViewItem. This is the
				// delegate the grid view calls back into Lua through.
				System.Func<SuperScrollView.LoopGridView, int, int, int, SuperScrollView.LoopGridViewItem> arg1 = (System.Func<SuperScrollView.LoopGridView, int, int, int, SuperScrollView.LoopGridViewItem>)LuaInterface.ToLua.CheckDelegate<System.Func<SuperScrollView.LoopGridView, int, int, int, SuperScrollView.LoopGridViewItem>>(L, 3);
				obj.InitGridView(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				// With four values, the third overload also takes a LoopGridViewSettingParam from
				// slot 4. CheckObject raises an error if that slot holds a different type.
				SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Func<SuperScrollView.LoopGridView, int, int, int, SuperScrollView.LoopGridViewItem> arg1 = (System.Func<SuperScrollView.LoopGridView, int, int, int, SuperScrollView.LoopGridViewItem>)LuaInterface.ToLua.CheckDelegate<System.Func<SuperScrollView.LoopGridView, int, int, int, SuperScrollView.LoopGridViewItem>>(L, 3);
				SuperScrollView.LoopGridViewSettingParam arg2 = (SuperScrollView.LoopGridViewSettingParam)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridViewSettingParam>(L, 4);
				obj.InitGridView(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				// Five values add a LoopGridViewInitParam from slot 5 on top of the settings
				// object, reaching the widest overload.
				SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Func<SuperScrollView.LoopGridView, int, int, int, SuperScrollView.LoopGridViewItem> arg1 = (System.Func<SuperScrollView.LoopGridView, int, int, int, SuperScrollView.LoopGridViewItem>)LuaInterface.ToLua.CheckDelegate<System.Func<SuperScrollView.LoopGridView, int, int, int, SuperScrollView.LoopGridViewItem>>(L, 3);
				SuperScrollView.LoopGridViewSettingParam arg2 = (SuperScrollView.LoopGridViewSettingParam)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridViewSettingParam>(L, 4);
				SuperScrollView.LoopGridViewInitParam arg3 = (SuperScrollView.LoopGridViewInitParam)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridViewInitParam>(L, 5);
				obj.InitGridView(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Any other count, for example a call missing the delegate (count 2) or with extra
				// trailing values (count 6), matches no overload and is reported as a Lua error
				// naming the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SuperScrollView.LoopGridView.InitGridView");
			}
		}
		catch (System.Exception e)
		{
			// Exceptions thrown by InitGridView itself, or by a failed cast, become Lua errors
			// here. The integer it returns is passed straight back to the Lua runtime.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetListItemCount(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.SetListItemCount(arg0);
				return 0;
			}
			else if (count == 3)
			{
				SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// luaL_checkboolean accepts only a Lua boolean in slot 3, and other values raise
				// an error instead of being coerced.
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.SetListItemCount(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SuperScrollView.LoopGridView.SetListItemCount");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshItemByItemIndex(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount raises an error unless exactly two values are on the stack, so a call
			// missing the index fails before the grid view is even fetched.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.RefreshItemByItemIndex(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshItemByRowColumn(System.IntPtr L)
	{
		try
		{
			// Three values are required: the grid view, then two ints taken from slots 2 and 3 in
			// that order and passed on unchanged.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.RefreshItemByRowColumn(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearSnapData(System.IntPtr L)
	{
		try
		{
			// Calls with no arguments still require exactly one stack value, the receiver. A
			// static-style call such as grid.ClearSnapData() with no receiver fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
			obj.ClearSnapData();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSnapTargetItemRowColumn(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
			// Slots 2 and 3 are forwarded in the same order as RefreshItemByRowColumn, so a Lua
			// caller passes the first argument before the second for both.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetSnapTargetItemRowColumn(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ForceSnapUpdateCheck(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
			obj.ForceSnapUpdateCheck();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ForceToCheckContentPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
			obj.ForceToCheckContentPos();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MovePanelToItemByIndex(System.IntPtr L)
	{
		try
		{
			// Three overloads are dispatched by count: 2 passes only the index, 3 adds one float,
			// and 4 adds two floats. Trailing values the caller omits take the C# defaults.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.MovePanelToItemByIndex(arg0);
				return 0;
			}
			else if (count == 3)
			{
				SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// The Lua number is read as a double and narrowed to float, so very precise values
				// lose digits. For example, grid:MovePanelToItemByIndex(5, 0.5) has count 3 and
				// reaches this branch with arg1 = 0.5f.
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.MovePanelToItemByIndex(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.MovePanelToItemByIndex(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SuperScrollView.LoopGridView.MovePanelToItemByIndex");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MovePanelToItemByRowColumn(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The row/column variant mirrors the index variant shifted by one slot. It needs two
			// ints (count 3), and optionally one or two trailing floats (count 4 or 5).
			if (count == 3)
			{
				SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.MovePanelToItemByRowColumn(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.MovePanelToItemByRowColumn(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// With five values, both floats come from slots 4 and 5, so
				// grid:MovePanelToItemByRowColumn(2, 3, 0.0, 10.0) passes 2, 3, 0f and 10f.
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.MovePanelToItemByRowColumn(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Any count outside 3 to 5 matches no overload and raises a Lua error naming
				// MovePanelToItemByRowColumn.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SuperScrollView.LoopGridView.MovePanelToItemByRowColumn");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshAllShownItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
			obj.RefreshAllShownItem();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetShownItemByItemIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The grid view's lookup result is pushed exactly as returned, and whatever
			// LoopGridViewItem it gives back becomes the single Lua return value.
			SuperScrollView.LoopGridViewItem o = obj.GetShownItemByItemIndex(arg0);
			LuaInterface.ToLua.Push(L, o);
			// Returning 1 tells Lua that one value, the pushed item, is the call's result.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetShownItemByRowColumn(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// The lookup takes two ints from slots 2 and 3 and pushes whatever item
			// GetShownItemByRowColumn returns as the single result.
			SuperScrollView.LoopGridViewItem o = obj.GetShownItemByRowColumn(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateAllGridSetting(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
			// UpdateAllGridSetting and the other no-argument wrappers below all follow one
			// pattern: exactly one stack value, the receiver, then a void call and no return
			// values.
			obj.UpdateAllGridSetting();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateContentSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
			obj.UpdateContentSize();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int VaildAndSetContainerPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
			// The Lua-visible name matches the C# member name exactly, so Lua callers must use the
			// same spelling.
			obj.VaildAndSetContainerPos();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearAllTmpRecycledItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
			obj.ClearAllTmpRecycledItem();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RecycleAllItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
			obj.RecycleAllItem();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateGridViewContent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
			obj.UpdateGridViewContent();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateItemSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
			obj.UpdateItemSize();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateColumnRowCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
			obj.UpdateColumnRowCount();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FinishSnapImmediately(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaInterface.ToLua.CheckObject<SuperScrollView.LoopGridView>(L, 1);
			obj.FinishSnapImmediately();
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
			// ToObject is used instead of CheckObject, so either operand may be any wrapped
			// object. A value that is not a UnityEngine.Object throws on the cast and is reported
			// through the catch below.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, which also treats a destroyed Unity
			// object as equal to null. Reference comparison alone would not do that.
			bool o = arg0 == arg1;
			// The comparison result goes back to Lua as a boolean, and returning 1 makes it the
			// value of the == expression.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ItemTotalCount(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass the object it read to
		// toluaL_exception along with a property-specific message.
		object o = null;

		try
		{
			// Getters read the receiver without an argument-count or type check. If slot 1 holds
			// nil, the cast gives null and the property access throws NullReferenceException,
			// which the catch reports with the nil-index message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)o;
			int ret = obj.ItemTotalCount;
			// The int is pushed with lua_pushinteger and returning 1 yields it as the property
			// value.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The message names ItemTotalCount so a nil receiver is reported as an indexing error
			// on that property rather than as a bare managed exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemTotalCount on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsDraging(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Like get_ItemTotalCount, this takes the receiver from slot 1 unchecked and relies on
			// the catch to report a nil or wrong-typed receiver.
			o = LuaInterface.ToLua.ToObject(L, 1);
			SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)o;
			bool ret = obj.IsDraging;
			// IsDraging is pushed as a Lua boolean, so Lua code receives true or false, never a
			// number.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsDraging on a nil value");
		}
	}
}
