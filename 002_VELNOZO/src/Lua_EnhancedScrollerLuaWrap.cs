/*
 * Exposes Lua.EnhancedScrollerLua to Lua scripts through static callbacks that Register installs
 * on one class table. Each callback reads self from stack slot 1, converts the remaining slots to
 * C# types, calls the same-named instance member, pushes any result and returns how many values it
 * pushed. Overloaded members are chosen only by the number of stack values, not by their types.
 * Each callback wraps its work in a try and turns a C# exception into a Lua error through
 * toluaL_exception. The wrapper keeps no state of its own; everything read or written lives on the
 * scroller instance.
 */
using System;

public class Lua_EnhancedScrollerLuaWrap
{
	/// <summary>
	/// Binds the scroller to Lua under its own class, with VELNOZOWindowLua as the parent, so
	/// inherited window members stay reachable from scripts. Every name registered here is what
	/// scripts call, so renaming one breaks existing scripts.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass must come before any RegFunction or RegVar, and every registration up to
		// EndClass attaches to this class table.
		L.BeginClass(typeof(Lua.EnhancedScrollerLua), typeof(Lua.VELNOZOWindowLua));
		L.RegFunction("SetCellCellProperty", new LuaInterface.LuaCSFunction(SetCellCellProperty));
		L.RegFunction("InitCellCellProperty", new LuaInterface.LuaCSFunction(InitCellCellProperty));
		L.RegFunction("GetStartCellViewIndex", new LuaInterface.LuaCSFunction(GetStartCellViewIndex));
		L.RegFunction("GetEndCellViewIndex", new LuaInterface.LuaCSFunction(GetEndCellViewIndex));
		L.RegFunction("GetIsActiveCell", new LuaInterface.LuaCSFunction(GetIsActiveCell));
		L.RegFunction("InitData", new LuaInterface.LuaCSFunction(InitData));
		L.RegFunction("OnCellViewVisibilityChanged", new LuaInterface.LuaCSFunction(OnCellViewVisibilityChanged));
		L.RegFunction("OnAllCellViewRefreshFinish", new LuaInterface.LuaCSFunction(OnAllCellViewRefreshFinish));
		L.RegFunction("JumpToDataIndex", new LuaInterface.LuaCSFunction(JumpToDataIndex));
		L.RegFunction("AutoMove", new LuaInterface.LuaCSFunction(AutoMove));
		L.RegFunction("StopAutoMove", new LuaInterface.LuaCSFunction(StopAutoMove));
		L.RegFunction("SetLuaTable", new LuaInterface.LuaCSFunction(SetLuaTable));
		L.RegFunction("SetCellLuaTable", new LuaInterface.LuaCSFunction(SetCellLuaTable));
		L.RegFunction("ClearRowLuaTable", new LuaInterface.LuaCSFunction(ClearRowLuaTable));
		L.RegFunction("ClearCellLuaTable", new LuaInterface.LuaCSFunction(ClearCellLuaTable));
		L.RegFunction("GetCell", new LuaInterface.LuaCSFunction(GetCell));
		L.RegFunction("RefreshActiveCellViews", new LuaInterface.LuaCSFunction(RefreshActiveCellViews));
		// Lua uses the __eq metamethod when == compares two wrapped values, so script equality
		// follows op_Equality below; __tostring reuses the shared ToLua formatter.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter so scripts read and assign these members with
		// dot syntax. The getter gets the object in slot 1, and the setter gets the object in slot
		// 1 and the new value in slot 2.
		L.RegVar("onTouchEvent", new LuaInterface.LuaCSFunction(get_onTouchEvent), new LuaInterface.LuaCSFunction(set_onTouchEvent));
		L.RegVar("PassWidgetAsArgument", new LuaInterface.LuaCSFunction(get_PassWidgetAsArgument), new LuaInterface.LuaCSFunction(set_PassWidgetAsArgument));
		L.RegVar("PassInActiveAsArgument", new LuaInterface.LuaCSFunction(get_PassInActiveAsArgument), new LuaInterface.LuaCSFunction(set_PassInActiveAsArgument));
		// Closes the block opened by BeginClass; new registrations must go between the two calls.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks a callback invoked from native Lua, which ahead-of-time compiled Unity
	/// builds need in order to create a callable entry. The int returned is the number of values
	/// pushed for Lua to receive.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCellCellProperty(IntPtr L)
	{
		try
		{
			// Expects exactly four stack values, so scripts must use colon syntax, e.g.
			// scroller:SetCellCellProperty(3, 1, 0.5), which puts self in slot 1.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
			// luaL_checknumber returns a double, and a non-number raises a Lua error before the
			// instance method runs. The int cast truncates toward zero, so 2.9 becomes 2 and -0.5
			// becomes 0. The float cast on value can drop precision.
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int propertyIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float value = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			ins.SetCellCellProperty(index, propertyIndex, value);
			return 0;
		}
		catch (Exception e)
		{
			// An exception thrown while reading arguments or inside the instance method goes to
			// toluaL_exception. Its return value is passed straight back as the callback's result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int InitCellCellProperty(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
			// Slot 2 must be something CheckObjectArray accepts; its elements reach the instance
			// as plain objects.
			object[] values = LuaInterface.ToLua.CheckObjectArray(L, 2);
			ins.InitCellCellProperty(values);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetStartCellViewIndex(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
			System.Int32 __cs_ret = ins.GetStartCellViewIndex();
			// The index is pushed as a Lua integer, and the 1 returned below tells Lua there is
			// exactly one result.
			LuaInterface.LuaDLL.lua_pushinteger(L, __cs_ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetEndCellViewIndex(IntPtr L)
	{
		try
		{
			// Takes only self, so a dot-syntax call without the instance or any extra value fails
			// this count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
			System.Int32 __cs_ret = ins.GetEndCellViewIndex();
			LuaInterface.LuaDLL.lua_pushinteger(L, __cs_ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetIsActiveCell(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The index is truncated to int like the other numeric arguments, and the answer goes
			// back to Lua as a boolean, not a number.
			System.Boolean __cs_ret = ins.GetIsActiveCell(index);
			LuaInterface.LuaDLL.lua_pushboolean(L, __cs_ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int InitData(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
			int rows = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// rows is truncated while the default size keeps its fraction. For example,
			// scroller:InitData(10, 80.5) passes rows 10 and size 80.5.
			float cellViewSizeDefault = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			ins.InitData(rows, cellViewSizeDefault);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnCellViewVisibilityChanged(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
			// Slot 2 is read as an EnhancedScrollerCellView through the same typed CheckObject
			// used for self, so scripts pass back an existing cell view here.
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView cellView = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScrollerCellView>(L, 2);
			ins.OnCellViewVisibilityChanged(cellView);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnAllCellViewRefreshFinish(IntPtr L)
	{
		try
		{
			// Only self is expected; nothing else is read before forwarding.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
			ins.OnAllCellViewRefreshFinish();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int JumpToDataIndex(IntPtr L)
	{
		try
		{
			// lua_gettop counts every stack value including self. Each extra argument selects the
			// next longer C# overload, so a script cannot skip a middle argument such as
			// cellOffset to reach useSpacing. Example: scroller:JumpToDataIndex(5, 0.5) gives
			// count 3, which reads dataIndex 5 and scrollerOffset 0.5.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				int dataIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				ins.JumpToDataIndex(dataIndex);
				return 0;
			}
			else if (count == 3)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				int dataIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float scrollerOffset = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				ins.JumpToDataIndex(dataIndex, scrollerOffset);
				return 0;
			}
			else if (count == 4)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				int dataIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float scrollerOffset = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float cellOffset = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				ins.JumpToDataIndex(dataIndex, scrollerOffset, cellOffset);
				return 0;
			}
			else if (count == 5)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				int dataIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float scrollerOffset = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float cellOffset = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// The flag must be given in slot 5 before a tween type can be passed in slot 6.
				bool useSpacing = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				ins.JumpToDataIndex(dataIndex, scrollerOffset, cellOffset, useSpacing);
				return 0;
			}
			else if (count == 6)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				int dataIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float scrollerOffset = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float cellOffset = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				bool useSpacing = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				// tweenType arrives as a number and is truncated to int; its meaning is left to
				// the instance method.
				int tweenType = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				ins.JumpToDataIndex(dataIndex, scrollerOffset, cellOffset, useSpacing, tweenType);
				return 0;
			}
			else if (count == 7)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				int dataIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float scrollerOffset = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float cellOffset = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				bool useSpacing = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				int tweenType = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				float tweenTime = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				ins.JumpToDataIndex(dataIndex, scrollerOffset, cellOffset, useSpacing, tweenType, tweenTime);
				return 0;
			}
			else if (count == 8)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				int dataIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float scrollerOffset = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float cellOffset = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				bool useSpacing = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				int tweenType = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				float tweenTime = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				// CheckDelegate wraps the Lua function in slot 8 as a System.Action and passes it
				// on as jumpComplete.
				System.Action jumpComplete = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 8);
				ins.JumpToDataIndex(dataIndex, scrollerOffset, cellOffset, useSpacing, tweenType, tweenTime, jumpComplete);
				return 0;
			}
			// Reached for any count outside 2 to 8, including self alone or more than seven
			// arguments; luaL_throw raises a Lua error carrying this message.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.EnhancedScrollerLua.JumpToDataIndex");
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AutoMove(IntPtr L)
	{
		try
		{
			// With 3 values the call passes position and duration. Each further value adds
			// useSpacing, clearLoopPositionOffset and then skipBackWhenNotInLoop, in that fixed
			// order. Example: scroller:AutoMove(0.5, 0.2, true) has count 4 and calls the
			// three-argument overload.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				float pos = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float duration = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				ins.AutoMove(pos, duration);
				return 0;
			}
			else if (count == 4)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				float pos = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float duration = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				bool useSpacing = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				ins.AutoMove(pos, duration, useSpacing);
				return 0;
			}
			else if (count == 5)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				float pos = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float duration = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				bool useSpacing = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				bool clearLoopPositionOffset = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				ins.AutoMove(pos, duration, useSpacing, clearLoopPositionOffset);
				return 0;
			}
			else if (count == 6)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				float pos = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float duration = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				bool useSpacing = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				bool clearLoopPositionOffset = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				bool skipBackWhenNotInLoop = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				ins.AutoMove(pos, duration, useSpacing, clearLoopPositionOffset, skipBackWhenNotInLoop);
				return 0;
			}
			// Counts below 3 or above 6 end here, so a script must give at least a position and a
			// duration.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.EnhancedScrollerLua.AutoMove");
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int StopAutoMove(IntPtr L)
	{
		try
		{
			// Only self is accepted.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
			ins.StopAutoMove();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetLuaTable(IntPtr L)
	{
		try
		{
			// With two values the table is set on the instance as a whole. With three, slot 2 is a
			// row index and the table moves to slot 3, so the table's slot depends on the count.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				LuaInterface.LuaTable t = LuaInterface.ToLua.CheckLuaTable(L, 2);
				ins.SetLuaTable(t);
				return 0;
			}
			else if (count == 3)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				int rowIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				LuaInterface.LuaTable t = LuaInterface.ToLua.CheckLuaTable(L, 3);
				ins.SetLuaTable(rowIndex, t);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.EnhancedScrollerLua.SetLuaTable");
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCellLuaTable(IntPtr L)
	{
		try
		{
			// Slot 2 is a flat index with three values and a row index with four; the table is
			// always the last argument. Example: scroller:SetCellLuaTable(2, 1, t) gives count 4,
			// rowIndex 2 and cellIndex 1.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				LuaInterface.LuaTable t = LuaInterface.ToLua.CheckLuaTable(L, 3);
				ins.SetCellLuaTable(index, t);
				return 0;
			}
			else if (count == 4)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				int rowIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int cellIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				LuaInterface.LuaTable t = LuaInterface.ToLua.CheckLuaTable(L, 4);
				ins.SetCellLuaTable(rowIndex, cellIndex, t);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.EnhancedScrollerLua.SetCellLuaTable");
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearRowLuaTable(IntPtr L)
	{
		try
		{
			// Two values clear by row index alone and three add a cell index; unlike the setters,
			// no table is passed.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				int rowIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				ins.ClearRowLuaTable(rowIndex);
				return 0;
			}
			else if (count == 3)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				int rowIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int cellIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				ins.ClearRowLuaTable(rowIndex, cellIndex);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.EnhancedScrollerLua.ClearRowLuaTable");
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearCellLuaTable(IntPtr L)
	{
		try
		{
			// Takes a single index after self; there is no row-and-cell form here, unlike
			// ClearRowLuaTable.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			ins.ClearCellLuaTable(index);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetCell(IntPtr L)
	{
		try
		{
			// Three values mean (rowIndex, cellIndex). Four shift those right and put dataIndex
			// first, so the meaning of slot 2 changes with the count. Example: scroller:GetCell(7,
			// 0, 1) has count 4 and asks for dataIndex 7, row 0, cell 1.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				int rowIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int cellIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				VELNOZO.VELNOZOWidgetBase __cs_ret = ins.GetCell(rowIndex, cellIndex);
				// ToLua.Push hands the widget back to Lua, and returning 1 makes it the single
				// result of the call.
				LuaInterface.ToLua.Push(L, __cs_ret);
				return 1;
			}
			else if (count == 4)
			{
				Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
				int dataIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int rowIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				int cellIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				VELNOZO.VELNOZOWidgetBase __cs_ret = ins.GetCell(dataIndex, rowIndex, cellIndex);
				LuaInterface.ToLua.Push(L, __cs_ret);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.EnhancedScrollerLua.GetCell");
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RefreshActiveCellViews(IntPtr L)
	{
		try
		{
			// Only self is read; the refresh is done by the instance.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.EnhancedScrollerLua ins = (Lua.EnhancedScrollerLua)LuaInterface.ToLua.CheckObject<Lua.EnhancedScrollerLua>(L, 1);
			ins.RefreshActiveCellViews();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of CheckObject, so either slot may hold any wrapped value
			// or nil. A value that is not a UnityEngine.Object makes the cast throw, and the catch
			// turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal
			// to null, and two references to the same object compare true.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onTouchEvent(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception. When slot 1
		// holds nil, o stays null, the member read throws, and the nil-index message is reported.
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The stored delegate is pushed as the single result, whether it was set from C# or
			// from a script through set_onTouchEvent.
			System.Action<System.Int32, System.Int32, System.Int32> ret = ((Lua.EnhancedScrollerLua)o).onTouchEvent;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onTouchEvent on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PassWidgetAsArgument(IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The flag is read straight off the instance and pushed as a Lua boolean.
			System.Boolean ret = ((Lua.EnhancedScrollerLua)o).PassWidgetAsArgument;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PassWidgetAsArgument on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PassInActiveAsArgument(IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Follows the same getter pattern as PassWidgetAsArgument: one boolean result, with
			// the nil case reported through the catch.
			System.Boolean ret = ((Lua.EnhancedScrollerLua)o).PassInActiveAsArgument;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PassInActiveAsArgument on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onTouchEvent(IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerLua obj = (Lua.EnhancedScrollerLua)o;
			// Slot 2 must convert through CheckDelegate to an Action taking three ints. The
			// assignment below replaces any previous delegate rather than adding to it.
			System.Action<System.Int32, System.Int32, System.Int32> arg0 = (System.Action<System.Int32, System.Int32, System.Int32>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32, System.Int32, System.Int32>>(L, 2);
			obj.onTouchEvent = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onTouchEvent on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_PassWidgetAsArgument(IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerLua obj = (Lua.EnhancedScrollerLua)o;
			// The new value must be a boolean in slot 2, and it overwrites the flag directly with
			// no other checks.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.PassWidgetAsArgument = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PassWidgetAsArgument on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_PassInActiveAsArgument(IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lua.EnhancedScrollerLua obj = (Lua.EnhancedScrollerLua)o;
			// Follows the same setter pattern as PassWidgetAsArgument, writing the flag that
			// get_PassInActiveAsArgument reads back.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.PassInActiveAsArgument = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PassInActiveAsArgument on a nil value");
		}
	}
}
