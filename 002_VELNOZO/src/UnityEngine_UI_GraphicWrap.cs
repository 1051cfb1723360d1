// Generated from the built assembly in ToLua's wrap form: binds UnityEngine.UI.Graphic with its base, UnityEngine.EventSystems.UIBehaviour.
public class UnityEngine_UI_GraphicWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Methods are bound with RegFunction and properties with RegVar, each RegVar taking a
		// getter and an optional setter. A null setter leaves the property read-only from Lua:
		// defaultGraphicMaterial, rectTransform, canvas, defaultMaterial, mainTexture and depth.
		L.BeginClass(typeof(UnityEngine.UI.Graphic), typeof(UnityEngine.EventSystems.UIBehaviour));
		L.RegFunction("SetAllDirty", new LuaInterface.LuaCSFunction(SetAllDirty));
		L.RegFunction("SetLayoutDirty", new LuaInterface.LuaCSFunction(SetLayoutDirty));
		L.RegFunction("SetVerticesDirty", new LuaInterface.LuaCSFunction(SetVerticesDirty));
		L.RegFunction("SetMaterialDirty", new LuaInterface.LuaCSFunction(SetMaterialDirty));
		L.RegFunction("Rebuild", new LuaInterface.LuaCSFunction(Rebuild));
		L.RegFunction("SetNativeSize", new LuaInterface.LuaCSFunction(SetNativeSize));
		L.RegFunction("PixelAdjustPoint", new LuaInterface.LuaCSFunction(PixelAdjustPoint));
		L.RegFunction("GetPixelAdjustedRect", new LuaInterface.LuaCSFunction(GetPixelAdjustedRect));
		L.RegFunction("Raycast", new LuaInterface.LuaCSFunction(Raycast));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// defaultGraphicMaterial is static, so its getter reads nothing from the stack.
		L.RegVar("defaultGraphicMaterial", new LuaInterface.LuaCSFunction(get_defaultGraphicMaterial), null);
		L.RegVar("color", new LuaInterface.LuaCSFunction(get_color), new LuaInterface.LuaCSFunction(set_color));
		L.RegVar("raycastTarget", new LuaInterface.LuaCSFunction(get_raycastTarget), new LuaInterface.LuaCSFunction(set_raycastTarget));
		L.RegVar("rectTransform", new LuaInterface.LuaCSFunction(get_rectTransform), null);
		L.RegVar("canvas", new LuaInterface.LuaCSFunction(get_canvas), null);
		L.RegVar("defaultMaterial", new LuaInterface.LuaCSFunction(get_defaultMaterial), null);
		L.RegVar("material", new LuaInterface.LuaCSFunction(get_material), new LuaInterface.LuaCSFunction(set_material));
		L.RegVar("mainTexture", new LuaInterface.LuaCSFunction(get_mainTexture), null);
		L.RegVar("depth", new LuaInterface.LuaCSFunction(get_depth), null);
		L.EndClass();
	}

	/// <summary>
	/// Each of the four dirty-flag wrappers that follow takes only self, forwards the call to
	/// Graphic and pushes nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAllDirty(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount(L, 1) rejects arguments. For example, g:SetAllDirty(true) raises an
			// error before the method runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Graphic>(L, 1);
			obj.SetAllDirty();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLayoutDirty(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Self may be a Graphic or any subclass, such as Text. Anything else makes CheckObject
			// raise a Lua error.
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Graphic>(L, 1);
			obj.SetLayoutDirty();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetVerticesDirty(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Graphic>(L, 1);
			obj.SetVerticesDirty();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMaterialDirty(System.IntPtr L)
	{
		try
		{
			// Argument checks come before the call, so a bad self leaves the material flag
			// untouched.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Graphic>(L, 1);
			obj.SetMaterialDirty();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Rebuild(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Graphic>(L, 1);
			// CanvasUpdate is an enum, so the non-generic CheckObject is given its Type and the
			// boxed result is unboxed by the cast. A wrong value at index 2 raises a Lua error.
			UnityEngine.UI.CanvasUpdate arg0 = (UnityEngine.UI.CanvasUpdate)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.UI.CanvasUpdate));
			obj.Rebuild(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetNativeSize(System.IntPtr L)
	{
		try
		{
			// Takes only self. The size change happens on the C# side, and Lua gets no result.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Graphic>(L, 1);
			obj.SetNativeSize();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PixelAdjustPoint(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Graphic>(L, 1);
			// ToVector2 reads index 2 as the point. The adjusted Vector2 is a value type, so Lua
			// receives a copy, and changing it does not affect the Graphic.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			UnityEngine.Vector2 o = obj.PixelAdjustPoint(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetPixelAdjustedRect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Graphic>(L, 1);
			// Rect is a value type, so Lua holds the rectangle as it was at the time of the call.
			// Later layout changes are not reflected in it.
			UnityEngine.Rect o = obj.GetPixelAdjustedRect();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Raycast(System.IntPtr L)
	{
		try
		{
			// Requires exactly self, a screen point and a Camera. CheckObject<Camera> at index 3
			// raises an error for a non-Camera value.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Graphic>(L, 1);
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			UnityEngine.Camera arg1 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject<UnityEngine.Camera>(L, 3);
			// The boolean from Graphic.Raycast is pushed as a single Lua boolean.
			System.Boolean o = obj.Raycast(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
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
			// Both operands are read without a type check and then cast to UnityEngine.Object, so
			// comparing against a plain Lua value fails in the cast.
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
	static int get_defaultGraphicMaterial(System.IntPtr L)
	{
		try
		{
			// No object is read from the stack because the value belongs to the Graphic type, not
			// to an instance.
			UnityEngine.Material ret = UnityEngine.UI.Graphic.defaultGraphicMaterial;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_color(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass the error helper whatever was read
		// from index 1, possibly null, together with the nil-index message.
		object o = null;

		try
		{
			// ToObject does not check the type. A non-Graphic value fails the cast, and a null
			// object makes reading color throw. Both cases end in the catch below.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;
			UnityEngine.Color ret = obj.color;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index color on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_color(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;
			// Lua supplies the object at index 1 and the assigned value at index 2 for a property
			// set such as g.color = c. ToColor reads that second value.
			UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
			obj.color = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index color on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_raycastTarget(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;
			System.Boolean ret = obj.raycastTarget;
			// The bool is pushed directly with lua_pushboolean rather than through ToLua.Push.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index raycastTarget on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_raycastTarget(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;
			// luaL_checkboolean raises a Lua error if index 2 is not a boolean. raycastTarget is
			// assigned only after that check passes.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.raycastTarget = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index raycastTarget on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_rectTransform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;
			// rectTransform is getter-only, so Lua cannot assign it. The returned reference is
			// pushed as a Unity object.
			UnityEngine.RectTransform ret = obj.rectTransform;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rectTransform on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_canvas(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;
			// canvas has no setter registered, so this getter is its only binding.
			UnityEngine.Canvas ret = obj.canvas;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index canvas on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_defaultMaterial(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;
			// Unlike the static defaultGraphicMaterial, defaultMaterial is read per instance, so
			// the object at index 1 is required.
			UnityEngine.Material ret = obj.defaultMaterial;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index defaultMaterial on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_material(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;
			UnityEngine.Material ret = obj.material;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index material on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_material(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;
			// CheckObject<Material> raises a Lua error for a non-Material value at index 2 before
			// the assignment, leaving the current material in place.
			UnityEngine.Material arg0 = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 2);
			obj.material = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index material on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mainTexture(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;
			// Graphic's mainTexture binding is read-only. Text registers its own getter for the
			// same property.
			UnityEngine.Texture ret = obj.mainTexture;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mainTexture on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_depth(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;
			// depth is an Int32 pushed with lua_pushinteger, so Lua gets a whole number. The
			// property is read-only.
			System.Int32 ret = obj.depth;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index depth on a nil value");
		}
	}
}
