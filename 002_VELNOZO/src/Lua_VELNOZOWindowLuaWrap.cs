/*
 * Exposes the methods and two properties of Lua.VELNOZOWindowLua to Lua scripts through ToLua, and
 * Lua code can reach them only after Register has run on the LuaState. Register builds the class
 * table, and each static callback below is bound to one Lua name. When Lua calls a name, the
 * callback reads the window object from stack slot 1 and the rest of the arguments from slot 2
 * onward, converts them to C# types, and calls the instance member with the same name. It then
 * pushes any return value and returns how many values it pushed. Every callback catches C#
 * exceptions and hands them to toluaL_exception, so a failure reaches the script as a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state of its own, and every member is static. The callbacks are stateless adapters, and
/// the window instance they act on always comes from the Lua stack.
/// </summary>
public class Lua_VELNOZOWindowLuaWrap
{
	/// <summary>
	/// All RegFunction and RegVar calls must sit between BeginClass and EndClass, so that each name
	/// lands on the window's class table and not on whatever table is open next.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The window's Lua methods are registered on a class that derives from VELNOZOWindowBase, so
		// base members are resolved through that base class's registration. The string names below
		// are the names the Lua scripts call.
		L.BeginClass(typeof(Lua.VELNOZOWindowLua), typeof(VELNOZO.VELNOZOWindowBase), null);
		L.RegFunction("SetChildSpriteByPrefabIndex", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.SetChildSpriteByPrefabIndex));
		L.RegFunction("SetChildSpriteAnimationPrefabIndex", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.SetChildSpriteAnimationPrefabIndex));
		L.RegFunction("StopChildSpriteAnimation", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.StopChildSpriteAnimation));
		L.RegFunction("SetChildSprite", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.SetChildSprite));
		L.RegFunction("SetChildSizeDelta", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.SetChildSizeDelta));
		L.RegFunction("SetupMonoEvent", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.SetupMonoEvent));
		L.RegFunction("UnBindLua", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.UnBindLua));
		L.RegFunction("GetPrefabTransform", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.GetPrefabTransform));
		L.RegFunction("GetPrefabRectTransform", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.GetPrefabRectTransform));
		L.RegFunction("GetPrefabGameObject", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.GetPrefabGameObject));
		L.RegFunction("GetPrefabSprite", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.GetPrefabSprite));
		L.RegFunction("SetChildDropDownOptionOnLua", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.SetChildDropDownOptionOnLua));
		L.RegFunction("AddChildDropDownOptionOnLua", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.AddChildDropDownOptionOnLua));
		L.RegFunction("SetChildImageSprite", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.SetChildImageSprite));
		L.RegFunction("StartTimer", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.StartTimer));
		L.RegFunction("StopTimer", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.StopTimer));
		L.RegFunction("PauseAllTimer", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.PauseAllTimer));
		L.RegFunction("ContinueAllTimer", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.ContinueAllTimer));
		L.RegFunction("SetVisible", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.SetVisible));
		L.RegFunction("SetActive", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.SetActive));
		L.RegFunction("InstantiatePrefab", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.InstantiatePrefab));
		L.RegFunction("SetChildSpriteRenderByIndex", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.SetChildSpriteRenderByIndex));
		L.RegFunction("SetChildClick", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.SetChildClick));
		L.RegFunction("RegisterFitScreenEvent", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.RegisterFitScreenEvent));
		L.RegFunction("UnRegisterFitScreenEvent", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.UnRegisterFitScreenEvent));
		L.RegFunction("DoFitScreenActon", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.DoFitScreenActon));
		L.RegFunction("CreateFromTransformPrefab", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.CreateFromTransformPrefab));
		L.RegFunction("CreateFromRectTransformPrefab", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.CreateFromRectTransformPrefab));
		// The Lua names __eq and __tostring are metamethods, so the == operator on two window
		// objects runs op_Equality, and tostring(window) runs ToLua's generic string conversion.
		L.RegFunction("__eq", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar pairs a getter with a setter, so reading window.LuaEventName or assigning to it
		// from Lua calls the C# property through these two callbacks.
		L.RegVar("LuaEventName", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.get_LuaEventName), new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.set_LuaEventName));
		L.RegVar("CanvasIndex", new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.get_CanvasIndex), new LuaCSFunction(Lua_VELNOZOWindowLuaWrap.set_CanvasIndex));
		L.EndClass();
	}

	/// <summary>
	/// Expects exactly four stack values: the window, a prefab index, a child name index and a
	/// boolean, and CheckArgsCount raises a Lua error for any other count. The numbers arrive as
	/// Lua doubles, and the (int) cast truncates toward zero, so a script passing 2.9 addresses
	/// index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildSpriteByPrefabIndex(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			int nPrefabIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int nChildNameIndex = (int)LuaDLL.luaL_checknumber(L, 3);
			bool nIsInnerImage = LuaDLL.luaL_checkboolean(L, 4);
			velnoZoWindowLua.SetChildSpriteByPrefabIndex(nPrefabIndex, nChildNameIndex, nIsInnerImage);
			// Returning 0 tells Lua that this call produced no results, so a script that assigns
			// its value gets nil.
			result = 0;
		}
		catch (Exception e)
		{
			// The value that toluaL_exception returns becomes the callback's return value, which
			// is how the C# exception is handed to Lua as an error.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Uses the same four-value layout and the same integer truncation as
	/// SetChildSpriteByPrefabIndex, but forwards to the animation variant of the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildSpriteAnimationPrefabIndex(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			int nPrefabIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int nChildNameIndex = (int)LuaDLL.luaL_checknumber(L, 3);
			bool nIsInnerImage = LuaDLL.luaL_checkboolean(L, 4);
			velnoZoWindowLua.SetChildSpriteAnimationPrefabIndex(nPrefabIndex, nChildNameIndex, nIsInnerImage);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes two values, the window and one index. A third argument fails the count check instead
	/// of being ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopChildSpriteAnimation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			int nPrefabIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoWindowLua.StopChildSpriteAnimation(nPrefabIndex);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Slot 3 is read with the type-checked CheckObject, so a value that is not a
	/// UnityEngine.Sprite raises a Lua error before the window is touched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildSprite(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			int nPrefabIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Sprite sprite = (UnityEngine.Sprite)ToLua.CheckObject(L, 3, typeof(UnityEngine.Sprite));
			bool nIsInnerImage = LuaDLL.luaL_checkboolean(L, 4);
			velnoZoWindowLua.SetChildSprite(nPrefabIndex, sprite, nIsInnerImage);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Width and height are narrowed from Lua's double to float, so values that need more precision
	/// than a float can hold are rounded before they reach the window.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildSizeDelta(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			int nChildNameIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			float width = (float)LuaDLL.luaL_checknumber(L, 3);
			float height = (float)LuaDLL.luaL_checknumber(L, 4);
			velnoZoWindowLua.SetChildSizeDelta(nChildNameIndex, width, height);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes five values: the window, then four booleans passed by position as active, show,
	/// destroy-by-Lua and recreate. Swapping two of them in a script changes the behaviour without
	/// raising any error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetupMonoEvent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			bool bActive = LuaDLL.luaL_checkboolean(L, 2);
			bool bShow = LuaDLL.luaL_checkboolean(L, 3);
			bool bDestroyByLua = LuaDLL.luaL_checkboolean(L, 4);
			bool bRecreate = LuaDLL.luaL_checkboolean(L, 5);
			velnoZoWindowLua.SetupMonoEvent(bActive, bShow, bDestroyByLua, bRecreate);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes only the window object, so any extra argument makes the count check fail.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnBindLua(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			velnoZoWindowLua.UnBindLua();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Returns one value, the Transform that the window looks up for the numeric id in slot 2,
	/// which is converted to uint.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPrefabTransform(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			uint id = (uint)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Transform prefabTransform = velnoZoWindowLua.GetPrefabTransform(id);
			// Uses Push rather than PushSealed, because Transform has a subclass (RectTransform),
			// so the pushed object's actual type must be resolved to pick its Lua metatable.
			ToLua.Push(L, prefabTransform);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Same shape as GetPrefabTransform. RectTransform is sealed, so PushSealed can use the
	/// declared type's metatable directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPrefabRectTransform(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			uint id = (uint)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.RectTransform prefabRectTransform = velnoZoWindowLua.GetPrefabRectTransform(id);
			ToLua.PushSealed<UnityEngine.RectTransform>(L, prefabRectTransform);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Returns the GameObject that the window looks up for the numeric id in slot 2. GameObject is
	/// sealed, so the sealed push path applies.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPrefabGameObject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			uint id = (uint)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.GameObject prefabGameObject = velnoZoWindowLua.GetPrefabGameObject(id);
			ToLua.PushSealed<UnityEngine.GameObject>(L, prefabGameObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Chooses between two C# overloads by the Lua type of slot 2, because both take two values. If
	/// neither check matches, or the count is not 2, luaL_throw raises an argument error naming the
	/// method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPrefabSprite(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// The numeric form is tested first, so when slot 2 is a number the uint-id overload
			// runs. The value is read with the unchecked lua_tonumber, because CheckTypes has
			// already confirmed its type.
			if (num == 2 && TypeChecker.CheckTypes<uint>(L, 2))
			{
				Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
				uint id = (uint)LuaDLL.lua_tonumber(L, 2);
				UnityEngine.Sprite prefabSprite = velnoZoWindowLua.GetPrefabSprite(id);
				ToLua.PushSealed<UnityEngine.Sprite>(L, prefabSprite);
				result = 1;
			}
			else if (num == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				Lua.VELNOZOWindowLua velnoZoWindowLua2 = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
				string inState = ToLua.ToString(L, 2);
				UnityEngine.Sprite prefabSprite2 = velnoZoWindowLua2.GetPrefabSprite(inState);
				ToLua.PushSealed<UnityEngine.Sprite>(L, prefabSprite2);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.VELNOZOWindowLua.GetPrefabSprite");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Chooses the overload by argument count only. Three values call the options-only form. Four
	/// values also read a fourth table as a uint array. With any other count, the method throws
	/// without reading the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildDropDownOptionOnLua(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
				int nChildNameIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				// CheckStringArray turns the Lua value in slot 3 into a C# string array, and
				// raises a Lua error if it cannot.
				string[] inOptions = ToLua.CheckStringArray(L, 3);
				velnoZoWindowLua.SetChildDropDownOptionOnLua(nChildNameIndex, inOptions);
				result = 0;
			}
			else if (num == 4)
			{
				Lua.VELNOZOWindowLua velnoZoWindowLua2 = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
				int nChildNameIndex2 = (int)LuaDLL.luaL_checknumber(L, 2);
				string[] inOptions2 = ToLua.CheckStringArray(L, 3);
				// CheckNumberArray converts each entry of the Lua table in slot 4 to uint, and the
				// resulting array is passed along with the options.
				uint[] nLuaCallbackFunctionTypeArray = ToLua.CheckNumberArray<uint>(L, 4);
				velnoZoWindowLua2.SetChildDropDownOptionOnLua(nChildNameIndex2, inOptions2, nLuaCallbackFunctionTypeArray);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.VELNOZOWindowLua.SetChildDropDownOptionOnLua");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Both overloads take four values, so the type of slot 4 decides. A string selects the
	/// callback-by-name form, and a number selects the callback-by-type form. Because the string
	/// test comes first, a value that passes it never reaches the numeric branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddChildDropDownOptionOnLua(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 4 && TypeChecker.CheckTypes<string>(L, 4))
			{
				Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
				int nChildNameIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				string option = ToLua.CheckString(L, 3);
				string nLuaCallbackFunctionName = ToLua.ToString(L, 4);
				velnoZoWindowLua.AddChildDropDownOptionOnLua(nChildNameIndex, option, nLuaCallbackFunctionName);
				result = 0;
			}
			else if (num == 4 && TypeChecker.CheckTypes<uint>(L, 4))
			{
				Lua.VELNOZOWindowLua velnoZoWindowLua2 = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
				int nChildNameIndex2 = (int)LuaDLL.luaL_checknumber(L, 2);
				string option2 = ToLua.CheckString(L, 3);
				// lua_tonumber is safe to use unchecked here, because CheckTypes<uint> has just
				// confirmed that slot 4 is numeric.
				uint nLuaCallbackFunctionType = (uint)LuaDLL.lua_tonumber(L, 4);
				velnoZoWindowLua2.AddChildDropDownOptionOnLua(nChildNameIndex2, option2, nLuaCallbackFunctionType);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.VELNOZOWindowLua.AddChildDropDownOptionOnLua");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes four values: the window, a child name index truncated to int, a sprite id converted to
	/// uint, and a boolean state.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildImageSprite(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			int nChildNameIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			uint id = (uint)LuaDLL.luaL_checknumber(L, 3);
			bool state = LuaDLL.luaL_checkboolean(L, 4);
			velnoZoWindowLua.SetChildImageSprite(nChildNameIndex, id, state);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes four values: the window, a delay converted to float, a repeat count converted to uint,
	/// and a Lua function. The uint that StartTimer returns is pushed back as a Lua number, so the
	/// script can keep it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartTimer(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			float nDelayTime = (float)LuaDLL.luaL_checknumber(L, 2);
			uint nRepeatTimes = (uint)LuaDLL.luaL_checknumber(L, 3);
			// CheckDelegate wraps the Lua function in slot 4 as a
			// Common.TimerComponent.TimeDelegate, and raises a Lua error if slot 4 cannot be
			// converted.
			Common.TimerComponent.TimeDelegate nTimerCallback = (Common.TimerComponent.TimeDelegate)ToLua.CheckDelegate<Common.TimerComponent.TimeDelegate>(L, 4);
			uint d = velnoZoWindowLua.StartTimer(nDelayTime, nRepeatTimes, nTimerCallback);
			LuaDLL.lua_pushnumber(L, d);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Reads slot 2 back into a uint timer id, the same type that StartTimer returns, and passes it
	/// to StopTimer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopTimer(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			uint nTimerId = (uint)LuaDLL.luaL_checknumber(L, 2);
			velnoZoWindowLua.StopTimer(nTimerId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes the window only and acts on all of its timers at once, so no id is read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PauseAllTimer(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			velnoZoWindowLua.PauseAllTimer();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// The counterpart of PauseAllTimer, with the same one-value layout and no return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ContinueAllTimer(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			velnoZoWindowLua.ContinueAllTimer();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes the window and one boolean, and pushes no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetVisible(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			bool bVisible = LuaDLL.luaL_checkboolean(L, 2);
			velnoZoWindowLua.SetVisible(bVisible);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes the window and one boolean. It is a separate C# call from SetVisible, even though the
	/// layout is the same.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetActive(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			bool bActive = LuaDLL.luaL_checkboolean(L, 2);
			velnoZoWindowLua.SetActive(bActive);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Both numbers are converted to uint: the prefab index and the uuid. The GameObject that the
	/// window returns is pushed as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InstantiatePrefab(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			uint nPrefabIndex = (uint)LuaDLL.luaL_checknumber(L, 2);
			uint nUuid = (uint)LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.GameObject o = velnoZoWindowLua.InstantiatePrefab(nPrefabIndex, nUuid);
			ToLua.PushSealed<UnityEngine.GameObject>(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes three values, the window plus two indexes, both truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildSpriteRenderByIndex(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			int nPrefabIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int nSpriteIndex = (int)LuaDLL.luaL_checknumber(L, 3);
			velnoZoWindowLua.SetChildSpriteRenderByIndex(nPrefabIndex, nSpriteIndex);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Slot 3 must be a string, checked by CheckString, and it is passed through unchanged as the
	/// function name. Slot 4 is the boolean flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildClick(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			int nPrefabIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			string inFunction = ToLua.CheckString(L, 3);
			bool isClick = LuaDLL.luaL_checkboolean(L, 4);
			velnoZoWindowLua.SetChildClick(nPrefabIndex, inFunction, isClick);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes only the window, and pairs with UnRegisterFitScreenEvent below, which has the same
	/// layout.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RegisterFitScreenEvent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			velnoZoWindowLua.RegisterFitScreenEvent();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes only the window. It has the same one-value contract as RegisterFitScreenEvent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnRegisterFitScreenEvent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			velnoZoWindowLua.UnRegisterFitScreenEvent();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// CheckObjectArray turns the Lua table in slot 2 into an object array. Its elements reach
	/// DoFitScreenActon with whatever C# types ToLua gave them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DoFitScreenActon(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			object[] o = ToLua.CheckObjectArray(L, 2);
			velnoZoWindowLua.DoFitScreenActon(o);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Chooses the overload by argument count. With two values, the uuid defaults to -1. For
	/// example, CreateFromTransformPrefab(w, 5) calls CreateFromTransformPrefab(5, -1). With three
	/// values, the script's uuid is truncated to int and passed instead. Any other count raises an
	/// argument error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateFromTransformPrefab(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
				int nIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Transform o = velnoZoWindowLua.CreateFromTransformPrefab(nIndex, -1);
				// Pushed with the non-sealed Push for the same reason as in GetPrefabTransform:
				// the returned Transform may be a RectTransform at runtime.
				ToLua.Push(L, o);
				result = 1;
			}
			else if (num == 3)
			{
				Lua.VELNOZOWindowLua velnoZoWindowLua2 = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
				int nIndex2 = (int)LuaDLL.luaL_checknumber(L, 2);
				int nUuid = (int)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Transform o2 = velnoZoWindowLua2.CreateFromTransformPrefab(nIndex2, nUuid);
				ToLua.Push(L, o2);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.VELNOZOWindowLua.CreateFromTransformPrefab");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Supports two, three or four values. Two values default the uuid to -1, and three values pass
	/// it explicitly. Four values add a position, which selects the C# overload that takes a
	/// Vector3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateFromRectTransformPrefab(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
				int nIndex = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.RectTransform o = velnoZoWindowLua.CreateFromRectTransformPrefab(nIndex, -1);
				ToLua.PushSealed<UnityEngine.RectTransform>(L, o);
				result = 1;
			}
			else if (num == 3)
			{
				Lua.VELNOZOWindowLua velnoZoWindowLua2 = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
				int nIndex2 = (int)LuaDLL.luaL_checknumber(L, 2);
				int nUuid = (int)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.RectTransform o2 = velnoZoWindowLua2.CreateFromRectTransformPrefab(nIndex2, nUuid);
				ToLua.PushSealed<UnityEngine.RectTransform>(L, o2);
				result = 1;
			}
			else if (num == 4)
			{
				Lua.VELNOZOWindowLua velnoZoWindowLua3 = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
				int nIndex3 = (int)LuaDLL.luaL_checknumber(L, 2);
				int nUuid2 = (int)LuaDLL.luaL_checknumber(L, 3);
				// The position in slot 4 is read with ToVector3, not with a Check variant, and
				// becomes the vPos argument of the three-parameter overload.
				UnityEngine.Vector3 vPos = ToLua.ToVector3(L, 4);
				UnityEngine.RectTransform o3 = velnoZoWindowLua3.CreateFromRectTransformPrefab(nIndex3, nUuid2, vPos);
				ToLua.PushSealed<UnityEngine.RectTransform>(L, o3);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.VELNOZOWindowLua.CreateFromRectTransformPrefab");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Serves Lua's == metamethod for window objects. Both operands are read with ToObject and cast
	/// to UnityEngine.Object, so comparing against a non-Unity object raises an
	/// InvalidCastException, which is reported as a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so the result follows Unity's
			// comparison rules, under which a destroyed object compares equal to null.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Property getters skip the argument-count check and read the receiver with ToObject. If slot
	/// 1 is not a window, the cast throws, and the catch block reports the error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LuaEventName(IntPtr L)
	{
		// result is declared before the try, so that the catch block can pass the receiver it read
		// to toluaL_exception, or null if it read none, together with the nil-index message.
		object result = null;
		int result2;
		try
		{
			result = ToLua.ToObject(L, 1);
			string luaEventName = ((Lua.VELNOZOWindowLua)result).LuaEventName;
			LuaDLL.lua_pushstring(L, luaEventName);
			result2 = 1;
		}
		catch (Exception e)
		{
			result2 = LuaDLL.toluaL_exception(L, e, result, "attempt to index LuaEventName on a nil value");
		}
		return result2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CanvasIndex(IntPtr L)
	{
		object result = null;
		int result2;
		try
		{
			result = ToLua.ToObject(L, 1);
			int canvasIndex = ((Lua.VELNOZOWindowLua)result).CanvasIndex;
			// CanvasIndex is pushed with lua_pushinteger, so scripts receive an integer rather
			// than a float.
			LuaDLL.lua_pushinteger(L, canvasIndex);
			result2 = 1;
		}
		catch (Exception e)
		{
			result2 = LuaDLL.toluaL_exception(L, e, result, "attempt to index CanvasIndex on a nil value");
		}
		return result2;
	}

	/// <summary>
	/// The setter takes the receiver from slot 1 and the new value from slot 2, which must be a
	/// string because of CheckString. It returns 0 because an assignment yields nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LuaEventName(IntPtr L)
	{
		object result = null;
		int result2;
		try
		{
			result = ToLua.ToObject(L, 1);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)result;
			string luaEventName = ToLua.CheckString(L, 2);
			velnoZoWindowLua.LuaEventName = luaEventName;
			result2 = 0;
		}
		catch (Exception e)
		{
			result2 = LuaDLL.toluaL_exception(L, e, result, "attempt to index LuaEventName on a nil value");
		}
		return result2;
	}

	/// <summary>
	/// The new value in slot 2 must be a number, and it is truncated toward zero before it is
	/// stored. For example, assigning 1.7 from Lua stores 1 in CanvasIndex.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CanvasIndex(IntPtr L)
	{
		object result = null;
		int result2;
		try
		{
			result = ToLua.ToObject(L, 1);
			Lua.VELNOZOWindowLua velnoZoWindowLua = (Lua.VELNOZOWindowLua)result;
			int canvasIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoWindowLua.CanvasIndex = canvasIndex;
			result2 = 0;
		}
		catch (Exception e)
		{
			result2 = LuaDLL.toluaL_exception(L, e, result, "attempt to index CanvasIndex on a nil value");
		}
		return result2;
	}
}
