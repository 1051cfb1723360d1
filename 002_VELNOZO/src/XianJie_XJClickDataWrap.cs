// Generated from the built assembly in ToLua's wrap form: binds the struct XianJie.XJClickData, with no base (ToLua binds a struct without System.ValueType).
public class XianJie_XJClickDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// pos and args each get both a getter and a setter, so Lua can assign them. Because the
		// type is a struct, the setters below must write their changed copy back.
		L.BeginClass(typeof(XianJie.XJClickData), null);
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateXianJie_XJClickData));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("pos", new LuaInterface.LuaCSFunction(get_pos), new LuaInterface.LuaCSFunction(set_pos));
		L.RegVar("args", new LuaInterface.LuaCSFunction(get_args), new LuaInterface.LuaCSFunction(set_args));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateXianJie_XJClickData(System.IntPtr L)
	{
		try
		{
			// New takes no arguments and pushes a default struct, so pos starts as the zero vector
			// and args as null.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			XianJie.XJClickData o = new XianJie.XJClickData();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Unboxing copies the struct out of the value Lua holds. If the receiver is nil,
			// unboxing null throws, and the catch reports it with the member name.
			XianJie.XJClickData obj = (XianJie.XJClickData)o;
			UnityEngine.Vector3 ret = obj.pos;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pos on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// obj is a copy of the boxed value, so setting pos on it alone would leave the struct
			// held by Lua unchanged.
			XianJie.XJClickData obj = (XianJie.XJClickData)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.pos = arg0;
			// SetBack writes the modified copy back into the value at stack index 1. Without this
			// step the assignment made from Lua would be lost.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pos on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_args(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			XianJie.XJClickData obj = (XianJie.XJClickData)o;
			// The array is pushed as the struct returns it. If args was never set, it is null.
			System.Int32[] ret = obj.args;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index args on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_args(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			XianJie.XJClickData obj = (XianJie.XJClickData)o;
			// CheckNumberArray converts argument 2 to an Int32 array. As with pos, the changed
			// copy is stored back through SetBack.
			System.Int32[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 2);
			obj.args = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index args on a nil value");
		}
	}
}
