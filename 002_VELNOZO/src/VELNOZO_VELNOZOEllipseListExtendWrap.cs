/// <summary>
/// Exposes VELNOZO.VELNOZOEllipseListExtend to Lua, with flotage controls and a per-axis flotage type.
/// </summary>
public class VELNOZO_VELNOZOEllipseListExtendWrap
{
	/// <summary>
	/// Registers the two flotage methods, equality, string conversion and the two per-axis flotage
	/// fields; every registration call must stay between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// It inherits from the VELNOZOEllipseList binding, so base list members resolve through that
		// class's registration.
		L.BeginClass(typeof(VELNOZO.VELNOZOEllipseListExtend), typeof(VELNOZO.VELNOZOEllipseList), null);
		L.RegFunction("StartFlotage", new LuaInterface.LuaCSFunction(StartFlotage));
		L.RegFunction("CancelFlotage", new LuaInterface.LuaCSFunction(CancelFlotage));
		// These metamethods make == and tostring work on instances from Lua.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("m_FlotageTypeX", new LuaInterface.LuaCSFunction(get_m_FlotageTypeX), new LuaInterface.LuaCSFunction(set_m_FlotageTypeX));
		L.RegVar("m_FlotageTypeY", new LuaInterface.LuaCSFunction(get_m_FlotageTypeY), new LuaInterface.LuaCSFunction(set_m_FlotageTypeY));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int StartFlotage(System.IntPtr L)
	{
		int result;
		try
		{
			// A call like list:StartFlotage(data) passes the instance and one string, which makes
			// two arguments; any other count raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOEllipseListExtend csguiellipseListExtend = (VELNOZO.VELNOZOEllipseListExtend)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOEllipseListExtend>(L, 1);
			// CheckString raises a Lua error before StartFlotage runs if the argument is not a
			// string.
			string data = LuaInterface.ToLua.CheckString(L, 2);
			csguiellipseListExtend.StartFlotage(data);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CancelFlotage(System.IntPtr L)
	{
		int result;
		try
		{
			// CancelFlotage takes only the instance and returns nothing.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOEllipseListExtend csguiellipseListExtend = (VELNOZO.VELNOZOEllipseListExtend)LuaInterface.ToLua.CheckObject<VELNOZO.VELNOZOEllipseListExtend>(L, 1);
			csguiellipseListExtend.CancelFlotage();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object @object = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == makes a destroyed object compare equal to null.
			bool b = @object == obj;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_FlotageTypeX(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Slot 1 is read without a type check, so a nil or wrong-typed self throws at the cast
			// or field access, and the catch reports it with the nil-index message.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOEllipseListExtend.FlotageType m_FlotageTypeX = ((VELNOZO.VELNOZOEllipseListExtend)obj).m_FlotageTypeX;
			// The cast to System.Enum selects the Push overload for enums.
			LuaInterface.ToLua.Push(L, (System.Enum)m_FlotageTypeX);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_FlotageTypeX on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_FlotageTypeY(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOEllipseListExtend.FlotageType m_FlotageTypeY = ((VELNOZO.VELNOZOEllipseListExtend)obj).m_FlotageTypeY;
			LuaInterface.ToLua.Push(L, (System.Enum)m_FlotageTypeY);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_FlotageTypeY on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_FlotageTypeX(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOEllipseListExtend csguiellipseListExtend = (VELNOZO.VELNOZOEllipseListExtend)obj;
			// The non-generic CheckObject returns an object, which the cast unboxes to
			// FlotageType; a value of another type raises an error and the field keeps its old
			// value.
			VELNOZO.VELNOZOEllipseListExtend.FlotageType m_FlotageTypeX = (VELNOZO.VELNOZOEllipseListExtend.FlotageType)LuaInterface.ToLua.CheckObject(L, 2, typeof(VELNOZO.VELNOZOEllipseListExtend.FlotageType));
			csguiellipseListExtend.m_FlotageTypeX = m_FlotageTypeX;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_FlotageTypeX on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_FlotageTypeY(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOEllipseListExtend csguiellipseListExtend = (VELNOZO.VELNOZOEllipseListExtend)obj;
			VELNOZO.VELNOZOEllipseListExtend.FlotageType m_FlotageTypeY = (VELNOZO.VELNOZOEllipseListExtend.FlotageType)LuaInterface.ToLua.CheckObject(L, 2, typeof(VELNOZO.VELNOZOEllipseListExtend.FlotageType));
			// The X and Y axes are stored in separate fields, so setting one axis leaves the other
			// unchanged.
			csguiellipseListExtend.m_FlotageTypeY = m_FlotageTypeY;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_FlotageTypeY on a nil value");
		}
		return result;
	}
}
