/*
 * Exposes a Unity web-view prefab component to Lua scripts through the ToLua binding layer.
 * Register builds a Lua class table for the component that inherits from MonoBehaviour. It maps
 * each Lua-visible name to one static callback in this class and adds getter and setter pairs for
 * the properties. At run time each callback receives the raw Lua state, reads the receiver from
 * stack slot 1 and its arguments from later slots, forwards the call to the component, pushes any
 * result and returns how many values it pushed. Exceptions raised inside a callback become Lua
 * errors rather than crossing back into native code, and no state is kept here because all of it
 * lives on the component instances.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members and is never instantiated; Register must run against a LuaState before
/// Lua code can reach any of the callbacks below.
/// </summary>
public class Vuplex_WebView_BaseWebViewPrefabWrap
{
	/// <summary>
	/// Must run once per LuaState while the enclosing module table is open, and every RegFunction
	/// and RegVar call has to sit between BeginClass and EndClass, because those two calls bracket
	/// the class table the entries are written into.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing MonoBehaviour as the base links this class table to the MonoBehaviour table, so
		// lookups of names not registered here fall through to the base class entries.
		L.BeginClass(typeof(Vuplex.WebView.BaseWebViewPrefab), typeof(UnityEngine.MonoBehaviour));
		// Each Lua name maps to the callback of the same name below. Lua calls them with colon
		// syntax, e.g. prefab:LoadHtml(s), so the component itself arrives as the first stack
		// value.
		L.RegFunction("LoadHtml", LoadHtml);
		L.RegFunction("LoadURL", LoadURL);
		L.RegFunction("StopLoad", StopLoad);
		L.RegFunction("Reload", Reload);
		L.RegFunction("GoForward", GoForward);
		L.RegFunction("GoBack", GoBack);
		L.RegFunction("CanGoForward", CanGoForward);
		L.RegFunction("CanGoBack", CanGoBack);
		L.RegFunction("GetURL", GetURL);
		L.RegFunction("Copy", Copy);
		L.RegFunction("Cut", Cut);
		L.RegFunction("Paste", Paste);
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("ExecuteJavaScript", ExecuteJavaScript);
		L.RegFunction("GetWebViewSize", GetWebViewSize);
		L.RegFunction("NormalizedToPoint", NormalizedToPoint);
		L.RegFunction("PointToNormalized", PointToNormalized);
		L.RegFunction("PostMessage", PostMessage);
		L.RegFunction("SelectAll", SelectAll);
		L.RegFunction("SendKey", SendKey);
		L.RegFunction("SetDefaultBackgroundEnabled", SetDefaultBackgroundEnabled);
		L.RegFunction("SetFocused", SetFocused);
		L.RegFunction("ZoomIn", ZoomIn);
		L.RegFunction("ZoomOut", ZoomOut);
		L.RegFunction("IsDisposed", IsDisposed);
		L.RegFunction("IsInitialized", IsInitialized);
		L.RegFunction("PageLoadScripts", PageLoadScripts);
		L.RegFunction("CaptureScreenshot", CaptureScreenshot);
		L.RegFunction("ClickPoint", ClickPoint);
		L.RegFunction("Scroll", Scroll);
		L.RegFunction("ScrollNow", ScrollNow);
		L.RegFunction("SetLoadFailedAction", SetLoadFailedAction);
		L.RegFunction("SetLoadProgressAction", SetLoadProgressAction);
		L.RegFunction("SetSendMessageAction", SetSendMessageAction);
		L.RegFunction("SetTerminatedAction", SetTerminatedAction);
		L.RegFunction("SetUrlChangedAction", SetUrlChangedAction);
		L.RegFunction("SetInitializedAction", SetInitializedAction);
		L.RegFunction("SetAction", SetAction);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("SetCutoutRect", SetCutoutRect);
		L.RegFunction("SetOptionsForInitialization", SetOptionsForInitialization);
		// __eq is the Lua equality metamethod, so prefabA == prefabB in Lua runs op_Equality
		// instead of comparing the raw userdata.
		L.RegFunction("__eq", op_Equality);
		// __tostring lets tostring(prefab) and print describe the object through a shared ToLua
		// helper.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar entries act as properties in Lua: reading prefab.ClickingEnabled calls the
		// getter, and assigning to it calls the setter.
		L.RegVar("ClickingEnabled", get_ClickingEnabled, set_ClickingEnabled);
		L.RegVar("CursorIconsEnabled", get_CursorIconsEnabled, set_CursorIconsEnabled);
		L.RegVar("DragModeType", get_DragModeType, set_DragModeType);
		L.RegVar("DragThreshold", get_DragThreshold, set_DragThreshold);
		L.RegVar("HoveringEnabled", get_HoveringEnabled, set_HoveringEnabled);
		L.RegVar("InitialUrl", get_InitialUrl, set_InitialUrl);
		L.RegVar("KeyboardEnabled", get_KeyboardEnabled, set_KeyboardEnabled);
		L.RegVar("LogConsoleMessages", get_LogConsoleMessages, set_LogConsoleMessages);
		L.RegVar("PixelDensity", get_PixelDensity, set_PixelDensity);
		L.RegVar("RemoteDebuggingEnabled", get_RemoteDebuggingEnabled, set_RemoteDebuggingEnabled);
		L.RegVar("ScrollingEnabled", get_ScrollingEnabled, set_ScrollingEnabled);
		L.RegVar("Visible", get_Visible, set_Visible);
		// WebView is registered with a null setter, so Lua can read it but this class provides no
		// way to assign it.
		L.RegVar("WebView", get_WebView, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native Lua code, which ahead-of-time
	/// builds such as IL2CPP need to produce a native function pointer. Every callback in this
	/// class carries it for that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadHtml(IntPtr L)
	{
		// The try also covers the argument checks, so a wrong argument type throws inside ToLua
		// and is reported through the same catch as any exception from the component.
		try
		{
			// The count includes the receiver: obj:LoadHtml(s) puts 2 values on the stack, and any
			// other count raises an error before the component is touched.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject verifies that slot 1 holds this component type and throws otherwise, so
			// a receiver of another type never reaches the call.
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.LoadHtml(arg0);
			// Returning 0 tells Lua the function produced no results.
			return 0;
		}
		catch (Exception e)
		{
			// toluaL_exception converts the exception into a Lua error for the calling script; its
			// int result only satisfies the callback signature.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadURL(IntPtr L)
	{
		try
		{
			// The component has two LoadURL overloads, so the stack height chooses between them
			// instead of a fixed count check.
			int count = LuaDLL.lua_gettop(L);

			// Two values mean receiver plus URL, as in prefab:LoadURL(url).
			if (count == 2)
			{
				Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.LoadURL(arg0);
				return 0;
			}
			else if (count == 3)
			{
				Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// With three values, slot 3 must hold a C# Dictionary<string, string> object,
				// which CheckObject tests by exact type before the two-argument overload is
				// called.
				System.Collections.Generic.Dictionary<string, string> arg1 = (System.Collections.Generic.Dictionary<string, string>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, string>));
				obj.LoadURL(arg0, arg1);
				return 0;
			}
			else
			{
				// Any other count, for example a bare prefab:LoadURL() with only 1 value, raises
				// this Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vuplex.WebView.BaseWebViewPrefab.LoadURL");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopLoad(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			obj.StopLoad();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reload(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			obj.Reload();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GoForward(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			obj.GoForward();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GoBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			obj.GoBack();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanGoForward(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			obj.CanGoForward();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanGoBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			obj.CanGoBack();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetURL(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// The URL string is pushed as the single Lua result, which is why this callback
			// returns 1.
			System.String o = obj.GetURL();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Copy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// Copy, Cut, Paste and SelectAll all take only the receiver and push nothing back to
			// Lua.
			obj.Copy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cut(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			obj.Cut();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Paste(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			obj.Paste();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExecuteJavaScript(IntPtr L)
	{
		try
		{
			// Three values are required: receiver, script string and a callback. A call without
			// the callback fails this check.
			ToLua.CheckArgsCount(L, 3);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// CheckDelegate turns the Lua function in slot 3 into a C# Action<string>, which the
			// component receives as an ordinary delegate.
			System.Action<string> arg1 = (System.Action<string>)ToLua.CheckDelegate<System.Action<string>>(L, 3);
			obj.ExecuteJavaScript(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWebViewSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// The size comes back as a Vector2Int value, and PushValue places it on the Lua stack
			// as the single result.
			UnityEngine.Vector2Int o = obj.GetWebViewSize();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NormalizedToPoint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// Slot 2 is read with ToVector2, not with one of the Check functions used for string
			// and number arguments elsewhere in this class.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			UnityEngine.Vector2Int o = obj.NormalizedToPoint(arg0);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PointToNormalized(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// luaL_checknumber returns a double, and the cast truncates toward zero, so 12.9
			// becomes 12 and -0.5 becomes 0. Pixel coordinates from Lua therefore lose any
			// fraction silently.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector2 o = obj.PointToNormalized(arg0, arg1);
			// The normalized point is a Vector2 and is pushed with Push, while the Vector2Int
			// results above use PushValue. Each call matches the pushed type.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PostMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.PostMessage(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SelectAll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			obj.SelectAll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// The key is forwarded exactly as Lua supplied it; this layer does no translation of
			// the string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.SendKey(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDefaultBackgroundEnabled(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// Slot 2 is read through luaL_checkboolean, so the value is validated by ToLua before
			// it reaches the component.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetDefaultBackgroundEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFocused(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetFocused(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ZoomIn(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// ZoomIn and ZoomOut take nothing beyond the receiver, so any step size is decided
			// inside the component.
			obj.ZoomIn();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ZoomOut(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			obj.ZoomOut();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsDisposed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// The boolean is pushed so Lua receives true or false as the single return value.
			System.Boolean o = obj.IsDisposed();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInitialized(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			System.Boolean o = obj.IsInitialized();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PageLoadScripts(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.PageLoadScripts(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CaptureScreenshot(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The string argument is forwarded unchanged; this layer does no checks on its
			// content.
			obj.CaptureScreenshot(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClickPoint(IntPtr L)
	{
		try
		{
			// ClickPoint also picks its overload by stack height: 3 values for receiver, x and y,
			// or 4 when a boolean follows.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
				// Coordinates are truncated to int as in PointToNormalized, so 100.7 becomes 100.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				obj.ClickPoint(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				// The fourth value must pass the boolean check, and this overload is reached only
				// when Lua supplies it.
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.ClickPoint(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// With 2 or 5 values, for example, neither overload matches and this error is
				// raised.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vuplex.WebView.BaseWebViewPrefab.ClickPoint");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Scroll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// Both vectors are read with ToVector2 from slots 2 and 3, in the same order the
			// component's Scroll takes them.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 3);
			obj.Scroll(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScrollNow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// ScrollNow takes a single vector in slot 2, so the stack holds exactly receiver and
			// vector.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.ScrollNow(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLoadFailedAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// The Lua function becomes an Action<string, string>. The generic argument to
			// CheckDelegate fixes the delegate type, so it must match what the component's setter
			// accepts.
			System.Action<string, string> arg0 = (System.Action<string, string>)ToLua.CheckDelegate<System.Action<string, string>>(L, 2);
			obj.SetLoadFailedAction(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLoadProgressAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// With Action<int, float>, the Lua function is called with an integer and a number
			// whenever the component invokes the delegate.
			System.Action<int, float> arg0 = (System.Action<int, float>)ToLua.CheckDelegate<System.Action<int, float>>(L, 2);
			obj.SetLoadProgressAction(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSendMessageAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			System.Action<string> arg0 = (System.Action<string>)ToLua.CheckDelegate<System.Action<string>>(L, 2);
			obj.SetSendMessageAction(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTerminatedAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// Action<int> means the Lua handler receives one integer argument when invoked.
			System.Action<int> arg0 = (System.Action<int>)ToLua.CheckDelegate<System.Action<int>>(L, 2);
			obj.SetTerminatedAction(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUrlChangedAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			System.Action<string> arg0 = (System.Action<string>)ToLua.CheckDelegate<System.Action<string>>(L, 2);
			obj.SetUrlChangedAction(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetInitializedAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// A parameterless Action, so the Lua function receives no arguments when the component
			// invokes it.
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			obj.SetInitializedAction(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// Same delegate shape as SetLoadFailedAction: a Lua function taking two strings.
			System.Action<string, string> arg0 = (System.Action<string, string>)ToLua.CheckDelegate<System.Action<string, string>>(L, 2);
			obj.SetAction(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// This calls the component's own instance Destroy member, not the static
			// UnityEngine.Object.Destroy.
			obj.Destroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCutoutRect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// StackTraits<Rect>.Check converts the Lua value in slot 2 into a Rect and raises an
			// error if it cannot.
			UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 2);
			obj.SetCutoutRect(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOptionsForInitialization(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)ToLua.CheckObject<Vuplex.WebView.BaseWebViewPrefab>(L, 1);
			// The options must already be a C# WebViewOptions object on the Lua side, because
			// CheckObject rejects any other type.
			Vuplex.WebView.WebViewOptions arg0 = (Vuplex.WebView.WebViewOptions)ToLua.CheckObject<Vuplex.WebView.WebViewOptions>(L, 2);
			obj.SetOptionsForInitialization(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject reads both sides without a type check, so either may be nil. A non-Unity
			// object makes the cast throw, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses Unity's overloaded ==, so a component whose native side has been destroyed
			// compares equal to null, and two references to the same instance compare equal.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ClickingEnabled(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception. When slot 1
		// is nil, o stays null and the error can carry the nil-value message.
		object o = null;

		try
		{
			// Slot 1 gets no type check. The cast on the next line throws for another type, and a
			// nil receiver yields null, so the property access throws.
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			bool ret = obj.ClickingEnabled;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ClickingEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CursorIconsEnabled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			bool ret = obj.CursorIconsEnabled;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CursorIconsEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DragModeType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			// DragModeType is an int on the component and is pushed with lua_pushinteger, so Lua
			// sees a plain whole number.
			int ret = obj.DragModeType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DragModeType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DragThreshold(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			// The float is pushed as a Lua number, and writing it back through the setter narrows
			// the double to float again.
			float ret = obj.DragThreshold;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DragThreshold on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HoveringEnabled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			bool ret = obj.HoveringEnabled;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HoveringEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_InitialUrl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			string ret = obj.InitialUrl;
			// The string property is pushed as the single result, in the same way GetURL returns
			// its value.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index InitialUrl on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_KeyboardEnabled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			bool ret = obj.KeyboardEnabled;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index KeyboardEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LogConsoleMessages(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			bool ret = obj.LogConsoleMessages;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LogConsoleMessages on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PixelDensity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			float ret = obj.PixelDensity;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PixelDensity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RemoteDebuggingEnabled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			bool ret = obj.RemoteDebuggingEnabled;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RemoteDebuggingEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScrollingEnabled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			bool ret = obj.ScrollingEnabled;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollingEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Visible(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			bool ret = obj.Visible;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Visible on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WebView(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			// The interface-typed value goes through PushObject, the general object path, because
			// it is neither a primitive nor a Unity value type.
			Vuplex.WebView.IWebView ret = obj.WebView;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index WebView on a nil value");
		}
	}

	/// <summary>
	/// Setters read the receiver from slot 1 and the new value from slot 2, which is the layout an
	/// assignment like prefab.ClickingEnabled = true produces.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ClickingEnabled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			// The check runs before the assignment, so when it throws, the property keeps its
			// previous value.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ClickingEnabled = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ClickingEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CursorIconsEnabled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.CursorIconsEnabled = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CursorIconsEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DragModeType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			// The number is truncated to int, so assigning 1.9 stores 1. No range check happens
			// here, so any int value reaches the component.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.DragModeType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DragModeType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DragThreshold(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			// The double from Lua narrows to float, so a value like 0.1 is stored as the nearest
			// float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.DragThreshold = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DragThreshold on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HoveringEnabled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.HoveringEnabled = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HoveringEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_InitialUrl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			// CheckString validates slot 2 before the assignment, so a failed check leaves
			// InitialUrl unchanged.
			string arg0 = ToLua.CheckString(L, 2);
			obj.InitialUrl = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index InitialUrl on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_KeyboardEnabled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.KeyboardEnabled = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index KeyboardEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LogConsoleMessages(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.LogConsoleMessages = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LogConsoleMessages on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PixelDensity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			// The value narrows from double to float as in DragThreshold, and zero or negative
			// values pass through unchanged because no range check is made here.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.PixelDensity = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PixelDensity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RemoteDebuggingEnabled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.RemoteDebuggingEnabled = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RemoteDebuggingEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ScrollingEnabled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ScrollingEnabled = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollingEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Visible(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Vuplex.WebView.BaseWebViewPrefab obj = (Vuplex.WebView.BaseWebViewPrefab)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// Like every setter here it returns 0, since an assignment yields no Lua results.
			obj.Visible = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Visible on a nil value");
		}
	}
}
