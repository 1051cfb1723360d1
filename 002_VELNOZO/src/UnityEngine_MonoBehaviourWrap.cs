// Generated from the built assembly in ToLua's wrap form: binds UnityEngine.MonoBehaviour with its base, UnityEngine.Behaviour.
public class UnityEngine_MonoBehaviourWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Registers MonoBehaviour over Behaviour. Only these five methods plus __eq and __tostring
		// are bound on this type itself.
		L.BeginClass(typeof(UnityEngine.MonoBehaviour), typeof(UnityEngine.Behaviour));
		L.RegFunction("StartCoroutine", new LuaInterface.LuaCSFunction(StartCoroutine));
		L.RegFunction("StopCoroutine", new LuaInterface.LuaCSFunction(StopCoroutine));
		L.RegFunction("StopAllCoroutines", new LuaInterface.LuaCSFunction(StopAllCoroutines));
		L.RegFunction("Invoke", new LuaInterface.LuaCSFunction(Invoke));
		L.RegFunction("CancelInvoke", new LuaInterface.LuaCSFunction(CancelInvoke));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StartCoroutine(System.IntPtr L)
	{
		try
		{
			// The count of stack values, self plus arguments, chooses the overload. For example,
			// mb:StartCoroutine("Run") gives 2 and mb:StartCoroutine("Run", x) gives 3.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The string test runs before the IEnumerator test, so a Lua string always takes the
			// name-based overload.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.String>(L, 2))
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaInterface.ToLua.CheckObject<UnityEngine.MonoBehaviour>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.Coroutine o = obj.StartCoroutine(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.Collections.IEnumerator>(L, 2))
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaInterface.ToLua.CheckObject<UnityEngine.MonoBehaviour>(L, 1);
				System.Collections.IEnumerator arg0 = (System.Collections.IEnumerator)LuaInterface.ToLua.CheckObject<System.Collections.IEnumerator>(L, 2);
				UnityEngine.Coroutine o = obj.StartCoroutine(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaInterface.ToLua.CheckObject<UnityEngine.MonoBehaviour>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
				UnityEngine.Coroutine o = obj.StartCoroutine(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Reached when the count is neither 2 nor 3, or when the single argument is neither a
			// string nor an IEnumerator. It raises a Lua error that names the method.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.MonoBehaviour.StartCoroutine");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopCoroutine(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only two-value forms exist. They are tried in order: method name, then IEnumerator,
			// then the Coroutine handle returned by StartCoroutine. Any other shape ends in the
			// throw below.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.String>(L, 2))
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaInterface.ToLua.CheckObject<UnityEngine.MonoBehaviour>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.StopCoroutine(arg0);
				// Returning 0 tells Lua the call produced no results.
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.Collections.IEnumerator>(L, 2))
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaInterface.ToLua.CheckObject<UnityEngine.MonoBehaviour>(L, 1);
				System.Collections.IEnumerator arg0 = (System.Collections.IEnumerator)LuaInterface.ToLua.CheckObject<System.Collections.IEnumerator>(L, 2);
				obj.StopCoroutine(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Coroutine>(L, 2))
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaInterface.ToLua.CheckObject<UnityEngine.MonoBehaviour>(L, 1);
				UnityEngine.Coroutine arg0 = (UnityEngine.Coroutine)LuaInterface.ToLua.CheckObject<UnityEngine.Coroutine>(L, 2);
				obj.StopCoroutine(arg0);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.MonoBehaviour.StopCoroutine");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopAllCoroutines(System.IntPtr L)
	{
		try
		{
			// Any argument beyond self raises an error before any coroutine is stopped.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaInterface.ToLua.CheckObject<UnityEngine.MonoBehaviour>(L, 1);
			obj.StopAllCoroutines();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Invoke(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaInterface.ToLua.CheckObject<UnityEngine.MonoBehaviour>(L, 1);
			// The target is a C# method looked up by name on the MonoBehaviour, not a Lua
			// function.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// luaL_checknumber yields a double, which is narrowed to float for the delay. For
			// example, 0.1 becomes the nearest float, about 0.100000001.
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.Invoke(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CancelInvoke(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// One value cancels every pending Invoke on the object. Two values cancel only those
			// for the named method. Any other count throws.
			if (count == 1)
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaInterface.ToLua.CheckObject<UnityEngine.MonoBehaviour>(L, 1);
				obj.CancelInvoke();
				return 0;
			}
			else if (count == 2)
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaInterface.ToLua.CheckObject<UnityEngine.MonoBehaviour>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.CancelInvoke(arg0);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.MonoBehaviour.CancelInvoke");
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
			// ToObject does no type check. A value in either slot that is not a UnityEngine.Object
			// fails the cast, and the catch reports it as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// Turns any C# exception from the cast or the comparison into a Lua error, so it does
			// not propagate out of the callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
