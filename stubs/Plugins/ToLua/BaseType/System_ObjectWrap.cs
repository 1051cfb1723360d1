// Stand-in for ToLua's base type System.Object (BaseType/System_ObjectWrap), which LuaState opens with its libraries:
// generated in ToLua's wrap form from the public members the build's System.Object has (a generic method whose type
// argument comes in an argument is bound closed over its constraint).
public class System_ObjectWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(System.Object), null);
		L.RegFunction("GetType", new LuaInterface.LuaCSFunction(GetType));
		L.RegFunction("ToString", new LuaInterface.LuaCSFunction(ToString));
		L.RegFunction("Equals", new LuaInterface.LuaCSFunction(Equals));
		L.RegFunction("ReferenceEquals", new LuaInterface.LuaCSFunction(ReferenceEquals));
		L.RegFunction("GetHashCode", new LuaInterface.LuaCSFunction(GetHashCode));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateSystem_Object));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Object obj = (System.Object)LuaInterface.ToLua.CheckObject<System.Object>(L, 1);
			System.Type o = obj.GetType();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ToString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Object obj = (System.Object)LuaInterface.ToLua.CheckObject<System.Object>(L, 1);
			System.String o = obj.ToString();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Equals(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.Object, System.Object>(L, 1))
			{
				System.Object obj = (System.Object)LuaInterface.ToLua.CheckObject<System.Object>(L, 1);
				System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
				System.Boolean o = obj.Equals(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Object.Equals");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReferenceEquals(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			System.Object arg1 = LuaInterface.ToLua.ToVarObject(L, 2);
			System.Boolean o = System.Object.ReferenceEquals(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetHashCode(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Object obj = (System.Object)LuaInterface.ToLua.CheckObject<System.Object>(L, 1);
			System.Int32 o = obj.GetHashCode();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSystem_Object(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.Object o = new System.Object();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
