// Generated from the built assembly in ToLua's wrap form: binds UnityEngine.EventSystems.PointerEventData with its base, UnityEngine.EventSystems.BaseEventData.
public class UnityEngine_EventSystems_PointerEventDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass names BaseEventData as the base, so anything registered for BaseEventData is
		// reached through inheritance; lastPress and pressEventCamera get a null setter and stay
		// read-only, while every other field registered here can be read and written from Lua.
		L.BeginClass(typeof(UnityEngine.EventSystems.PointerEventData), typeof(UnityEngine.EventSystems.BaseEventData));
		// ToString is registered as an ordinary method Lua calls with colon syntax,
		// evt:ToString(), separate from the __tostring metamethod that Lua's tostring uses.
		L.RegFunction("ToString", new LuaInterface.LuaCSFunction(ToString));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateUnityEngine_EventSystems_PointerEventData));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("pointerId", new LuaInterface.LuaCSFunction(get_pointerId), new LuaInterface.LuaCSFunction(set_pointerId));
		L.RegVar("position", new LuaInterface.LuaCSFunction(get_position), new LuaInterface.LuaCSFunction(set_position));
		L.RegVar("delta", new LuaInterface.LuaCSFunction(get_delta), new LuaInterface.LuaCSFunction(set_delta));
		L.RegVar("pressPosition", new LuaInterface.LuaCSFunction(get_pressPosition), new LuaInterface.LuaCSFunction(set_pressPosition));
		L.RegVar("clickCount", new LuaInterface.LuaCSFunction(get_clickCount), new LuaInterface.LuaCSFunction(set_clickCount));
		L.RegVar("clickTime", new LuaInterface.LuaCSFunction(get_clickTime), new LuaInterface.LuaCSFunction(set_clickTime));
		L.RegVar("button", new LuaInterface.LuaCSFunction(get_button), new LuaInterface.LuaCSFunction(set_button));
		L.RegVar("dragging", new LuaInterface.LuaCSFunction(get_dragging), new LuaInterface.LuaCSFunction(set_dragging));
		L.RegVar("eligibleForClick", new LuaInterface.LuaCSFunction(get_eligibleForClick), new LuaInterface.LuaCSFunction(set_eligibleForClick));
		L.RegVar("pointerEnter", new LuaInterface.LuaCSFunction(get_pointerEnter), new LuaInterface.LuaCSFunction(set_pointerEnter));
		L.RegVar("pointerPress", new LuaInterface.LuaCSFunction(get_pointerPress), new LuaInterface.LuaCSFunction(set_pointerPress));
		L.RegVar("lastPress", new LuaInterface.LuaCSFunction(get_lastPress), null);
		L.RegVar("rawPointerPress", new LuaInterface.LuaCSFunction(get_rawPointerPress), new LuaInterface.LuaCSFunction(set_rawPointerPress));
		L.RegVar("pointerDrag", new LuaInterface.LuaCSFunction(get_pointerDrag), new LuaInterface.LuaCSFunction(set_pointerDrag));
		L.RegVar("pointerCurrentRaycast", new LuaInterface.LuaCSFunction(get_pointerCurrentRaycast), new LuaInterface.LuaCSFunction(set_pointerCurrentRaycast));
		L.RegVar("pointerPressRaycast", new LuaInterface.LuaCSFunction(get_pointerPressRaycast), new LuaInterface.LuaCSFunction(set_pointerPressRaycast));
		L.RegVar("pressEventCamera", new LuaInterface.LuaCSFunction(get_pressEventCamera), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ToString(System.IntPtr L)
	{
		try
		{
			// The one counted argument is the receiver itself; CheckObject raises a Lua error
			// unless slot 1 holds a PointerEventData, so a nil or mistyped receiver fails before
			// ToString runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 1);
			System.String o = obj.ToString();
			// Unity's text description of the event goes back as one Lua string, hence the result
			// count of 1.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_EventSystems_PointerEventData(System.IntPtr L)
	{
		try
		{
			// New(eventSystem) takes exactly one argument; the fresh PointerEventData is bound to
			// that EventSystem and pushed as the only result, and a non-EventSystem in slot 1
			// raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.EventSystems.EventSystem arg0 = (UnityEngine.EventSystems.EventSystem)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.EventSystem>(L, 1);
			UnityEngine.EventSystems.PointerEventData o = new UnityEngine.EventSystems.PointerEventData(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pointerId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// From here on the accessors fetch the receiver with ToObject and a plain cast instead
			// of CheckObject: a nil receiver becomes null and the member access throws
			// NullReferenceException, a receiver of another type throws InvalidCastException, and
			// the catch handles both.
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			System.Int32 ret = obj.pointerId;
			// pointerId is an Int32, which a Lua number holds exactly, so lua_pushinteger hands
			// the id to Lua unchanged, negative values included.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// toluaL_exception receives the receiver o and a message naming pointerId, and
			// converts the caught exception into a Lua error raised in the calling script.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pointerId on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pointerId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// luaL_checknumber returns the Lua number as a double, and the cast to Int32 drops the
			// fraction toward zero: 2.9 stores 2 and -2.9 stores -2. A non-number in slot 2 raises
			// a Lua error.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.pointerId = arg0;
			// Setters leave nothing on the stack, so they report 0 results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pointerId on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			UnityEngine.Vector2 ret = obj.position;
			// Vector2 is a struct, so Lua gets a copy of position; changing its x or y in Lua does
			// not move the event until the changed vector is assigned back through set_position.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The message passed here names position, so an error raised on a nil event identifies
			// the field that was indexed.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// ToVector2 reads slot 2 as the Lua-side vector and builds a new C# Vector2 from it,
			// which then replaces position as a whole.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.position = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_delta(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// delta is copied out the same way as position, so Lua edits to the returned vector
			// stay in Lua until written back with set_delta.
			UnityEngine.Vector2 ret = obj.delta;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delta on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_delta(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// Assigning the rebuilt Vector2 replaces both components of delta at once; setting
			// only x from Lua means writing the whole vector back.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.delta = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delta on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pressPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// pressPosition is pushed as a Vector2 copy, like position and delta, so reading it
			// twice gives two independent Lua values.
			UnityEngine.Vector2 ret = obj.pressPosition;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pressPosition on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pressPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// The incoming vector overwrites pressPosition directly; nothing in this setter
			// touches position or delta.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.pressPosition = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pressPosition on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_clickCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// clickCount is an Int32 and is pushed as a Lua integer without loss.
			System.Int32 ret = obj.clickCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index clickCount on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_clickCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// Same truncating double-to-Int32 cast as set_pointerId, so assigning 3.7 from Lua
			// stores a clickCount of 3.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.clickCount = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index clickCount on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_clickTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// clickTime is a float; lua_pushnumber widens it to a double, which keeps the value
			// exact.
			System.Single ret = obj.clickTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index clickTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_clickTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// Narrowing the Lua double to Single can round: 0.1 is stored as the nearest float, so
			// reading clickTime back can differ from 0.1 in the later digits.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.clickTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index clickTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_button(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			UnityEngine.EventSystems.PointerEventData.InputButton ret = obj.button;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index button on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_button(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// CheckObject with an explicit typeof(InputButton) checks slot 2 against the enum type
			// and returns the value as object, hence the cast back to InputButton.
			UnityEngine.EventSystems.PointerEventData.InputButton arg0 = (UnityEngine.EventSystems.PointerEventData.InputButton)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData.InputButton));
			obj.button = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index button on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_dragging(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// dragging is pushed as a real Lua boolean, so Lua tests it directly in an if.
			System.Boolean ret = obj.dragging;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index dragging on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_dragging(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// luaL_checkboolean raises a Lua error unless slot 2 holds a boolean; numbers and
			// strings are not coerced to true.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.dragging = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index dragging on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_eligibleForClick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// eligibleForClick comes back as a Lua boolean, like dragging.
			System.Boolean ret = obj.eligibleForClick;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index eligibleForClick on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_eligibleForClick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// The same strict boolean check as set_dragging applies, so nil in slot 2 raises an
			// error rather than clearing the flag.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.eligibleForClick = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index eligibleForClick on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pointerEnter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// The GameObject getters (pointerEnter, pointerPress, lastPress, rawPointerPress,
			// pointerDrag) push the referenced object, and Lua receives nil when the field is
			// null.
			UnityEngine.GameObject ret = obj.pointerEnter;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pointerEnter on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pointerEnter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// CheckObject<GameObject> requires slot 2 to be a GameObject; a value of another type
			// raises a Lua error before pointerEnter is changed.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			obj.pointerEnter = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pointerEnter on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pointerPress(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// pointerPress is pushed as its GameObject, or nil when the field is null, so Lua has
			// to test for nil before indexing the result.
			UnityEngine.GameObject ret = obj.pointerPress;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pointerPress on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pointerPress(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// The checked GameObject from slot 2 goes straight into pointerPress through Unity's
			// own property setter.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			obj.pointerPress = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pointerPress on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_lastPress(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// lastPress has no setter in the Register table, so this getter is the only Lua access
			// to it.
			UnityEngine.GameObject ret = obj.lastPress;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lastPress on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_rawPointerPress(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// rawPointerPress is read the same way as pointerPress, but from its own property.
			UnityEngine.GameObject ret = obj.rawPointerPress;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rawPointerPress on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_rawPointerPress(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// Slot 2 must be a GameObject, checked the same way as for pointerEnter and
			// pointerPress.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			obj.rawPointerPress = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rawPointerPress on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pointerDrag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// pointerDrag is pushed as its GameObject, nil when the field is null.
			UnityEngine.GameObject ret = obj.pointerDrag;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pointerDrag on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pointerDrag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// A non-GameObject in slot 2 raises a Lua error and leaves pointerDrag unchanged.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			obj.pointerDrag = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pointerDrag on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pointerCurrentRaycast(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// RaycastResult is a struct, so Lua receives a copy; edits to it in Lua stay on that
			// copy until it is passed back through set_pointerCurrentRaycast.
			UnityEngine.EventSystems.RaycastResult ret = obj.pointerCurrentRaycast;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pointerCurrentRaycast on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pointerCurrentRaycast(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// CheckObject<RaycastResult> returns the boxed struct from slot 2; the cast unboxes it
			// and the assignment copies it into the event, so later changes to the Lua value do
			// not reach obj.
			UnityEngine.EventSystems.RaycastResult arg0 = (UnityEngine.EventSystems.RaycastResult)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.RaycastResult>(L, 2);
			obj.pointerCurrentRaycast = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pointerCurrentRaycast on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pointerPressRaycast(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// pointerPressRaycast is returned as a copy too, held apart from
			// pointerCurrentRaycast, so writing one through its setter leaves the other as it was.
			UnityEngine.EventSystems.RaycastResult ret = obj.pointerPressRaycast;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pointerPressRaycast on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pointerPressRaycast(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// Slot 2 must hold a RaycastResult, and the value is copied in just as in
			// set_pointerCurrentRaycast.
			UnityEngine.EventSystems.RaycastResult arg0 = (UnityEngine.EventSystems.RaycastResult)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.RaycastResult>(L, 2);
			obj.pointerPressRaycast = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pointerPressRaycast on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pressEventCamera(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.PointerEventData obj = (UnityEngine.EventSystems.PointerEventData)o;
			// pressEventCamera has a null setter in Register, so Lua can only read it; Lua
			// receives nil when the property is null.
			UnityEngine.Camera ret = obj.pressEventCamera;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// toluaL_exception turns any exception from the read, a nil receiver included, into a
			// Lua error, with a message naming pressEventCamera.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pressEventCamera on a nil value");
		}
	}
}
