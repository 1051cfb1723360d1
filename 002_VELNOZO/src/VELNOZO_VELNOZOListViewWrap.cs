// Generated from the built assembly in ToLua's wrap form: binds VELNOZO.VELNOZOListView with its base, VELNOZO.VELNOZOListClipper.
public class VELNOZO_VELNOZOListViewWrap
{
	/// <summary>
	/// Registers VELNOZOListView's Lua table. As with the clipper, this must run before Lua uses
	/// the type, and all entries must fall between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming VELNOZOListClipper as the base chains lookups to the clipper's table. So members
		// not listed here, such as ItemList, TopBound or RefreshVisible, still resolve on a list
		// view.
		L.BeginClass(typeof(VELNOZO.VELNOZOListView), typeof(VELNOZO.VELNOZOListClipper));
		L.RegFunction("CreateItemAppend", new LuaInterface.LuaCSFunction(CreateItemAppend));
		L.RegFunction("CreateItemPrepend", new LuaInterface.LuaCSFunction(CreateItemPrepend));
		L.RegFunction("CreateItems", new LuaInterface.LuaCSFunction(CreateItems));
		L.RegFunction("ClearItems", new LuaInterface.LuaCSFunction(ClearItems));
		L.RegFunction("InsertItem", new LuaInterface.LuaCSFunction(InsertItem));
		L.RegFunction("SetScrollRectPosition", new LuaInterface.LuaCSFunction(SetScrollRectPosition));
		L.RegFunction("RemoveItem", new LuaInterface.LuaCSFunction(RemoveItem));
		L.RegFunction("GetItem", new LuaInterface.LuaCSFunction(GetItem));
		L.RegFunction("GetActiveItem", new LuaInterface.LuaCSFunction(GetActiveItem));
		L.RegFunction("MarkItemDirty", new LuaInterface.LuaCSFunction(MarkItemDirty));
		L.RegFunction("GetItemCount", new LuaInterface.LuaCSFunction(GetItemCount));
		L.RegFunction("RepositionItems", new LuaInterface.LuaCSFunction(RepositionItems));
		// OnItemClipped and OnItemRefresh are bound again in this table, with wrappers that check
		// the receiver as a VELNOZOListView, so Lua finds these entries before falling back to the
		// base.
		L.RegFunction("OnItemClipped", new LuaInterface.LuaCSFunction(OnItemClipped));
		L.RegFunction("OnItemRefresh", new LuaInterface.LuaCSFunction(OnItemRefresh));
		L.RegFunction("ForceUpdateClip", new LuaInterface.LuaCSFunction(ForceUpdateClip));
		L.RegFunction("OnScroll", new LuaInterface.LuaCSFunction(OnScroll));
		L.RegFunction("OnBeginDrag", new LuaInterface.LuaCSFunction(OnBeginDrag));
		L.RegFunction("OnEndDrag", new LuaInterface.LuaCSFunction(OnEndDrag));
		// Metamethods are set per class table, so __eq and __tostring are registered again for
		// this type.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// ItemPrefab is exposed as a GameObject array, read and written whole.
		L.RegVar("ItemPrefab", new LuaInterface.LuaCSFunction(get_ItemPrefab), new LuaInterface.LuaCSFunction(set_ItemPrefab));
		L.RegVar("ScrollRect", new LuaInterface.LuaCSFunction(get_ScrollRect), new LuaInterface.LuaCSFunction(set_ScrollRect));
		L.RegVar("VScrollbar", new LuaInterface.LuaCSFunction(get_VScrollbar), new LuaInterface.LuaCSFunction(set_VScrollbar));
		L.RegVar("Gap", new LuaInterface.LuaCSFunction(get_Gap), new LuaInterface.LuaCSFunction(set_Gap));
		L.RegVar("Index", new LuaInterface.LuaCSFunction(get_Index), new LuaInterface.LuaCSFunction(set_Index));
		// These two entries let Lua read or assign delegates of VELNOZOListView's own
		// OnItemClippedDelegate and OnItemRefreshDelegate types.
		L.RegVar("OnItemClippedCallback", new LuaInterface.LuaCSFunction(get_OnItemClippedCallback), new LuaInterface.LuaCSFunction(set_OnItemClippedCallback));
		L.RegVar("OnItemRefreshCallback", new LuaInterface.LuaCSFunction(get_OnItemRefreshCallback), new LuaInterface.LuaCSFunction(set_OnItemRefreshCallback));
		L.RegVar("LastScrollValue", new LuaInterface.LuaCSFunction(get_LastScrollValue), new LuaInterface.LuaCSFunction(set_LastScrollValue));
		L.RegVar("LowestItemY", new LuaInterface.LuaCSFunction(get_LowestItemY), new LuaInterface.LuaCSFunction(set_LowestItemY));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateItemAppend(System.IntPtr L)
	{
		try
		{
			// The overload is chosen only by how many values are on the stack, receiver included.
			// 2 picks CreateItemAppend(int), 3 adds a float and 4 adds a bool. Types do not
			// influence the choice, so a wrong type in a matching position raises a check error
			// instead of trying another overload.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
				// The index is truncated toward zero, so view:CreateItemAppend(2.9) calls
				// CreateItemAppend(2).
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				VELNOZO.VELNOZOListItem o = obj.CreateItemAppend(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// The second argument is narrowed from double to float, which keeps only about
				// seven significant digits.
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				VELNOZO.VELNOZOListItem o = obj.CreateItemAppend(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				VELNOZO.VELNOZOListItem o = obj.CreateItemAppend(arg0, arg1, arg2);
				// The VELNOZOListItem the view returns is pushed as the one result, and null
				// reaches Lua as nil.
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Any other count ends here with a Lua error naming the method, for example a bare
			// call with only the receiver or a call with four extra arguments.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOListView.CreateItemAppend");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateItemPrepend(System.IntPtr L)
	{
		try
		{
			// Dispatch works as in CreateItemAppend: 2, 3 or 4 stack values select the one-, two-
			// or three-parameter CreateItemPrepend.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				VELNOZO.VELNOZOListItem o = obj.CreateItemPrepend(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				VELNOZO.VELNOZOListItem o = obj.CreateItemPrepend(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				VELNOZO.VELNOZOListItem o = obj.CreateItemPrepend(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// An unmatched count raises this error, which the catch does not swallow because it is
			// a Lua error, not a C# exception.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOListView.CreateItemPrepend");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateItems(System.IntPtr L)
	{
		try
		{
			// CreateItems takes two leading integers, so its counts run from 3 to 5. For example,
			// view:CreateItems(0, 10) puts 3 values on the stack and calls the two-integer
			// overload.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.CreateItems(arg0, arg1);
				// Nothing is returned to Lua, unlike the single-item creators, which push the
				// created item.
				return 0;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.CreateItems(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				obj.CreateItems(arg0, arg1, arg2, arg3);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOListView.CreateItems");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearItems(System.IntPtr L)
	{
		try
		{
			// ClearItems accepts only the receiver, and any extra argument is an error rather than
			// being ignored.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
			obj.ClearItems();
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
			// InsertItem's first argument is a GameObject, checked before the index. Counts 3, 4
			// and 5 add an index, then a float, then a bool.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
				// CheckObject rejects a value that is not a GameObject, including components
				// attached to one, so Lua must pass the GameObject itself.
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				VELNOZO.VELNOZOListItem o = obj.InsertItem(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				VELNOZO.VELNOZOListItem o = obj.InsertItem(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				VELNOZO.VELNOZOListItem o = obj.InsertItem(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Counts outside 3 to 5 end with this Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOListView.InsertItem");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetScrollRectPosition(System.IntPtr L)
	{
		try
		{
			// Exactly two values are expected: the receiver and a position, narrowed to float.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetScrollRectPosition(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveItem(System.IntPtr L)
	{
		try
		{
			// RemoveItem has two shapes: an index alone (2 values) or an index plus a float (3
			// values).
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.RemoveItem(arg0);
				return 0;
			}
			else if (count == 3)
			{
				VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.RemoveItem(arg0, arg1);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOListView.RemoveItem");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// GetItem hands back a GameObject rather than a VELNOZOListItem, unlike GetActiveItem.
			// A null result reaches Lua as nil.
			UnityEngine.GameObject o = obj.GetItem(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetActiveItem(System.IntPtr L)
	{
		try
		{
			// GetActiveItem always needs both the index and the boolean, since no shorter overload
			// is bound.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			VELNOZO.VELNOZOListItem o = obj.GetActiveItem(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MarkItemDirty(System.IntPtr L)
	{
		try
		{
			// The index is truncated to Int32 before MarkItemDirty sees it, so 1.9 marks item 1.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.MarkItemDirty(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetItemCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
			// The count goes back to Lua as an integer.
			System.Int32 o = obj.GetItemCount();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RepositionItems(System.IntPtr L)
	{
		try
		{
			// RepositionItems takes no arguments beyond the receiver.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
			obj.RepositionItems();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnItemClipped(System.IntPtr L)
	{
		try
		{
			// The value shape is the same as in the clipper's wrapper, but CheckObject here
			// requires a VELNOZOListView receiver.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject<UnityEngine.RectTransform>(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.OnItemClipped(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnItemRefresh(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject<UnityEngine.RectTransform>(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.OnItemRefresh(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ForceUpdateClip(System.IntPtr L)
	{
		try
		{
			// ForceUpdateClip takes only the receiver and returns nothing.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
			obj.ForceUpdateClip();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnScroll(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
			// Unlike the other parameters, the Vector2 is read with ToVector2 instead of a Check
			// call.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.OnScroll(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnBeginDrag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
			// The event argument must be a PointerEventData object, which CheckObject verifies
			// before the call.
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnBeginDrag(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnEndDrag(System.IntPtr L)
	{
		try
		{
			// OnEndDrag accepts the same two values as OnBeginDrag.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOListView>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnEndDrag(arg0);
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
			// The equality is the same Unity overload as in the clipper wrapper, so a destroyed
			// list view compares equal to nil.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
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
	static int get_ItemPrefab(System.IntPtr L)
	{
		object o = null;

		try
		{
			// As in the clipper's accessors, there is no count check. A nil or mistyped receiver
			// fails inside the try and is reported with the named message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)o;
			UnityEngine.GameObject[] ret = obj.ItemPrefab;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemPrefab on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ItemPrefab(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)o;
			// CheckObjectArray converts the Lua value into a GameObject[]. A value that cannot be
			// read as one raises an error before ItemPrefab is assigned.
			UnityEngine.GameObject[] arg0 = LuaInterface.ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			obj.ItemPrefab = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ItemPrefab on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ScrollRect(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)o;
			UnityEngine.UI.ScrollRect ret = obj.ScrollRect;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollRect on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ScrollRect(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)o;
			// The ScrollRect is type-checked, so only a UnityEngine.UI.ScrollRect, or null from
			// nil, can be stored.
			UnityEngine.UI.ScrollRect arg0 = (UnityEngine.UI.ScrollRect)LuaInterface.ToLua.CheckObject<UnityEngine.UI.ScrollRect>(L, 2);
			obj.ScrollRect = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollRect on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_VScrollbar(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)o;
			UnityEngine.UI.Scrollbar ret = obj.VScrollbar;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index VScrollbar on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_VScrollbar(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)o;
			// VScrollbar takes a type-checked UnityEngine.UI.Scrollbar in the same way.
			UnityEngine.UI.Scrollbar arg0 = (UnityEngine.UI.Scrollbar)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Scrollbar>(L, 2);
			obj.VScrollbar = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index VScrollbar on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Gap(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)o;
			System.Single ret = obj.Gap;
			// Gap is a float, and lua_pushnumber widens it to double without loss. Precision is
			// lost only on the way in, when a set narrows the value to float.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Gap on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Gap(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)o;
			// The double from Lua is narrowed to float before being stored in Gap.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Gap = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Gap on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Index(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)o;
			System.Int32 ret = obj.Index;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Index on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Index(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)o;
			// The truncating cast applies here too, so assigning 4.5 stores 4 and -0.9 stores 0.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Index = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Index on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnItemClippedCallback(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)o;
			VELNOZO.VELNOZOListView.OnItemClippedDelegate ret = obj.OnItemClippedCallback;
			// The stored delegate is pushed as the result, and if none is assigned Lua receives
			// nil.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OnItemClippedCallback on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnItemClippedCallback(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)o;
			// CheckDelegate converts the Lua value into an OnItemClippedDelegate. Plain assignment
			// then replaces any delegate already stored rather than adding to it.
			VELNOZO.VELNOZOListView.OnItemClippedDelegate arg0 = (VELNOZO.VELNOZOListView.OnItemClippedDelegate)LuaInterface.ToLua.CheckDelegate<VELNOZO.VELNOZOListView.OnItemClippedDelegate>(L, 2);
			obj.OnItemClippedCallback = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OnItemClippedCallback on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnItemRefreshCallback(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)o;
			VELNOZO.VELNOZOListView.OnItemRefreshDelegate ret = obj.OnItemRefreshCallback;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OnItemRefreshCallback on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnItemRefreshCallback(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)o;
			// The same conversion and replacement apply to OnItemRefreshDelegate.
			VELNOZO.VELNOZOListView.OnItemRefreshDelegate arg0 = (VELNOZO.VELNOZOListView.OnItemRefreshDelegate)LuaInterface.ToLua.CheckDelegate<VELNOZO.VELNOZOListView.OnItemRefreshDelegate>(L, 2);
			obj.OnItemRefreshCallback = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OnItemRefreshCallback on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LastScrollValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)o;
			// LastScrollValue is a float returned to Lua as a number.
			System.Single ret = obj.LastScrollValue;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LastScrollValue on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_LastScrollValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)o;
			// Setting LastScrollValue from Lua overwrites the stored float directly, after
			// narrowing from double. This wrapper does no other work.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.LastScrollValue = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LastScrollValue on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LowestItemY(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)o;
			System.Single ret = obj.LowestItemY;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LowestItemY on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_LowestItemY(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOListView obj = (VELNOZO.VELNOZOListView)o;
			// LowestItemY is overwritten the same way, as a float narrowed from the Lua number.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.LowestItemY = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LowestItemY on a nil value");
		}
	}
}
