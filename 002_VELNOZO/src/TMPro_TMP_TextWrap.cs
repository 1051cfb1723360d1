/*
 * Exposes TMPro.TMP_Text to Lua through ToLua. Register binds one method, equality, string
 * conversion and several accessor pairs, each to a static callback below. Every callback reads its
 * arguments from the Lua stack, calls into the text object and returns how many values it pushed.
 * Exceptions are turned into Lua errors instead of unwinding into the native caller. Property
 * accessors take the object from slot 1 and, in setters, the new value from slot 2. The three
 * event entries work in two steps: the getter hands Lua an EventObject, and the setter applies the
 * add or remove request that object carries.
 */
using System;
using LuaInterface;

public class TMPro_TMP_TextWrap {
	public static void Register(LuaState L) {
		// Naming MaskableGraphic as the base lets Lua lookups that miss here fall through to the
		// base class's registered members. Every RegFunction and RegVar call must sit between
		// BeginClass and EndClass.
		L.BeginClass(typeof(TMPro.TMP_Text), typeof(UnityEngine.UI.MaskableGraphic));
		L.RegFunction("ComputeMarginSize", ComputeMarginSize);
		// __eq routes Lua's == on two wrapped objects to op_Equality below.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter. A Lua read calls the getter with the object in
		// slot 1, and a Lua write calls the setter with the object and the new value.
		L.RegVar("text", get_text, set_text);
		L.RegVar("textPreprocessor", get_textPreprocessor, set_textPreprocessor);
		L.RegVar("styleSheet", get_styleSheet, set_styleSheet);
		L.RegVar("textStyle", get_textStyle, set_textStyle);
		L.RegVar("horizontalAlignment", get_horizontalAlignment, set_horizontalAlignment);
		L.RegVar("verticalAlignment", get_verticalAlignment, set_verticalAlignment);
		L.RegVar("isTextObjectScaleStatic", get_isTextObjectScaleStatic, set_isTextObjectScaleStatic);
		L.RegVar("vertexBufferAutoSizeReduction", get_vertexBufferAutoSizeReduction, set_vertexBufferAutoSizeReduction);
		L.RegVar("OnFontAssetRequest", get_OnFontAssetRequest, set_OnFontAssetRequest);
		L.RegVar("OnSpriteAssetRequest", get_OnSpriteAssetRequest, set_OnSpriteAssetRequest);
		L.RegVar("OnPreRenderText", get_OnPreRenderText, set_OnPreRenderText);
		L.EndClass();
	}

	/// <summary>
	/// Lua call form is obj:ComputeMarginSize(). It takes exactly one argument, the receiver, which
	/// must be a TMP_Text, and it pushes nothing, so it returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ComputeMarginSize(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			TMPro.TMP_Text obj = (TMPro.TMP_Text)ToLua.CheckObject<TMPro.TMP_Text>(L, 1);
			obj.ComputeMarginSize();
			return 0;
		}
		catch(Exception e) {
			// Converting the exception into a Lua error here keeps managed exceptions from
			// unwinding through the native Lua caller.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of CheckObject, so either side may be nil and reads as
			// null. A value that is not a UnityEngine.Object fails the cast and ends in the catch.
			UnityEngine.Object a1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object a2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == decides the result, and it also treats a destroyed object as
			// equal to null.
			bool o = a1 == a2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_text(IntPtr L) {
		// o is declared outside the try so the catch can pass the receiver to toluaL_exception
		// with the nil-index message. With a nil receiver the cast yields null, obj.text throws,
		// and the error is reported as indexing text on a nil value.
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TMPro.TMP_Text obj = (TMPro.TMP_Text)o;
			string ret = obj.text;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_textPreprocessor(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TMPro.TMP_Text obj = (TMPro.TMP_Text)o;
			TMPro.ITextPreprocessor ret = obj.textPreprocessor;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index textPreprocessor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_styleSheet(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TMPro.TMP_Text obj = (TMPro.TMP_Text)o;
			TMPro.TMP_StyleSheet ret = obj.styleSheet;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index styleSheet on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_textStyle(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TMPro.TMP_Text obj = (TMPro.TMP_Text)o;
			TMPro.TMP_Style ret = obj.textStyle;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index textStyle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_horizontalAlignment(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TMPro.TMP_Text obj = (TMPro.TMP_Text)o;
			TMPro.HorizontalAlignmentOptions ret = obj.horizontalAlignment;
			// The enum goes through Push, which gives Lua ToLua's enum form;
			// set_horizontalAlignment reads that form back through CheckObject with the same enum
			// type.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index horizontalAlignment on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_verticalAlignment(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TMPro.TMP_Text obj = (TMPro.TMP_Text)o;
			TMPro.VerticalAlignmentOptions ret = obj.verticalAlignment;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index verticalAlignment on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isTextObjectScaleStatic(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TMPro.TMP_Text obj = (TMPro.TMP_Text)o;
			bool ret = obj.isTextObjectScaleStatic;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isTextObjectScaleStatic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_vertexBufferAutoSizeReduction(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TMPro.TMP_Text obj = (TMPro.TMP_Text)o;
			bool ret = obj.vertexBufferAutoSizeReduction;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index vertexBufferAutoSizeReduction on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnFontAssetRequest(IntPtr L) {
		// No instance is read here. Each access returns a new EventObject tagged with the handler
		// type, and Lua's + or - on it builds the add or remove request that
		// set_OnFontAssetRequest consumes. Reading the property therefore never reveals the
		// current subscribers.
		ToLua.Push(L, new EventObject(typeof(Func<int, string, TMPro.TMP_FontAsset>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnSpriteAssetRequest(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(Func<int, string, TMPro.TMP_SpriteAsset>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPreRenderText(IntPtr L) {
		// Same EventObject scheme as the two static events, except that the matching setter
		// applies the request to a single object's event.
		ToLua.Push(L, new EventObject(typeof(Action<TMPro.TMP_TextInfo>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_text(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TMPro.TMP_Text obj = (TMPro.TMP_Text)o;
			// CheckString validates slot 2 before the assignment runs, so a bad value leaves the
			// existing text in place.
			string arg0 = ToLua.CheckString(L, 2);
			obj.text = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_textPreprocessor(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TMPro.TMP_Text obj = (TMPro.TMP_Text)o;
			// CheckObject<T> requires argument 2 to implement ITextPreprocessor before it replaces
			// the current preprocessor.
			TMPro.ITextPreprocessor arg0 = (TMPro.ITextPreprocessor)ToLua.CheckObject<TMPro.ITextPreprocessor>(L, 2);
			obj.textPreprocessor = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index textPreprocessor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_styleSheet(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TMPro.TMP_Text obj = (TMPro.TMP_Text)o;
			TMPro.TMP_StyleSheet arg0 = (TMPro.TMP_StyleSheet)ToLua.CheckObject<TMPro.TMP_StyleSheet>(L, 2);
			obj.styleSheet = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index styleSheet on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_textStyle(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TMPro.TMP_Text obj = (TMPro.TMP_Text)o;
			TMPro.TMP_Style arg0 = (TMPro.TMP_Style)ToLua.CheckObject<TMPro.TMP_Style>(L, 2);
			obj.textStyle = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index textStyle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_horizontalAlignment(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TMPro.TMP_Text obj = (TMPro.TMP_Text)o;
			// The value from slot 2 arrives boxed and is unboxed by the cast. A value of another
			// type is rejected by CheckObject before the alignment changes.
			TMPro.HorizontalAlignmentOptions arg0 = (TMPro.HorizontalAlignmentOptions)ToLua.CheckObject(L, 2, typeof(TMPro.HorizontalAlignmentOptions));
			obj.horizontalAlignment = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index horizontalAlignment on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_verticalAlignment(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TMPro.TMP_Text obj = (TMPro.TMP_Text)o;
			TMPro.VerticalAlignmentOptions arg0 = (TMPro.VerticalAlignmentOptions)ToLua.CheckObject(L, 2, typeof(TMPro.VerticalAlignmentOptions));
			obj.verticalAlignment = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index verticalAlignment on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isTextObjectScaleStatic(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TMPro.TMP_Text obj = (TMPro.TMP_Text)o;
			// luaL_checkboolean requires a real boolean in slot 2, and the property is assigned
			// only after that check passes.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isTextObjectScaleStatic = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isTextObjectScaleStatic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_vertexBufferAutoSizeReduction(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			TMPro.TMP_Text obj = (TMPro.TMP_Text)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.vertexBufferAutoSizeReduction = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index vertexBufferAutoSizeReduction on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnFontAssetRequest(IntPtr L) {
		try {
			EventObject op = null;
			// Only userdata is accepted, because a valid value is the EventObject from
			// get_OnFontAssetRequest combined with + or -. Assigning a plain function or nil takes
			// the else branch and raises the message below.
			if (LuaDLL.lua_isuserdata(L, 2) != 0) {
				op = (EventObject)ToLua.ToObject(L, 2);
			} else {
				return LuaDLL.luaL_throw(L, "The event 'TMPro.TMP_Text.OnFontAssetRequest' can only appear on the left hand side of += or -= when used outside of the type 'TMPro.TMP_Text'");
			}
			// Add subscribes and Sub unsubscribes the carried delegate on the static event. The
			// change therefore applies to the TMP_Text type as a whole, not to the object in slot
			// 1, which is never read. Any other op value changes nothing and still returns 0.
			if (op.op == EventOp.Add) {
				Func<int,string,TMPro.TMP_FontAsset> ev = (Func<int,string,TMPro.TMP_FontAsset>)op.func;
				TMPro.TMP_Text.OnFontAssetRequest += ev;
			} else if (op.op == EventOp.Sub) {
				Func<int,string,TMPro.TMP_FontAsset> ev = (Func<int,string,TMPro.TMP_FontAsset>)op.func;
				TMPro.TMP_Text.OnFontAssetRequest -= ev;
			}
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnSpriteAssetRequest(IntPtr L) {
		try {
			EventObject op = null;
			// Same userdata check and static add/remove as set_OnFontAssetRequest, here for the
			// sprite asset event.
			if (LuaDLL.lua_isuserdata(L, 2) != 0) {
				op = (EventObject)ToLua.ToObject(L, 2);
			} else {
				return LuaDLL.luaL_throw(L, "The event 'TMPro.TMP_Text.OnSpriteAssetRequest' can only appear on the left hand side of += or -= when used outside of the type 'TMPro.TMP_Text'");
			}
			if (op.op == EventOp.Add) {
				Func<int,string,TMPro.TMP_SpriteAsset> ev = (Func<int,string,TMPro.TMP_SpriteAsset>)op.func;
				TMPro.TMP_Text.OnSpriteAssetRequest += ev;
			} else if (op.op == EventOp.Sub) {
				Func<int,string,TMPro.TMP_SpriteAsset> ev = (Func<int,string,TMPro.TMP_SpriteAsset>)op.func;
				TMPro.TMP_Text.OnSpriteAssetRequest -= ev;
			}
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnPreRenderText(IntPtr L) {
		try {
			// Unlike the two static events, this event belongs to each instance. Slot 1 must
			// therefore be a TMP_Text, and only that object's subscriber list changes.
			TMPro.TMP_Text obj = (TMPro.TMP_Text)ToLua.CheckObject(L, 1, typeof(TMPro.TMP_Text));
			EventObject op = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0) {
				op = (EventObject)ToLua.ToObject(L, 2);
			} else {
				return LuaDLL.luaL_throw(L, "The event 'TMPro.TMP_Text.OnPreRenderText' can only appear on the left hand side of += or -= when used outside of the type 'TMPro.TMP_Text'");
			}
			if (op.op == EventOp.Add) {
				Action<TMPro.TMP_TextInfo> ev = (Action<TMPro.TMP_TextInfo>)op.func;
				obj.OnPreRenderText += ev;
			} else if (op.op == EventOp.Sub) {
				Action<TMPro.TMP_TextInfo> ev = (Action<TMPro.TMP_TextInfo>)op.func;
				obj.OnPreRenderText -= ev;
			}
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
