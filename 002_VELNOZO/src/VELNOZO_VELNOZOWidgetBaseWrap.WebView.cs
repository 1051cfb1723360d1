/*
 * Adds Lua callbacks to the VELNOZOWidgetBase binding that act on a widget's children by index:
 * scroll stopping, a water-wave distortion effect, touch callbacks, limit ranges, troop display
 * and progress, and getters that return Vuplex.WebView prefabs or a loop ground object to Lua. It
 * also provides == comparison and the widgetID property. Each callback checks the arguments on the
 * Lua stack, forwards them to the widget in slot 1, pushes any result, and returns the count of
 * pushed values. Two methods emulate optional parameters by switching on the stack size and
 * filling absent trailing arguments with fixed defaults. Exceptions are converted to Lua errors
 * rather than propagated.
 */
using System;
using LuaInterface;
using Vuplex.WebView;

public partial class VELNOZO_VELNOZOWidgetBaseWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildScrollRectStopMovement(IntPtr L)
	{
		int result;
		try
		{
			// The arity is fixed at two (widget, child index), and any other count is rejected
			// before the widget is touched.
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase csguiwidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			csguiwidgetBase.SetChildScrollRectStopMovement(iIndex);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Overloads by argument count, from 3 to 7 including the widget. Each missing trailing
	/// argument takes the default used in the first branch: play true, stop false, checkTime -1, no
	/// callback.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int SetChildUIWaterWaveDistortPlay(IntPtr L)
    {
        int result;
        try
        {
            // lua_gettop gives the number of arguments the Lua call passed, counting the widget
            // itself.
            int num = LuaDLL.lua_gettop(L);
            if (num == 3)
            {
                VELNOZO.VELNOZOWidgetBase csguiwidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
                int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
                int childIndex = (int)LuaDLL.luaL_checknumber(L, 3);
                csguiwidgetBase.SetChildUIWaterWaveDistortPlay(iIndex, childIndex, true, false, -1f, null);
                result = 0;
            }
            else if (num == 4)
            {
                VELNOZO.VELNOZOWidgetBase csguiwidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
                int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
                int childIndex = (int)LuaDLL.luaL_checknumber(L, 3);
                // For example, the Lua call w:SetChildUIWaterWaveDistortPlay(2, 0, false) fills
                // four stack slots, lands here, and forwards (2, 0, false, false, -1f, null).
                bool bPlay = LuaDLL.luaL_checkboolean(L, 4);
                csguiwidgetBase.SetChildUIWaterWaveDistortPlay(iIndex, childIndex, bPlay, false, -1f, null);
                result = 0;
            }
            else if (num == 5)
            {
                VELNOZO.VELNOZOWidgetBase csguiwidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
                int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
                int childIndex = (int)LuaDLL.luaL_checknumber(L, 3);
                bool bPlay = LuaDLL.luaL_checkboolean(L, 4);
                bool bStop = LuaDLL.luaL_checkboolean(L, 5);
                csguiwidgetBase.SetChildUIWaterWaveDistortPlay(iIndex, childIndex, bPlay, bStop, -1f, null);
                result = 0;
            }
            else if (num == 6)
            {
                VELNOZO.VELNOZOWidgetBase csguiwidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
                int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
                int childIndex = (int)LuaDLL.luaL_checknumber(L, 3);
                bool bPlay = LuaDLL.luaL_checkboolean(L, 4);
                bool bStop = LuaDLL.luaL_checkboolean(L, 5);
                float checkTime = (float)LuaDLL.luaL_checknumber(L, 6);
                csguiwidgetBase.SetChildUIWaterWaveDistortPlay(iIndex, childIndex, bPlay, bStop, checkTime, null);
                result = 0;
            }
            else if (num == 7)
            {
                VELNOZO.VELNOZOWidgetBase csguiwidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
                int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
                int childIndex = (int)LuaDLL.luaL_checknumber(L, 3);
                bool bPlay = LuaDLL.luaL_checkboolean(L, 4);
                bool bStop = LuaDLL.luaL_checkboolean(L, 5);
                float checkTime = (float)LuaDLL.luaL_checknumber(L, 6);
                // The seventh slot is converted into a C# UnityAction delegate wrapping the Lua
                // function, so the widget can invoke it later.
                UnityEngine.Events.UnityAction func = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 7);
                csguiwidgetBase.SetChildUIWaterWaveDistortPlay(iIndex, childIndex, bPlay, bStop, checkTime, func);
                result = 0;
            }
            else
            {
                // Calls with fewer than 3 or more than 7 arguments end here, and luaL_throw raises
                // a Lua error with this message.
                result = LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildUIWaterWaveDistortPlay");
            }
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }
		
	/// <summary>
	/// Touch callbacks are positional in the order begin, move, end, tap. Passing fewer leaves the
	/// later ones null, so a caller wanting only a tap handler must still supply values in the
	/// three slots before it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetChildUITouchEvent(IntPtr L)
    {
        int result;
        try
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 3)
            {
                VELNOZO.VELNOZOWidgetBase csguiwidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
                int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
                // CheckLuaFunction yields a LuaFunction object, which is handed to the widget as
                // is rather than converted to a delegate.
                LuaFunction begineventfunc = ToLua.CheckLuaFunction(L, 3);
                csguiwidgetBase.SetChildUITouchEvent(iIndex, begineventfunc, null, null, null);
                result = 0;
            }
            else if (num == 4)
            {
                VELNOZO.VELNOZOWidgetBase csguiwidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
                int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
                LuaFunction begineventfunc = ToLua.CheckLuaFunction(L, 3);
                LuaFunction moveeventfunc = ToLua.CheckLuaFunction(L, 4);
                csguiwidgetBase.SetChildUITouchEvent(iIndex, begineventfunc, moveeventfunc, null, null);
                result = 0;
            }
            else if (num == 5)
            {
                VELNOZO.VELNOZOWidgetBase csguiwidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
                int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
                LuaFunction begineventfunc = ToLua.CheckLuaFunction(L, 3);
                LuaFunction moveeventfunc = ToLua.CheckLuaFunction(L, 4);
                LuaFunction endeventfunc = ToLua.CheckLuaFunction(L, 5);
                csguiwidgetBase.SetChildUITouchEvent(iIndex, begineventfunc, moveeventfunc, endeventfunc, null);
                result = 0;
            }
            else if (num == 6)
            {
                VELNOZO.VELNOZOWidgetBase csguiwidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
                int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
                LuaFunction begineventfunc = ToLua.CheckLuaFunction(L, 3);
                LuaFunction moveeventfunc = ToLua.CheckLuaFunction(L, 4);
                LuaFunction endeventfunc = ToLua.CheckLuaFunction(L, 5);
                LuaFunction tapeventfunc = ToLua.CheckLuaFunction(L, 6);
                csguiwidgetBase.SetChildUITouchEvent(iIndex, begineventfunc, moveeventfunc, endeventfunc, tapeventfunc);
                result = 0;
            }
            else
            {
                result = LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildUITouchEvent");
            }
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetChildLimitRange(IntPtr L)
    {
        int result;
        try
        {
            // Seven slots are expected: widget, child index, inner child index, then the four
            // edges in left, right, bottom, top order. Because all four edges are plain numbers,
            // swapping their order at the call site swaps the edges with no error.
            ToLua.CheckArgsCount(L, 7);
            VELNOZO.VELNOZOWidgetBase csguiwidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
            int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
            int childIndex = (int)LuaDLL.luaL_checknumber(L, 3);
            float edgeLeft = (float)LuaDLL.luaL_checknumber(L, 4);
            float edgeRight = (float)LuaDLL.luaL_checknumber(L, 5);
            float edgeBottom = (float)LuaDLL.luaL_checknumber(L, 6);
            float edgeTop = (float)LuaDLL.luaL_checknumber(L, 7);
            csguiwidgetBase.SetChildLimitRange(iIndex, childIndex, edgeLeft, edgeRight, edgeBottom, edgeTop);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildLoop3DGround(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase csguiwidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			// The call returns 1 because the child component is its only result.
			VELNOZO.VELNOZOLoop3DGround childLoop3DGround = csguiwidgetBase.GetChildLoop3DGround(iIndex);
			ToLua.Push(L, childLoop3DGround);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildWebView3D(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase csguiwidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			// Each getter pushes the type its widget method yields, so Lua receives a
			// WebViewPrefab here and a CanvasWebViewPrefab or BaseWebViewPrefab from the next two.
			WebViewPrefab childWebView3D = csguiwidgetBase.GetChildWebView3D(iIndex);
			ToLua.Push(L, childWebView3D);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildWebView(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase csguiwidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			CanvasWebViewPrefab childWebView = csguiwidgetBase.GetChildWebView(iIndex);
			ToLua.Push(L, childWebView);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildBaseWebView(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOWidgetBase csguiwidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			BaseWebViewPrefab childBaseWebView = csguiwidgetBase.GetChildBaseWebView(iIndex);
			ToLua.Push(L, childBaseWebView);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildTroop(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 6);
			VELNOZO.VELNOZOWidgetBase csguiwidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			// Six slots are expected: widget, child index, a string, an index, a minimum value,
			// and an Action<int> built from the Lua function in slot 6.
			string str = ToLua.CheckString(L, 3);
			int index = (int)LuaDLL.luaL_checknumber(L, 4);
			float valueMin = (float)LuaDLL.luaL_checknumber(L, 5);
			Action<int> func = (Action<int>)ToLua.CheckDelegate<Action<int>>(L, 6);
			csguiwidgetBase.SetChildTroop(iIndex, str, index, valueMin, func);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildTroopProgress(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOWidgetBase csguiwidgetBase = (VELNOZO.VELNOZOWidgetBase)ToLua.CheckObject<VELNOZO.VELNOZOWidgetBase>(L, 1);
			int iIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			// Progress is narrowed from Lua's double to float before being forwarded.
			float valueProgress = (float)LuaDLL.luaL_checknumber(L, 3);
			csguiwidgetBase.SetChildTroopProgress(iIndex, valueProgress);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// This is the same comparison as the list binding: both operands are cast to
			// UnityEngine.Object, so a non-Unity operand raises a Lua error through the catch.
			UnityEngine.Object @object = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object object2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool value = @object == object2;
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_widgetID(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass whatever was read to
		// toluaL_exception along with the nil-index message.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// A null slot 1 makes this field access throw, and the catch then reports the
			// nil-index message. There is no arity check, since the getter reads only the object.
			int widgetID = ((VELNOZO.VELNOZOWidgetBase)obj).widgetID;
			LuaDLL.lua_pushinteger(L, widgetID);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index widgetID on a nil value");
		}
		return result;
	}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_widgetID(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOWidgetBase csguiwidgetBase = (VELNOZO.VELNOZOWidgetBase)obj;
			// The new value comes from slot 2. A non-numeric value raises a Lua error, and a
			// fractional one is truncated, so 7.8 stores 7.
			int widgetID = (int)LuaDLL.luaL_checknumber(L, 2);
			csguiwidgetBase.widgetID = widgetID;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index widgetID on a nil value");
		}
		return result;
	}
}
