/*
 * Exposes the TouchEvent component to Lua. Register binds ClickInvoke, equality, string conversion
 * and getter/setter pairs for its click handlers and its doAction flag. Each callback reads the
 * receiver from slot 1 and, in setters, the value from slot 2, and it turns exceptions into Lua
 * errors. The handler members are assigned directly rather than through += or -=, so a Lua write
 * replaces the whole handler instead of adding to it.
 */
using System;
using LuaInterface;

public class TouchEventWrap {
	public static void Register(LuaState L) {
		// TouchEvent is registered with MonoBehaviour as its base, so members missing here resolve
		// through the base class's registration.
		L.BeginClass(typeof(TouchEvent), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("ClickInvoke", ClickInvoke);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("OnClick", get_OnClick, set_OnClick);
		L.RegVar("OnClickListen", get_OnClickListen, set_OnClickListen);
		L.RegVar("OnLongKeyListen", get_OnLongKeyListen, set_OnLongKeyListen);
		L.RegVar("OnPressUp", get_OnPressUp, set_OnPressUp);
		L.RegVar("doAction", get_doAction, set_doAction);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClickInvoke(IntPtr L) {
		try {
			// Exactly one argument, the receiver, is allowed. CheckObject<TouchEvent> rejects
			// anything else before ClickInvoke runs.
			ToLua.CheckArgsCount(L, 1);
			TouchEvent obj = (TouchEvent)ToLua.CheckObject<TouchEvent>(L, 1);
			obj.ClickInvoke();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object a1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object a2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so a destroyed component compares as null.
			bool o = a1 == a2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnClick(IntPtr L) {
		// o sits outside the try so that a nil receiver can be reported with the nil-index message
		// below. A nil receiver makes obj null, and the member read then throws.
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TouchEvent obj = (TouchEvent)o;
			UnityEngine.Events.UnityEvent ret = obj.OnClick;
			// PushObject hands Lua the component's own UnityEvent instance, so listeners added
			// through it act on this component.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnClickListen(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TouchEvent obj = (TouchEvent)o;
			Action<UnityEngine.GameObject> ret = obj.OnClickListen;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnClickListen on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnLongKeyListen(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TouchEvent obj = (TouchEvent)o;
			Action<UnityEngine.GameObject> ret = obj.OnLongKeyListen;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnLongKeyListen on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPressUp(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TouchEvent obj = (TouchEvent)o;
			Action<UnityEngine.GameObject> ret = obj.OnPressUp;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnPressUp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_doAction(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TouchEvent obj = (TouchEvent)o;
			bool ret = obj.doAction;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index doAction on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnClick(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TouchEvent obj = (TouchEvent)o;
			UnityEngine.Events.UnityEvent arg0 = (UnityEngine.Events.UnityEvent)ToLua.CheckObject<UnityEngine.Events.UnityEvent>(L, 2);
			obj.OnClick = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnClickListen(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TouchEvent obj = (TouchEvent)o;
			// CheckDelegate turns the Lua function in slot 2 into an Action<GameObject>. Assigning
			// it replaces any handler already set, so if two scripts set OnClickListen in turn,
			// only the second one's handler remains.
			Action<UnityEngine.GameObject> arg0 = (Action<UnityEngine.GameObject>)ToLua.CheckDelegate<Action<UnityEngine.GameObject>>(L, 2);
			obj.OnClickListen = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnClickListen on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnLongKeyListen(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TouchEvent obj = (TouchEvent)o;
			Action<UnityEngine.GameObject> arg0 = (Action<UnityEngine.GameObject>)ToLua.CheckDelegate<Action<UnityEngine.GameObject>>(L, 2);
			obj.OnLongKeyListen = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnLongKeyListen on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnPressUp(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TouchEvent obj = (TouchEvent)o;
			Action<UnityEngine.GameObject> arg0 = (Action<UnityEngine.GameObject>)ToLua.CheckDelegate<Action<UnityEngine.GameObject>>(L, 2);
			obj.OnPressUp = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnPressUp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_doAction(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TouchEvent obj = (TouchEvent)o;
			// A non-boolean in slot 2 is rejected before doAction changes.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.doAction = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index doAction on a nil value");
		}
	}
}
