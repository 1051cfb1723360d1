/// <summary>
/// Exposes VELNOZO.VELNOZOCoolDown to Lua. Each binding returns how many values it pushed onto the Lua
/// stack, and it turns any managed exception into a Lua error instead of letting it cross the
/// native boundary.
/// </summary>
public class VELNOZO_VELNOZOCoolDownWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing MonoBehaviour as the base type means that lookups for names not registered below
		// fall through to the base class's binding, so inherited members need no wrappers here.
		L.BeginClass(typeof(VELNOZO.VELNOZOCoolDown), typeof(UnityEngine.MonoBehaviour), null);
		// Each RegFunction call must sit between BeginClass and EndClass to attach to this class,
		// and the string is the name Lua scripts use in calls like cd:Start().
		L.RegFunction("Start", new LuaInterface.LuaCSFunction(Start));
		L.RegFunction("Reset", new LuaInterface.LuaCSFunction(Reset));
		L.RegFunction("SetCoolDownEndDelegate", new LuaInterface.LuaCSFunction(SetCoolDownEndDelegate));
		L.RegFunction("IsCoolingDown", new LuaInterface.LuaCSFunction(IsCoolingDown));
		L.RegFunction("SetCoolDown", new LuaInterface.LuaCSFunction(SetCoolDown));
		// __eq and __tostring are Lua metamethods, so `a == b` and tostring(a) on cooldown objects
		// go to op_Equality and the shared ToLua string conversion.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter, so Lua can read and assign the field as
		// cd.onCoolDownEnd instead of calling methods.
		L.RegVar("onCoolDownEnd", new LuaInterface.LuaCSFunction(get_onCoolDownEnd), new LuaInterface.LuaCSFunction(set_onCoolDownEnd));
		L.RegVar("onCoolDownEndDelegate", new LuaInterface.LuaCSFunction(get_onCoolDownEndDelegate), new LuaInterface.LuaCSFunction(set_onCoolDownEndDelegate));
		L.RegVar("coolDownImage", new LuaInterface.LuaCSFunction(get_coolDownImage), new LuaInterface.LuaCSFunction(set_coolDownImage));
		L.RegVar("coolDownText", new LuaInterface.LuaCSFunction(get_coolDownText), new LuaInterface.LuaCSFunction(set_coolDownText));
		L.RegVar("coolDownFontText", new LuaInterface.LuaCSFunction(get_coolDownFontText), new LuaInterface.LuaCSFunction(set_coolDownFontText));
		L.RegVar("coolDownID", new LuaInterface.LuaCSFunction(get_coolDownID), new LuaInterface.LuaCSFunction(set_coolDownID));
		L.RegVar("coolDownDuration", new LuaInterface.LuaCSFunction(get_coolDownDuration), new LuaInterface.LuaCSFunction(set_coolDownDuration));
		L.RegVar("coolDownEnd", new LuaInterface.LuaCSFunction(get_coolDownEnd), new LuaInterface.LuaCSFunction(set_coolDownEnd));
		L.RegVar("coolDownTextStyle", new LuaInterface.LuaCSFunction(get_coolDownTextStyle), new LuaInterface.LuaCSFunction(set_coolDownTextStyle));
		L.RegVar("stringFormat", new LuaInterface.LuaCSFunction(get_stringFormat), new LuaInterface.LuaCSFunction(set_stringFormat));
		L.RegVar("isDoPunchScale", new LuaInterface.LuaCSFunction(get_isDoPunchScale), new LuaInterface.LuaCSFunction(set_isDoPunchScale));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a callback that native Lua code calls through a function
	/// pointer, which ahead-of-time compiled platforms require.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Start(System.IntPtr L)
	{
		// result holds the number of values left on the Lua stack for the caller; both branches
		// set it, so one return covers success and failure.
		int result;
		try
		{
			// Lua method syntax cd:Start() passes the instance as the only argument, so exactly
			// one value is required, and a missing or extra argument raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that slot 1 holds a VELNOZOCoolDown and raises an error
			// otherwise, so the call below never runs on a wrong type.
			VELNOZO.VELNOZOCoolDown csguicoolDown = (VELNOZO.VELNOZOCoolDown)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOCoolDown>(L, 1);
			csguicoolDown.Start();
			// Zero tells Lua that nothing is returned.
			result = 0;
		}
		catch (System.Exception e)
		{
			// The exception is turned into a Lua error here, which keeps it from unwinding through
			// native Lua frames.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Reset(System.IntPtr L)
	{
		int result;
		try
		{
			// Reset has the same contract as Start: one argument, which is the instance, and no
			// results.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOCoolDown csguicoolDown = (VELNOZO.VELNOZOCoolDown)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOCoolDown>(L, 1);
			csguicoolDown.Reset();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCoolDownEndDelegate(System.IntPtr L)
	{
		int result;
		try
		{
			// Two values are expected: the instance and a Lua function.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOCoolDown csguicoolDown = (VELNOZO.VELNOZOCoolDown)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOCoolDown>(L, 1);
			// CheckDelegate wraps the Lua function in a System.Action<string>, which the cooldown
			// can later invoke from C# with a string argument; a value that is not a function
			// raises a Lua error.
			System.Action<string> act = (System.Action<string>)LuaInterface.ToLua.CheckDelegate<System.Action<string>>(L, 2);
			csguicoolDown.SetCoolDownEndDelegate(act);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsCoolingDown(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOCoolDown csguicoolDown = (VELNOZO.VELNOZOCoolDown)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOCoolDown>(L, 1);
			bool b = csguicoolDown.IsCoolingDown();
			// The bool goes back as a Lua boolean, and the result of 1 tells Lua that one value
			// was returned.
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCoolDown(System.IntPtr L)
	{
		int result;
		try
		{
			// SetCoolDown has two C# overloads, and this binding picks one by counting the stack
			// values, self included: cd:SetCoolDown(5) gives a top of 2 and calls SetCoolDown(5f),
			// while cd:SetCoolDown(t, 5) gives 3 and calls SetCoolDown(t, 5f).
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				VELNOZO.VELNOZOCoolDown csguicoolDown = (VELNOZO.VELNOZOCoolDown)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOCoolDown>(L, 1);
				// Lua numbers are doubles, so the cast to float can lose precision on large
				// values; a value that is not a number raises a Lua error.
				float duration = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				csguicoolDown.SetCoolDown(duration);
				result = 0;
			}
			else
			{
				if (num == 3)
				{
					VELNOZO.VELNOZOCoolDown csguicoolDown2 = (VELNOZO.VELNOZOCoolDown)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOCoolDown>(L, 1);
					// The Lua-side order is (timeNow, duration), matching the C# overload; both
					// are plain numbers, so swapping them in a script is not detected here.
					float timeNow = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
					float duration2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
					csguicoolDown2.SetCoolDown(timeNow, duration2);
					result = 0;
				}
				else
				{
					// Any other count, such as a call with no duration, ends in a Lua error that
					// names the method.
					result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOCoolDown.SetCoolDown");
				}
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			// Lua calls __eq with the two operands, so exactly two values are expected.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a value that is not a UnityEngine.Object makes the
			// cast throw, and the catch reports that as a Lua error.
			UnityEngine.Object @object = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// The comparison uses UnityEngine.Object's overloaded ==, so a destroyed object
			// compares equal to null instead of being compared by reference alone.
			bool b = @object == obj;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onCoolDownEnd(System.IntPtr L)
	{
		// obj is declared before the try so that the catch can pass whatever was read to
		// toluaL_exception together with the nil-index message.
		object obj = null;
		int result;
		try
		{
			// Getters read slot 1 with ToObject and do no type check: a nil self throws a
			// NullReferenceException on the field access and a wrong type throws an
			// InvalidCastException, and the catch below reports both.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOCoolDown.OnCoolDownEndHandler onCoolDownEnd = ((VELNOZO.VELNOZOCoolDown)obj).onCoolDownEnd;
			// The handler is pushed as a general object with PushObject, unlike
			// onCoolDownEndDelegate below, which goes through the Delegate overload of Push.
			LuaInterface.ToLua.PushObject(L, onCoolDownEnd);
			result = 1;
		}
		catch (System.Exception e)
		{
			// This message gives the Lua-style wording for indexing a nil value in place of the
			// raw exception text.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index onCoolDownEnd on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onCoolDownEndDelegate(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			System.Action<string> onCoolDownEndDelegate = ((VELNOZO.VELNOZOCoolDown)obj).onCoolDownEndDelegate;
			// The cast to System.Delegate selects the Push overload for delegates.
			LuaInterface.ToLua.Push(L, (System.Delegate)onCoolDownEndDelegate);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index onCoolDownEndDelegate on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_coolDownImage(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Image coolDownImage = ((VELNOZO.VELNOZOCoolDown)obj).coolDownImage;
			// The cast to UnityEngine.Object selects the Push overload for Unity objects.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)coolDownImage);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index coolDownImage on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_coolDownText(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			TMPro.TextMeshProUGUI coolDownText = ((VELNOZO.VELNOZOCoolDown)obj).coolDownText;
			// The TextMeshProUGUI is pushed through the same Unity object overload as
			// coolDownImage.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)coolDownText);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index coolDownText on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_coolDownFontText(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Text coolDownFontText = ((VELNOZO.VELNOZOCoolDown)obj).coolDownFontText;
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)coolDownFontText);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index coolDownFontText on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_coolDownID(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			string coolDownID = ((VELNOZO.VELNOZOCoolDown)obj).coolDownID;
			// The id is pushed as a Lua string.
			LuaInterface.LuaDLL.lua_pushstring(L, coolDownID);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index coolDownID on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_coolDownDuration(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			float coolDownDuration = ((VELNOZO.VELNOZOCoolDown)obj).coolDownDuration;
			// The float widens to double, so no precision is lost on the way to Lua.
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)coolDownDuration);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index coolDownDuration on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_coolDownEnd(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			float coolDownEnd = ((VELNOZO.VELNOZOCoolDown)obj).coolDownEnd;
			// coolDownEnd is a float and is pushed the same way as coolDownDuration.
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)coolDownEnd);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index coolDownEnd on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_coolDownTextStyle(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOCoolDown.CoolDownTextStyle coolDownTextStyle = ((VELNOZO.VELNOZOCoolDown)obj).coolDownTextStyle;
			// The cast to System.Enum selects the Push overload for enums.
			LuaInterface.ToLua.Push(L, (System.Enum)coolDownTextStyle);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index coolDownTextStyle on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_stringFormat(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			string stringFormat = ((VELNOZO.VELNOZOCoolDown)obj).stringFormat;
			LuaInterface.LuaDLL.lua_pushstring(L, stringFormat);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index stringFormat on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isDoPunchScale(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			bool isDoPunchScale = ((VELNOZO.VELNOZOCoolDown)obj).isDoPunchScale;
			LuaInterface.LuaDLL.lua_pushboolean(L, isDoPunchScale);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index isDoPunchScale on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onCoolDownEnd(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Lua's assignment cd.field = value calls the setter with (self, value); slot 1 is
			// read without a type check, so a wrong self type throws at the cast on the next line.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOCoolDown csguicoolDown = (VELNOZO.VELNOZOCoolDown)obj;
			// Unlike set_onCoolDownEndDelegate, this setter reads the handler in slot 2 with
			// CheckObject and not with CheckDelegate.
			VELNOZO.VELNOZOCoolDown.OnCoolDownEndHandler onCoolDownEnd = (VELNOZO.VELNOZOCoolDown.OnCoolDownEndHandler)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOCoolDown.OnCoolDownEndHandler>(L, 2);
			csguicoolDown.onCoolDownEnd = onCoolDownEnd;
			// Setters return no values to Lua.
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index onCoolDownEnd on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onCoolDownEndDelegate(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOCoolDown csguicoolDown = (VELNOZO.VELNOZOCoolDown)obj;
			// CheckDelegate turns a Lua function into an Action<string>; the assignment below
			// replaces any earlier delegate and does not add to it.
			System.Action<string> onCoolDownEndDelegate = (System.Action<string>)LuaInterface.ToLua.CheckDelegate<System.Action<string>>(L, 2);
			csguicoolDown.onCoolDownEndDelegate = onCoolDownEndDelegate;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index onCoolDownEndDelegate on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_coolDownImage(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOCoolDown csguicoolDown = (VELNOZO.VELNOZOCoolDown)obj;
			// A value in slot 2 that is not an Image raises an error before the field changes.
			UnityEngine.UI.Image coolDownImage = (UnityEngine.UI.Image)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Image>(L, 2);
			csguicoolDown.coolDownImage = coolDownImage;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index coolDownImage on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_coolDownText(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOCoolDown csguicoolDown = (VELNOZO.VELNOZOCoolDown)obj;
			TMPro.TextMeshProUGUI coolDownText = (TMPro.TextMeshProUGUI)LuaInterface.ToLua.CheckObject<TMPro.TextMeshProUGUI>(L, 2);
			csguicoolDown.coolDownText = coolDownText;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index coolDownText on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_coolDownFontText(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOCoolDown csguicoolDown = (VELNOZO.VELNOZOCoolDown)obj;
			UnityEngine.UI.Text coolDownFontText = (UnityEngine.UI.Text)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
			csguicoolDown.coolDownFontText = coolDownFontText;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index coolDownFontText on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_coolDownID(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOCoolDown csguicoolDown = (VELNOZO.VELNOZOCoolDown)obj;
			// CheckString reads slot 2 as a string and raises an error if it cannot.
			string coolDownID = LuaInterface.ToLua.CheckString(L, 2);
			csguicoolDown.coolDownID = coolDownID;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index coolDownID on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_coolDownDuration(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOCoolDown csguicoolDown = (VELNOZO.VELNOZOCoolDown)obj;
			// The Lua double is narrowed to float before it is stored.
			float coolDownDuration = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			csguicoolDown.coolDownDuration = coolDownDuration;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index coolDownDuration on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_coolDownEnd(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOCoolDown csguicoolDown = (VELNOZO.VELNOZOCoolDown)obj;
			float coolDownEnd = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			csguicoolDown.coolDownEnd = coolDownEnd;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index coolDownEnd on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_coolDownTextStyle(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOCoolDown csguicoolDown = (VELNOZO.VELNOZOCoolDown)obj;
			// The non-generic CheckObject returns an object, which the cast unboxes; slot 2 must
			// carry a CoolDownTextStyle value.
			VELNOZO.VELNOZOCoolDown.CoolDownTextStyle coolDownTextStyle = (VELNOZO.VELNOZOCoolDown.CoolDownTextStyle)LuaInterface.ToLua.CheckObject(L, 2, typeof(VELNOZO.VELNOZOCoolDown.CoolDownTextStyle));
			csguicoolDown.coolDownTextStyle = coolDownTextStyle;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index coolDownTextStyle on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_stringFormat(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOCoolDown csguicoolDown = (VELNOZO.VELNOZOCoolDown)obj;
			// The format string is stored as given, with no validation here.
			string stringFormat = LuaInterface.ToLua.CheckString(L, 2);
			csguicoolDown.stringFormat = stringFormat;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index stringFormat on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isDoPunchScale(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOCoolDown csguicoolDown = (VELNOZO.VELNOZOCoolDown)obj;
			// luaL_checkboolean reads slot 2 as a bool and raises an error if it is not a boolean.
			bool isDoPunchScale = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			csguicoolDown.isDoPunchScale = isDoPunchScale;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index isDoPunchScale on a nil value");
		}
		return result;
	}
}
