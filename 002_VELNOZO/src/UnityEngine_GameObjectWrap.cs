/// <summary>
/// Exposes UnityEngine.GameObject to Lua. Register declares the class with UnityEngine.Object as
/// its base and binds Lua names to the static callbacks below. Each callback takes the raw Lua
/// state pointer and reads its arguments from the stack by position, with index 1 holding the
/// GameObject for instance calls. It then calls the Unity API, pushes any results and returns how
/// many values it pushed. Overloaded methods choose a branch by argument count and by type tests on
/// the stack, so the order of the branches decides which overload wins. The message-sending methods
/// and AddComponent also point LuaException.L at the current state and raise a shared counter
/// around the Unity call, then restore both on every exit.
/// </summary>
public class UnityEngine_GameObjectWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the Lua class table for GameObject and names UnityEngine.Object as its base type.
		// Every RegFunction and RegVar below must sit between this call and EndClass to land in
		// this class.
		L.BeginClass(typeof(UnityEngine.GameObject), typeof(UnityEngine.Object), null);
		L.RegFunction("CreatePrimitive", new LuaInterface.LuaCSFunction(CreatePrimitive));
		L.RegFunction("GetComponent", new LuaInterface.LuaCSFunction(GetComponent));
		L.RegFunction("GetComponentInChildren", new LuaInterface.LuaCSFunction(GetComponentInChildren));
		L.RegFunction("GetComponentInParent", new LuaInterface.LuaCSFunction(GetComponentInParent));
		L.RegFunction("GetComponents", new LuaInterface.LuaCSFunction(GetComponents));
		L.RegFunction("GetComponentsInChildren", new LuaInterface.LuaCSFunction(GetComponentsInChildren));
		L.RegFunction("GetComponentsInParent", new LuaInterface.LuaCSFunction(GetComponentsInParent));
		L.RegFunction("TryGetComponent", new LuaInterface.LuaCSFunction(TryGetComponent));
		L.RegFunction("FindWithTag", new LuaInterface.LuaCSFunction(FindWithTag));
		L.RegFunction("SetActive", new LuaInterface.LuaCSFunction(SetActive));
		L.RegFunction("CompareTag", new LuaInterface.LuaCSFunction(CompareTag));
		L.RegFunction("FindGameObjectWithTag", new LuaInterface.LuaCSFunction(FindGameObjectWithTag));
		L.RegFunction("FindGameObjectsWithTag", new LuaInterface.LuaCSFunction(FindGameObjectsWithTag));
		L.RegFunction("Find", new LuaInterface.LuaCSFunction(Find));
		L.RegFunction("AddComponent", new LuaInterface.LuaCSFunction(AddComponent));
		L.RegFunction("BroadcastMessage", new LuaInterface.LuaCSFunction(BroadcastMessage));
		L.RegFunction("SendMessageUpwards", new LuaInterface.LuaCSFunction(SendMessageUpwards));
		L.RegFunction("SendMessage", new LuaInterface.LuaCSFunction(SendMessage));
		L.RegFunction("SetScale", new LuaInterface.LuaCSFunction(SetScale));
		// Lua constructs with GameObject.New(...), so the name New is bound to the constructor
		// dispatcher instead of a Unity method.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateUnityEngine_GameObject));
		// __eq is the Lua equality metamethod. With it, a == b on two wrapped objects goes through
		// op_Equality and Unity's overloaded == rather than Lua's raw identity test.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		// __tostring reuses the shared ToLua helper, so printing a GameObject from Lua needs no
		// callback in this class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar takes a getter and then a setter. A null setter makes the property read-only from
		// Lua, as here for transform, activeSelf, activeInHierarchy, scene, sceneCullingMask and
		// gameObject.
		L.RegVar("transform", new LuaInterface.LuaCSFunction(get_transform), null);
		// layer, isStatic and tag are the only properties registered here with setters, so only
		// they can be assigned from Lua.
		L.RegVar("layer", new LuaInterface.LuaCSFunction(get_layer), new LuaInterface.LuaCSFunction(set_layer));
		L.RegVar("activeSelf", new LuaInterface.LuaCSFunction(get_activeSelf), null);
		L.RegVar("activeInHierarchy", new LuaInterface.LuaCSFunction(get_activeInHierarchy), null);
		L.RegVar("isStatic", new LuaInterface.LuaCSFunction(get_isStatic), new LuaInterface.LuaCSFunction(set_isStatic));
		L.RegVar("tag", new LuaInterface.LuaCSFunction(get_tag), new LuaInterface.LuaCSFunction(set_tag));
		L.RegVar("scene", new LuaInterface.LuaCSFunction(get_scene), null);
		L.RegVar("sceneCullingMask", new LuaInterface.LuaCSFunction(get_sceneCullingMask), null);
		L.RegVar("gameObject", new LuaInterface.LuaCSFunction(get_gameObject), null);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks this static method as a target for a native-to-managed
	/// LuaCSFunction callback. Ahead-of-time compiled platforms such as IL2CPP need this mark.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_GameObject(System.IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values on the stack, which for a function call is
			// the number of arguments Lua passed.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With no arguments, Unity creates a GameObject with its default name.
			if (count == 0)
			{
				UnityEngine.GameObject obj = new UnityEngine.GameObject();
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<string>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.ToString(L, 1);
				UnityEngine.GameObject obj = new UnityEngine.GameObject(arg0);
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else if (LuaInterface.TypeChecker.CheckTypes<string>(L, 1) && LuaInterface.TypeChecker.CheckParamsType<System.Type>(L, 2, count - 1))
			{
				string arg0 = LuaInterface.ToLua.ToString(L, 1);
				// count - 1 is the number of trailing values. ToParamsObject collects exactly that
				// many from index 2 into a Type array.
				System.Type[] arg1 = LuaInterface.ToLua.ToParamsObject<System.Type>(L, 2, count - 1);
				UnityEngine.GameObject obj = new UnityEngine.GameObject(arg0, arg1);
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			// No overload matched, for example New(5) or a list with a non-Type after the name.
			// luaL_throw raises a Lua error that names the constructor.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.GameObject.New");
		}
		catch (System.Exception e)
		{
			// Any C# exception raised while building the object is handed to toluaL_exception,
			// which reports it to Lua as an error instead of letting it cross the native boundary.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreatePrimitive(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount requires exactly one argument and fails otherwise.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject checks that index 1 holds a PrimitiveType value before the cast, so a
			// wrong type fails in the check rather than in the cast.
			UnityEngine.PrimitiveType arg0 = (UnityEngine.PrimitiveType)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.PrimitiveType));
			UnityEngine.GameObject o = UnityEngine.GameObject.CreatePrimitive(arg0);
			// GameObject results are pushed with PushSealed, matching GameObject being a sealed
			// Unity type. Component results elsewhere in this class use the general Push.
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The Type overload is tested before the string overload. GetComponent(typeof-value)
			// looks up by type, while GetComponent("Name") falls to the next branch and looks up
			// by type name.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.Type>(L, 2))
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				// ToObject without a check is enough here, because CheckTypes has already
				// confirmed that index 2 holds a System.Type.
				System.Type arg0 = (System.Type)LuaInterface.ToLua.ToObject(L, 2);
				UnityEngine.Component o = obj.GetComponent(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.Component o = obj.GetComponent(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Any other count, or a second argument that is neither Type nor string, ends here
			// with a Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GameObject.GetComponent");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponentInChildren(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With two arguments, Unity's default for including inactive children applies. The
			// three-argument branch lets Lua pass that flag explicitly.
			if (count == 2)
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				// CheckMonoType reads index 2 as a System.Type and fails if the value there is not
				// one.
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				UnityEngine.Component o = obj.GetComponentInChildren(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				// luaL_checkboolean requires a real Lua boolean at index 3. It is passed as
				// Unity's includeInactive argument.
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Component o = obj.GetComponentInChildren(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GameObject.GetComponentInChildren");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponentInParent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Same two-way split as GetComponentInChildren: an optional boolean at index 3 selects
			// the overload that takes includeInactive.
			if (count == 2)
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				UnityEngine.Component o = obj.GetComponentInParent(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Component o = obj.GetComponentInParent(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GameObject.GetComponentInParent");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponents(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				// The component array is pushed as a single Lua value, so the Lua caller gets one
				// result that holds every match.
				UnityEngine.Component[] objs = obj.GetComponents(arg0);
				LuaInterface.ToLua.Push(L, objs);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				// CheckObject requires index 3 to be exactly a wrapped List<Component>. A Lua
				// table is not accepted here.
				System.Collections.Generic.List<UnityEngine.Component> arg1 = (System.Collections.Generic.List<UnityEngine.Component>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Component>));
				obj.GetComponents(arg0, arg1);
				// Returning 0 tells Lua that nothing was pushed, so a Lua caller that assigns the
				// result gets nil.
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GameObject.GetComponents");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponentsInChildren(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Array and boolean handling mirror GetComponents and GetComponentInChildren: two
			// arguments use Unity's defaults, and three add includeInactive.
			if (count == 2)
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				UnityEngine.Component[] objs = obj.GetComponentsInChildren(arg0);
				LuaInterface.ToLua.Push(L, objs);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Component[] objs = obj.GetComponentsInChildren(arg0, arg1);
				LuaInterface.ToLua.Push(L, objs);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GameObject.GetComponentsInChildren");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponentsInParent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Same layout as GetComponentsInChildren, but Unity searches the object and its
			// parents.
			if (count == 2)
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				UnityEngine.Component[] objs = obj.GetComponentsInParent(arg0);
				LuaInterface.ToLua.Push(L, objs);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Component[] objs = obj.GetComponentsInParent(arg0, arg1);
				LuaInterface.ToLua.Push(L, objs);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GameObject.GetComponentsInParent");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TryGetComponent(System.IntPtr L)
	{
		try
		{
			// Three arguments are required even though index 3 is never read. Lua must pass a
			// placeholder in the position of the C# out parameter.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
			// arg1 is filled by TryGetComponent through out. Unity sets it to null when no
			// component of that type is found.
			UnityEngine.Component arg1;
			bool o = obj.TryGetComponent(arg0, out arg1);
			// Two results are pushed in order, the found flag and then the component, so Lua
			// receives them as local ok, comp = go:TryGetComponent(T, nil).
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			LuaInterface.ToLua.Push(L, arg1);
			// Returning 2 matches the two pushes above. Changing either the pushes or this count
			// would put the Lua results out of step.
			return 2;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindWithTag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckString fails unless index 1 is a string. Numbers and nil are not turned into
			// tag names here.
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// Unity returns null when no active object carries the tag, and that null is what gets
			// pushed.
			UnityEngine.GameObject o = UnityEngine.GameObject.FindWithTag(arg0);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetActive(System.IntPtr L)
	{
		try
		{
			// Two arguments: the object and the new active state.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			// The state must be a real Lua boolean. luaL_checkboolean rejects nil or numbers
			// instead of applying Lua truthiness.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetActive(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CompareTag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Unity compares the tag and pushes the result back to Lua as a boolean.
			bool o = obj.CompareTag(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindGameObjectWithTag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			UnityEngine.GameObject o = UnityEngine.GameObject.FindGameObjectWithTag(arg0);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindGameObjectsWithTag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The matching objects come back as one array value. Unity gives an empty array when
			// nothing has the tag.
			UnityEngine.GameObject[] objs = UnityEngine.GameObject.FindGameObjectsWithTag(arg0);
			LuaInterface.ToLua.Push(L, objs);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Find(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// Unity's Find looks up an active object by name or hierarchy path and returns null
			// when none matches.
			UnityEngine.GameObject o = UnityEngine.GameObject.Find(arg0);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddComponent(System.IntPtr L)
	{
		// The previous LuaException.L is saved before the try, so both the normal return and the
		// catch can put it back. This lets a nested call through another Lua state restore the
		// outer state.
		System.IntPtr oldL = LuaInterface.LuaException.L;

		try
		{
			// InstantiateCount is raised before AddComponent runs and lowered on both exit paths.
			// Every entry is matched by exactly one decrement, so the counter stays balanced.
			LuaInterface.LuaException.InstantiateCount++;
			// LuaException.L points at this state while Unity runs AddComponent, which can run
			// component code that calls back into Lua.
			LuaInterface.LuaException.L = L;
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
			UnityEngine.Component o = obj.AddComponent(arg0);
			// After the Unity call, a truthy first upvalue of this C function means an error
			// message was left on top of the stack. That message is read and popped, then rethrown
			// as a LuaException so the catch reports it.
			if (LuaInterface.LuaDLL.lua_toboolean(L, LuaInterface.LuaDLL.lua_upvalueindex(1)))
			{
				string msg = LuaInterface.LuaDLL.lua_tostring(L, -1);
				// The message is popped before throwing, so the stack holds only what the catch
				// and the error report expect.
				LuaInterface.LuaDLL.lua_pop(L, 1);
				throw new LuaInterface.LuaException(msg, LuaInterface.LuaException.GetLastError(), 1);
			}

			// The component is pushed before the shared state is restored. Restoring first would
			// still work, but the push must happen before the return of 1.
			LuaInterface.ToLua.Push(L, o);
			LuaInterface.LuaException.L = oldL;
			LuaInterface.LuaException.InstantiateCount--;
			return 1;
		}
		catch (System.Exception e)
		{
			// The catch restores L and the counter because a throw skips the restoration on the
			// normal path. Without these two lines an error would leave both changed for later
			// calls.
			LuaInterface.LuaException.L = oldL;
			LuaInterface.LuaException.InstantiateCount--;
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int BroadcastMessage(System.IntPtr L)
	{
		// Same save-and-restore pattern as AddComponent, here using SendMsgCount. Every branch,
		// including the invalid-arguments path and the catch, lowers the counter exactly once.
		System.IntPtr oldL = LuaInterface.LuaException.L;

		try
		{
			LuaInterface.LuaException.SendMsgCount++;
			LuaInterface.LuaException.L = L;
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With only a method name, Unity calls that method on every MonoBehaviour on the
			// object and its children.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				obj.BroadcastMessage(arg0);
				// Checked after the Unity call because receivers run Lua code. A truthy first
				// upvalue means an error message is waiting on top of the stack.
				if (LuaInterface.LuaDLL.lua_toboolean(L, LuaInterface.LuaDLL.lua_upvalueindex(1)))
				{
					string msg = LuaInterface.LuaDLL.lua_tostring(L, -1);
					LuaInterface.LuaDLL.lua_pop(L, 1);
					throw new LuaInterface.LuaException(msg, LuaInterface.LuaException.GetLastError(), 1);
				}

				LuaInterface.LuaException.SendMsgCount--;
				LuaInterface.LuaException.L = oldL;
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, UnityEngine.SendMessageOptions>(L, 2))
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				// ToObject gives the boxed enum that CheckTypes has already confirmed at index 3.
				// The cast unboxes it.
				UnityEngine.SendMessageOptions arg1 = (UnityEngine.SendMessageOptions)LuaInterface.ToLua.ToObject(L, 3);
				obj.BroadcastMessage(arg0, arg1);
				if (LuaInterface.LuaDLL.lua_toboolean(L, LuaInterface.LuaDLL.lua_upvalueindex(1)))
				{
					string msg = LuaInterface.LuaDLL.lua_tostring(L, -1);
					LuaInterface.LuaDLL.lua_pop(L, 1);
					throw new LuaInterface.LuaException(msg, LuaInterface.LuaException.GetLastError(), 1);
				}

				LuaInterface.LuaException.SendMsgCount--;
				LuaInterface.LuaException.L = oldL;
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, object>(L, 2))
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				// ToVarObject converts any Lua value, such as numbers, strings, tables or
				// userdata, into a C# object so it can travel as the message payload.
				object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
				obj.BroadcastMessage(arg0, arg1);
				if (LuaInterface.LuaDLL.lua_toboolean(L, LuaInterface.LuaDLL.lua_upvalueindex(1)))
				{
					string msg = LuaInterface.LuaDLL.lua_tostring(L, -1);
					LuaInterface.LuaDLL.lua_pop(L, 1);
					throw new LuaInterface.LuaException(msg, LuaInterface.LuaException.GetLastError(), 1);
				}

				LuaInterface.LuaException.SendMsgCount--;
				LuaInterface.LuaException.L = oldL;
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<string, object, UnityEngine.SendMessageOptions>(L, 2))
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
				UnityEngine.SendMessageOptions arg2 = (UnityEngine.SendMessageOptions)LuaInterface.ToLua.ToObject(L, 4);
				obj.BroadcastMessage(arg0, arg1, arg2);
				if (LuaInterface.LuaDLL.lua_toboolean(L, LuaInterface.LuaDLL.lua_upvalueindex(1)))
				{
					string msg = LuaInterface.LuaDLL.lua_tostring(L, -1);
					LuaInterface.LuaDLL.lua_pop(L, 1);
					throw new LuaInterface.LuaException(msg, LuaInterface.LuaException.GetLastError(), 1);
				}

				LuaInterface.LuaException.SendMsgCount--;
				LuaInterface.LuaException.L = oldL;
				return 0;
			}

			// No overload matched. The counter and L are restored before luaL_throw because the
			// Lua error raised here does not pass through the catch below.
			LuaInterface.LuaException.SendMsgCount--;
			LuaInterface.LuaException.L = oldL;
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GameObject.BroadcastMessage");
		}
		catch (System.Exception e)
		{
			// Restores for any exception thrown inside the branches, including the LuaException
			// built from the upvalue message, which skipped the normal-path restoration.
			LuaInterface.LuaException.SendMsgCount--;
			LuaInterface.LuaException.L = oldL;
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendMessageUpwards(System.IntPtr L)
	{
		// Same structure and state handling as BroadcastMessage, but Unity sends the message to
		// the object and its ancestors instead of its children.
		System.IntPtr oldL = LuaInterface.LuaException.L;

		try
		{
			LuaInterface.LuaException.SendMsgCount++;
			LuaInterface.LuaException.L = L;
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				obj.SendMessageUpwards(arg0);
				if (LuaInterface.LuaDLL.lua_toboolean(L, LuaInterface.LuaDLL.lua_upvalueindex(1)))
				{
					string msg = LuaInterface.LuaDLL.lua_tostring(L, -1);
					LuaInterface.LuaDLL.lua_pop(L, 1);
					throw new LuaInterface.LuaException(msg, LuaInterface.LuaException.GetLastError(), 1);
				}

				LuaInterface.LuaException.SendMsgCount--;
				LuaInterface.LuaException.L = oldL;
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, UnityEngine.SendMessageOptions>(L, 2))
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.SendMessageOptions arg1 = (UnityEngine.SendMessageOptions)LuaInterface.ToLua.ToObject(L, 3);
				obj.SendMessageUpwards(arg0, arg1);
				if (LuaInterface.LuaDLL.lua_toboolean(L, LuaInterface.LuaDLL.lua_upvalueindex(1)))
				{
					string msg = LuaInterface.LuaDLL.lua_tostring(L, -1);
					LuaInterface.LuaDLL.lua_pop(L, 1);
					throw new LuaInterface.LuaException(msg, LuaInterface.LuaException.GetLastError(), 1);
				}

				LuaInterface.LuaException.SendMsgCount--;
				LuaInterface.LuaException.L = oldL;
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, object>(L, 2))
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
				obj.SendMessageUpwards(arg0, arg1);
				if (LuaInterface.LuaDLL.lua_toboolean(L, LuaInterface.LuaDLL.lua_upvalueindex(1)))
				{
					string msg = LuaInterface.LuaDLL.lua_tostring(L, -1);
					LuaInterface.LuaDLL.lua_pop(L, 1);
					throw new LuaInterface.LuaException(msg, LuaInterface.LuaException.GetLastError(), 1);
				}

				LuaInterface.LuaException.SendMsgCount--;
				LuaInterface.LuaException.L = oldL;
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<string, object, UnityEngine.SendMessageOptions>(L, 2))
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
				UnityEngine.SendMessageOptions arg2 = (UnityEngine.SendMessageOptions)LuaInterface.ToLua.ToObject(L, 4);
				obj.SendMessageUpwards(arg0, arg1, arg2);
				if (LuaInterface.LuaDLL.lua_toboolean(L, LuaInterface.LuaDLL.lua_upvalueindex(1)))
				{
					string msg = LuaInterface.LuaDLL.lua_tostring(L, -1);
					LuaInterface.LuaDLL.lua_pop(L, 1);
					throw new LuaInterface.LuaException(msg, LuaInterface.LuaException.GetLastError(), 1);
				}

				LuaInterface.LuaException.SendMsgCount--;
				LuaInterface.LuaException.L = oldL;
				return 0;
			}

			// The invalid-arguments path restores shared state itself before raising the Lua
			// error.
			LuaInterface.LuaException.SendMsgCount--;
			LuaInterface.LuaException.L = oldL;
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GameObject.SendMessageUpwards");
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaException.SendMsgCount--;
			LuaInterface.LuaException.L = oldL;
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendMessage(System.IntPtr L)
	{
		// Same structure as BroadcastMessage, but Unity sends the message only to the
		// MonoBehaviours on this object.
		System.IntPtr oldL = LuaInterface.LuaException.L;

		try
		{
			LuaInterface.LuaException.SendMsgCount++;
			LuaInterface.LuaException.L = L;
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				obj.SendMessage(arg0);
				if (LuaInterface.LuaDLL.lua_toboolean(L, LuaInterface.LuaDLL.lua_upvalueindex(1)))
				{
					string msg = LuaInterface.LuaDLL.lua_tostring(L, -1);
					LuaInterface.LuaDLL.lua_pop(L, 1);
					throw new LuaInterface.LuaException(msg, LuaInterface.LuaException.GetLastError(), 1);
				}

				LuaInterface.LuaException.SendMsgCount--;
				LuaInterface.LuaException.L = oldL;
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, UnityEngine.SendMessageOptions>(L, 2))
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.SendMessageOptions arg1 = (UnityEngine.SendMessageOptions)LuaInterface.ToLua.ToObject(L, 3);
				obj.SendMessage(arg0, arg1);
				if (LuaInterface.LuaDLL.lua_toboolean(L, LuaInterface.LuaDLL.lua_upvalueindex(1)))
				{
					string msg = LuaInterface.LuaDLL.lua_tostring(L, -1);
					LuaInterface.LuaDLL.lua_pop(L, 1);
					throw new LuaInterface.LuaException(msg, LuaInterface.LuaException.GetLastError(), 1);
				}

				LuaInterface.LuaException.SendMsgCount--;
				LuaInterface.LuaException.L = oldL;
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, object>(L, 2))
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
				obj.SendMessage(arg0, arg1);
				if (LuaInterface.LuaDLL.lua_toboolean(L, LuaInterface.LuaDLL.lua_upvalueindex(1)))
				{
					string msg = LuaInterface.LuaDLL.lua_tostring(L, -1);
					LuaInterface.LuaDLL.lua_pop(L, 1);
					throw new LuaInterface.LuaException(msg, LuaInterface.LuaException.GetLastError(), 1);
				}

				LuaInterface.LuaException.SendMsgCount--;
				LuaInterface.LuaException.L = oldL;
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<string, object, UnityEngine.SendMessageOptions>(L, 2))
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
				UnityEngine.SendMessageOptions arg2 = (UnityEngine.SendMessageOptions)LuaInterface.ToLua.ToObject(L, 4);
				obj.SendMessage(arg0, arg1, arg2);
				if (LuaInterface.LuaDLL.lua_toboolean(L, LuaInterface.LuaDLL.lua_upvalueindex(1)))
				{
					string msg = LuaInterface.LuaDLL.lua_tostring(L, -1);
					LuaInterface.LuaDLL.lua_pop(L, 1);
					throw new LuaInterface.LuaException(msg, LuaInterface.LuaException.GetLastError(), 1);
				}

				LuaInterface.LuaException.SendMsgCount--;
				LuaInterface.LuaException.L = oldL;
				return 0;
			}

			// The counter and L are restored before the Lua error is raised for unmatched
			// arguments.
			LuaInterface.LuaException.SendMsgCount--;
			LuaInterface.LuaException.L = oldL;
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GameObject.SendMessage");
		}
		catch (System.Exception e)
		{
			// Exceptions from any branch restore shared state here before being reported to Lua.
			LuaInterface.LuaException.SendMsgCount--;
			LuaInterface.LuaException.L = oldL;
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetScale(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Vector3 is tested before float, so a vector argument takes the per-axis overload and
			// a plain number takes the single-value one.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Vector3>(L, 2))
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				// The call goes to the GameObjectExtend helper rather than a Unity method, so Lua
				// can call SetScale on any GameObject.
				GameObjectExtend.SetScale(obj, arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<float>(L, 2))
			{
				UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				// lua_tonumber yields a double, which is narrowed to float, so values beyond float
				// precision are rounded.
				float arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				GameObjectExtend.SetScale(obj, arg0);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GameObject.SetScale");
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
			// Lua passes both operands of the == expression as exactly two arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used without a type check. An operand that is not a UnityEngine.Object
			// fails at the cast and is reported through the catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so a destroyed object compares equal to null and two
			// wrappers of the same object compare equal.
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
	static int get_transform(System.IntPtr L)
	{
		// o is declared before the try so the catch can pass whatever was read from index 1 to
		// toluaL_exception together with a nil-index message. The result is a clearer error when
		// the receiver is nil.
		object o = null;

		try
		{
			// The getter reads the receiver with ToObject and a plain cast. A nil receiver gives
			// null here and fails at obj.transform, which the catch then reports.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)o;
			UnityEngine.Transform ret = obj.transform;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index transform on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_layer(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)o;
			int ret = obj.layer;
			// layer is an int, pushed with lua_pushinteger.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index layer on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_activeSelf(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)o;
			bool ret = obj.activeSelf;
			// activeSelf is this object's own flag. activeInHierarchy below also reflects whether
			// its parents are active.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index activeSelf on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_activeInHierarchy(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)o;
			bool ret = obj.activeInHierarchy;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index activeInHierarchy on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isStatic(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)o;
			bool ret = obj.isStatic;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isStatic on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)o;
			string ret = obj.tag;
			// The tag string is pushed as a Lua string.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tag on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_scene(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)o;
			UnityEngine.SceneManagement.Scene ret = obj.scene;
			// Scene is a struct, so PushValue is used to hand Lua a value rather than an object
			// reference.
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scene on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sceneCullingMask(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)o;
			System.UInt64 ret = obj.sceneCullingMask;
			// The 64-bit mask goes through tolua_pushuint64 because a plain Lua number, which is a
			// double, cannot hold every 64-bit value exactly.
			LuaInterface.LuaDLL.tolua_pushuint64(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sceneCullingMask on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_gameObject(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)o;
			// For a GameObject, the gameObject property returns the object itself, so Lua code can
			// ask any object or component for .gameObject in the same way.
			UnityEngine.GameObject ret = obj.gameObject;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObject on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_layer(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)o;
			// luaL_checknumber requires a number, and the C# cast to int truncates toward zero:
			// 5.7 becomes layer 5, and -0.5 becomes 0.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.layer = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index layer on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isStatic(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)o;
			// The new static flag must be a real Lua boolean, the same rule as SetActive.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isStatic = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isStatic on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)o;
			// CheckString requires a string. Unity then checks the tag against the project's
			// defined tags and throws for an undefined one, which the catch reports to Lua.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.tag = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tag on a nil value");
		}
	}
}
