// Generated from the built assembly in ToLua's wrap form: binds EnhancedUI.EnhancedScroller.EnhancedScrollerCellView with its base, UnityEngine.MonoBehaviour.
public class EnhancedUI_EnhancedScroller_EnhancedScrollerCellViewWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the Lua class table for the cell view and gives it MonoBehaviour as base, so names
		// not registered here are looked up in the base binding; every RegFunction and RegVar call
		// must sit between this and EndClass.
		L.BeginClass(typeof(EnhancedUI.EnhancedScroller.EnhancedScrollerCellView), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("RefreshCellView", new LuaInterface.LuaCSFunction(RefreshCellView));
		// The "__eq" and "__tostring" keys are Lua metamethods, so Lua's == and tostring on a cell
		// view run these C# functions instead of comparing or printing the raw userdata.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter, so Lua reads and writes of view.cellIdentifier,
		// cellIndex, dataIndex and active are routed to the static functions below.
		L.RegVar("cellIdentifier", new LuaInterface.LuaCSFunction(get_cellIdentifier), new LuaInterface.LuaCSFunction(set_cellIdentifier));
		L.RegVar("cellIndex", new LuaInterface.LuaCSFunction(get_cellIndex), new LuaInterface.LuaCSFunction(set_cellIndex));
		L.RegVar("dataIndex", new LuaInterface.LuaCSFunction(get_dataIndex), new LuaInterface.LuaCSFunction(set_dataIndex));
		L.RegVar("active", new LuaInterface.LuaCSFunction(get_active), new LuaInterface.LuaCSFunction(set_active));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the function as a callback for native code, which Lua calls through a
	/// function pointer; its int result is the count of values it leaves on the Lua stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshCellView(System.IntPtr L)
	{
		try
		{
			// Only the receiver is expected, as in view:RefreshCellView(); any extra argument
			// makes this check fail and the catch reports it to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView obj = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)LuaInterface.ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScrollerCellView>(L, 1);
			obj.RefreshCellView();
			// Zero results: the Lua call evaluates to nothing.
			return 0;
		}
		catch (System.Exception e)
		{
			// Exceptions must not cross back into native Lua code, so each one is turned into a
			// Lua error here.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used without a type check, so any Unity object can be compared, not just
			// cell views.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Casting both sides to UnityEngine.Object picks Unity's overloaded ==, under which a
			// destroyed object equals nil; a plain reference test would call them different.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// One result, the boolean pushed just above.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_cellIdentifier(System.IntPtr L)
	{
		// Declared before the try so the catch can hand the receiver to the error helper along
		// with the message for a nil receiver.
		object o = null;

		try
		{
			// A nil receiver gives null here, and reading the field then throws, which lands in
			// the catch below.
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView obj = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)o;
			System.String ret = obj.cellIdentifier;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cellIdentifier on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_cellIdentifier(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView obj = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)o;
			// CheckString raises a Lua error when argument 2 is not a string, before the field is
			// written.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.cellIdentifier = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cellIdentifier on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_cellIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView obj = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)o;
			System.Int32 ret = obj.cellIndex;
			// The Int32 is pushed as a Lua integer, so Lua sees a whole number such as 3, not 3.0.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cellIndex on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_cellIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView obj = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)o;
			// luaL_checknumber returns a double and the cast truncates toward zero: 2.7 stores 2,
			// and -1.5 stores -1.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.cellIndex = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cellIndex on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_dataIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView obj = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)o;
			System.Int32 ret = obj.dataIndex;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index dataIndex on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_dataIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView obj = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)o;
			// Same truncation as cellIndex: a Lua value of 4.9 stores 4 in dataIndex.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.dataIndex = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index dataIndex on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_active(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView obj = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)o;
			System.Boolean ret = obj.active;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index active on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_active(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EnhancedUI.EnhancedScroller.EnhancedScrollerCellView obj = (EnhancedUI.EnhancedScroller.EnhancedScrollerCellView)o;
			// Argument 2 goes through luaL_checkboolean rather than a number or string check
			// before it is stored in active.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.active = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index active on a nil value");
		}
	}
}
