// Generated: the wrapper functions that Register names and no other part defines.
public partial class IsoTilemapGame_MapManagerInterfaceWrap
{
	/// <summary>
	/// Lets Lua call MapManagerInterface.SetCameraTranslate. The attribute marks this static method
	/// as a native callback, so the Lua runtime can call it on ahead-of-time platforms. The int it
	/// returns tells Lua how many results it left on the stack. The same shape repeats for every
	/// wrapper below: check the arguments, convert them, call the matching static method on
	/// MapManagerInterface, then push any result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCameraTranslate(System.IntPtr L)
	{
		// The try block catches any C# exception thrown while reading arguments or during the call
		// itself, so none reaches the native Lua caller; the catch below reports it to Lua as an
		// error.
		try
		{
			// Only a call with exactly two arguments gets past this point. With any other count,
			// CheckArgsCount raises a Lua error before anything is read, so the C# method never
			// runs with a half-read argument list.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Position 1 is read with ToLua.ToVector3, which reads the Lua value at that position
			// as a Vector3.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			// luaL_checknumber raises a Lua error if the value is not a number. The double it
			// returns is cast to Int32, which truncates toward zero: 2.9 becomes 2 and -2.9
			// becomes -2. Under C#'s conversion rules, a value outside the Int32 range has no
			// defined result, so callers keep these arguments in range.
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			IsoTilemapGame.MapManagerInterface.SetCameraTranslate(arg0, arg1);
			// Returning 0 means the call hands no values back to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			// toluaL_exception turns the caught exception into a Lua error. Its return value
			// becomes this function's result count, as the Lua C-function contract requires.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SwipeCamera, which needs exactly three arguments: a Vector2, then a number kept as
	/// Single, then a number truncated to Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SwipeCamera(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 1);
			// A Lua number is a double, so narrowing it to Single rounds it to the nearest float.
			// For example, 0.1 becomes about 0.100000001.
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The third value is truncated like every Int32 argument here, so passing 1.5 calls
			// SwipeCamera with 1.
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			IsoTilemapGame.MapManagerInterface.SwipeCamera(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps AutoDragCamera with the same three-argument layout as SwipeCamera: a Vector2, a Single
	/// and an Int32 taken from positions 1 to 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AutoDragCamera(System.IntPtr L)
	{
		try
		{
			// A call with two or four arguments fails here with a Lua error instead of reaching
			// AutoDragCamera.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 1);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			IsoTilemapGame.MapManagerInterface.AutoDragCamera(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps AutoDragObject, which takes two Lua numbers. Both are truncated to Int32 in argument
	/// order before the call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AutoDragObject(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments are required, so there is no optional form.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			IsoTilemapGame.MapManagerInterface.AutoDragObject(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps IsNearbyScreenBorder. It reads an Int32 and a float array, then hands Lua one boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsNearbyScreenBorder(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// CheckNumberArray builds a Single[] from the Lua value at position 2 and raises a Lua
			// error if it cannot read one.
			System.Single[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Single>(L, 2);
			System.Boolean o = IsoTilemapGame.MapManagerInterface.IsNearbyScreenBorder(arg0, arg1);
			// The C# bool is pushed as a Lua boolean. Returning 1 tells Lua that this one value is
			// the call's result.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetMoveCameraBorder: four Lua numbers, each narrowed to Single and passed in the same
	/// order they were given.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMoveCameraBorder(System.IntPtr L)
	{
		try
		{
			// A call with fewer than four values fails here. No default is filled in for a missing
			// edge value.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			IsoTilemapGame.MapManagerInterface.SetMoveCameraBorder(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetDragCameraBorder, which has the same four-Single layout as SetMoveCameraBorder but
	/// calls a different setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetDragCameraBorder(System.IntPtr L)
	{
		try
		{
			// Exactly four numbers are needed; any other count raises a Lua error before any value
			// is read.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			IsoTilemapGame.MapManagerInterface.SetDragCameraBorder(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetObjectScreenBorder, which is again four Lua numbers narrowed to Single and passed
	/// in order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetObjectScreenBorder(System.IntPtr L)
	{
		try
		{
			// Argument count check; a call with three or five values is rejected here.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			IsoTilemapGame.MapManagerInterface.SetObjectScreenBorder(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps the two SetCameraPosition overloads and picks one by argument count. For example,
	/// (pos) runs the one-argument form, (pos, true) runs the two-argument form, and (pos, true, 1)
	/// matches no branch and raises an error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCameraPosition(System.IntPtr L)
	{
		try
		{
			// At entry the stack holds only the call's arguments, so lua_gettop gives their count.
			// The branches below choose an overload from it.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
				IsoTilemapGame.MapManagerInterface.SetCameraPosition(arg0);
				return 0;
			}
			else if (count == 2)
			{
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
				// The second argument is read with luaL_checkboolean, so it is expected to be a
				// Lua boolean rather than a number.
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				IsoTilemapGame.MapManagerInterface.SetCameraPosition(arg0, arg1);
				return 0;
			}
			// Reached only when the count matches no branch. luaL_throw raises a Lua error whose
			// message names the C# method.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.SetCameraPosition");
		}
		catch (System.Exception e)
		{
			// This also catches exceptions thrown inside either SetCameraPosition overload.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps MoveCameraByScreenSpacing: a Vector3 at position 1, then two Vector2 values at
	/// positions 2 and 3, passed unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MoveCameraByScreenSpacing(System.IntPtr L)
	{
		try
		{
			// All three arguments are required.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 2);
			UnityEngine.Vector2 arg2 = LuaInterface.ToLua.ToVector2(L, 3);
			IsoTilemapGame.MapManagerInterface.MoveCameraByScreenSpacing(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetCameraPosition. It takes no arguments and hands Lua one Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCameraPosition(System.IntPtr L)
	{
		try
		{
			// A count of zero is required, so a call that passes any value raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityEngine.Vector3 o = IsoTilemapGame.MapManagerInterface.GetCameraPosition();
			// ToLua.Push writes the Vector3 onto the stack in the form the Lua side uses for
			// vectors. The return of 1 reports that single value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetCameraOrthographicSize. It takes no arguments and returns the float size to Lua as
	/// a number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCameraOrthographicSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.Single o = IsoTilemapGame.MapManagerInterface.GetCameraOrthographicSize();
			// lua_pushnumber widens the Single to a double, which keeps float precision: 5.1f
			// arrives as about 5.0999999.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetCameraOrthographicSize, which takes one Lua number narrowed to Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCameraOrthographicSize(System.IntPtr L)
	{
		try
		{
			// A missing size raises a Lua error here rather than reaching the setter.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			IsoTilemapGame.MapManagerInterface.SetCameraOrthographicSize(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps ScreenPointToCell. It takes an Int32, a Vector3 and two more Int32 values, and hands
	/// Lua back one Vector3Int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ScreenPointToCell(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Vector3Int o = IsoTilemapGame.MapManagerInterface.ScreenPointToCell(arg0, arg1, arg2, arg3);
			// The Vector3Int result goes back through ToLua.Push, and the call reports one result.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps ScreenToWorldPoint: one Vector3 in, one Vector3 out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ScreenToWorldPoint(System.IntPtr L)
	{
		try
		{
			// The conversion takes exactly one argument; the position is read with ToVector3.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 o = IsoTilemapGame.MapManagerInterface.ScreenToWorldPoint(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps WorldToScreenPoint, the counterpart of ScreenToWorldPoint: one Vector3 in, one Vector3
	/// out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WorldToScreenPoint(System.IntPtr L)
	{
		try
		{
			// Exactly one argument.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 o = IsoTilemapGame.MapManagerInterface.WorldToScreenPoint(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetCellCenterLocal. It takes an Int32, a Vector3Int and an Int32, and returns a
	/// Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCellCenterLocal(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// Vector3Int values go through StackTraits<Vector3Int>.Check, which raises a Lua error
			// if the value at that position cannot be read as a Vector3Int.
			UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3 o = IsoTilemapGame.MapManagerInterface.GetCellCenterLocal(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetCellCenterWorld, with the same argument layout as GetCellCenterLocal but a
	/// different conversion target in MapManagerInterface.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCellCenterWorld(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The cell at position 2 is checked the same way as in GetCellCenterLocal.
			UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3 o = IsoTilemapGame.MapManagerInterface.GetCellCenterWorld(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps FindPath: an Int32, two Vector3Int values and an Int32 in, a List&lt;Vector3Int&gt;
	/// out. Lua can pass that list back unchanged to the List overloads of Paint and Erase, and to
	/// DrawRoadByPath, SplitPath, PathToArray and WeedOutPathCell, which all read a
	/// List&lt;Vector3Int&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// Positions 2 and 3 are both Vector3Int, read one after the other.
			UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
			UnityEngine.Vector3Int arg2 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Collections.Generic.List<UnityEngine.Vector3Int> o = IsoTilemapGame.MapManagerInterface.FindPath(arg0, arg1, arg2, arg3);
			// The list is pushed as one C# object, not copied into a Lua table by this wrapper.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps four Paint overloads. Argument counts 4 and 5 each have two forms: one takes a single
	/// Vector3Int at position 2, the other a List&lt;Vector3Int&gt;. Because the counts match, the
	/// argument types decide. The first branch whose count and types both match is the one that
	/// runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Paint(System.IntPtr L)
	{
		try
		{
			// Argument count used together with the type tests below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// TypeChecker.CheckTypes tests positions 1 to 4 against the listed types without
			// raising an error. A failed test lets the next branch try, and the Vector3Int form is
			// tried before the List form.
			if (count == 4 && LuaInterface.TypeChecker.CheckTypes<System.Int32, UnityEngine.Vector3Int, System.Int32, System.Int32>(L, 1))
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				IsoTilemapGame.MapManagerInterface.Paint(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<System.Int32, System.Collections.Generic.List<UnityEngine.Vector3Int>, System.Int32, System.Int32>(L, 1))
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				// CheckObject reads position 2 as a List<Vector3Int>, such as one that FindPath
				// returned earlier.
				System.Collections.Generic.List<UnityEngine.Vector3Int> arg1 = (System.Collections.Generic.List<UnityEngine.Vector3Int>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<UnityEngine.Vector3Int>>(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				IsoTilemapGame.MapManagerInterface.Paint(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5 && LuaInterface.TypeChecker.CheckTypes<System.Int32, UnityEngine.Vector3Int, System.Int32, System.Int32, System.Boolean>(L, 1))
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				IsoTilemapGame.MapManagerInterface.Paint(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 5 && LuaInterface.TypeChecker.CheckTypes<System.Int32, System.Collections.Generic.List<UnityEngine.Vector3Int>, System.Int32, System.Int32, System.Boolean>(L, 1))
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Collections.Generic.List<UnityEngine.Vector3Int> arg1 = (System.Collections.Generic.List<UnityEngine.Vector3Int>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<UnityEngine.Vector3Int>>(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				IsoTilemapGame.MapManagerInterface.Paint(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			// Raised when no branch matched, for example with three arguments, or with four
			// arguments whose second is neither a Vector3Int nor a list.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.Paint");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps PaintInRange. It takes 6 or 7 arguments, and position 2 is always a
	/// List&lt;Vector3Int&gt;. No type test is needed because the count alone separates the two
	/// overloads.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PaintInRange(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Six arguments: an Int32, the list, then four Int32 values.
			if (count == 6)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Collections.Generic.List<UnityEngine.Vector3Int> arg1 = (System.Collections.Generic.List<UnityEngine.Vector3Int>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<UnityEngine.Vector3Int>>(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Int32 arg5 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				IsoTilemapGame.MapManagerInterface.PaintInRange(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else if (count == 7)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Collections.Generic.List<UnityEngine.Vector3Int> arg1 = (System.Collections.Generic.List<UnityEngine.Vector3Int>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<UnityEngine.Vector3Int>>(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Int32 arg5 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Boolean arg6 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
				IsoTilemapGame.MapManagerInterface.PaintInRange(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			// Any other count ends in this Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.PaintInRange");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps the Erase overloads. Two arguments means two Int32 values. With three or four
	/// arguments, position 2 can be a single Vector3Int or a List&lt;Vector3Int&gt;, so each count
	/// is split by a type test, and the single-cell form is tried first.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Erase(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The two-argument form has no type test: both values must be numbers.
			if (count == 2)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				IsoTilemapGame.MapManagerInterface.Erase(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<System.Int32, UnityEngine.Vector3Int, System.Int32>(L, 1))
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				IsoTilemapGame.MapManagerInterface.Erase(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<System.Int32, System.Collections.Generic.List<UnityEngine.Vector3Int>, System.Int32>(L, 1))
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Collections.Generic.List<UnityEngine.Vector3Int> arg1 = (System.Collections.Generic.List<UnityEngine.Vector3Int>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<UnityEngine.Vector3Int>>(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				IsoTilemapGame.MapManagerInterface.Erase(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<System.Int32, UnityEngine.Vector3Int, System.Int32, System.Boolean>(L, 1))
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				IsoTilemapGame.MapManagerInterface.Erase(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<System.Int32, System.Collections.Generic.List<UnityEngine.Vector3Int>, System.Int32, System.Boolean>(L, 1))
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Collections.Generic.List<UnityEngine.Vector3Int> arg1 = (System.Collections.Generic.List<UnityEngine.Vector3Int>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<UnityEngine.Vector3Int>>(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				IsoTilemapGame.MapManagerInterface.Erase(arg0, arg1, arg2, arg3);
				return 0;
			}
			// Reached, for example, with five arguments or with a second argument of neither
			// accepted type.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.Erase");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps RayHitEntity. It takes one Vector2 and returns a List&lt;Int32&gt; to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RayHitEntity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 1);
			System.Collections.Generic.List<System.Int32> o = IsoTilemapGame.MapManagerInterface.RayHitEntity(arg0);
			// The integer list is pushed as one value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps DrawLineByPos. Five arguments (an Int32, two Vector3Int values and two Int32 values)
	/// or six (the same plus a trailing boolean) pick the overload.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DrawLineByPos(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// No type tests are made; the two forms differ only in argument count.
			if (count == 5)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				UnityEngine.Vector3Int arg2 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				IsoTilemapGame.MapManagerInterface.DrawLineByPos(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 6)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				UnityEngine.Vector3Int arg2 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				IsoTilemapGame.MapManagerInterface.DrawLineByPos(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			// Raised for any count other than 5 or 6.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.DrawLineByPos");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps DrawLine. It takes seven Lua numbers, each truncated to Int32, with an optional
	/// boolean as the eighth.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DrawLine(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Seven numbers pick the shorter overload. For example, (1, 2, 3, 4, 5, 6, 7.9) passes
			// 7 as the last value.
			if (count == 7)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Int32 arg5 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Int32 arg6 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				IsoTilemapGame.MapManagerInterface.DrawLine(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else if (count == 8)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Int32 arg5 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Int32 arg6 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				System.Boolean arg7 = LuaInterface.LuaDLL.luaL_checkboolean(L, 8);
				IsoTilemapGame.MapManagerInterface.DrawLine(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				return 0;
			}
			// Any other count raises a Lua error naming DrawLine.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.DrawLine");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps DrawRoad. The base form has seven arguments: an Int32, two Vector3Int values, two
	/// Int32 values and two booleans. The eight-argument form appends one more Int32 after the
	/// booleans.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DrawRoad(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 7)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				UnityEngine.Vector3Int arg2 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				// Positions 6 and 7 are both booleans in both forms.
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Boolean arg6 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
				IsoTilemapGame.MapManagerInterface.DrawRoad(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else if (count == 8)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				UnityEngine.Vector3Int arg2 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Boolean arg6 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
				// Only the eight-argument form reads this trailing Int32.
				System.Int32 arg7 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				IsoTilemapGame.MapManagerInterface.DrawRoad(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				return 0;
			}
			// Any other count ends here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.DrawRoad");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps DrawRoadByPath. It needs exactly six arguments: an Int32, a List&lt;Vector3Int&gt;
	/// path, two Int32 values and two booleans.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DrawRoadByPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The path is read as a C# list object, such as one that FindPath returned.
			System.Collections.Generic.List<UnityEngine.Vector3Int> arg1 = (System.Collections.Generic.List<UnityEngine.Vector3Int>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<UnityEngine.Vector3Int>>(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			IsoTilemapGame.MapManagerInterface.DrawRoadByPath(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps DrawRoadByData: an Int32, an Int32 array read from the Lua value at position 2, and an
	/// Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DrawRoadByData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// CheckNumberArray builds the Int32[] from position 2 and raises a Lua error if it
			// cannot read one there.
			System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			IsoTilemapGame.MapManagerInterface.DrawRoadByData(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps DrawByArea, which takes four Int32 values, or five for the longer overload.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DrawByArea(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The count alone decides which overload runs.
			if (count == 4)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				IsoTilemapGame.MapManagerInterface.DrawByArea(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				IsoTilemapGame.MapManagerInterface.DrawByArea(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			// Any other count raises this error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.DrawByArea");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps DrawInRange. It has two Int32 values, a Vector3Int at position 3, then three Int32
	/// values, with one more Int32 in the seven-argument form.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DrawInRange(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Six arguments pick the shorter overload.
			if (count == 6)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3Int arg2 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Int32 arg5 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				IsoTilemapGame.MapManagerInterface.DrawInRange(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else if (count == 7)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3Int arg2 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Int32 arg5 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Int32 arg6 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				IsoTilemapGame.MapManagerInterface.DrawInRange(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			// Other counts end in this Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.DrawInRange");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps DrawInRangeEx. It has an Int32, two Vector3Int values and two Int32 values, with a
	/// sixth Int32 in the longer form.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DrawInRangeEx(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Five arguments pick the shorter overload.
			if (count == 5)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				UnityEngine.Vector3Int arg2 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				IsoTilemapGame.MapManagerInterface.DrawInRangeEx(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 6)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				UnityEngine.Vector3Int arg2 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Int32 arg5 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				IsoTilemapGame.MapManagerInterface.DrawInRangeEx(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			// Reached for any count other than 5 or 6.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.DrawInRangeEx");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetTileColor. Its seven or eight arguments include a Vector3Int at position 3, a Color
	/// at position 5 and a Single at position 6. It returns a Lua.TweenerProxy that Lua can keep.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTileColor(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 7)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3Int arg2 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// Position 5 is read with ToLua.ToColor, which reads the Lua value there as a
				// Color.
				UnityEngine.Color arg4 = LuaInterface.ToLua.ToColor(L, 5);
				System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Int32 arg6 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				Lua.TweenerProxy o = IsoTilemapGame.MapManagerInterface.SetTileColor(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				// The TweenerProxy returned by MapManagerInterface goes back as the call's one
				// result.
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 8)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3Int arg2 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Color arg4 = LuaInterface.ToLua.ToColor(L, 5);
				System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Int32 arg6 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				System.Int32 arg7 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				Lua.TweenerProxy o = IsoTilemapGame.MapManagerInterface.SetTileColor(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Any other count raises the error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.SetTileColor");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SplitPath: one List&lt;Vector3Int&gt; in, one Int32[] out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SplitPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<UnityEngine.Vector3Int> arg0 = (System.Collections.Generic.List<UnityEngine.Vector3Int>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<UnityEngine.Vector3Int>>(L, 1);
			System.Int32[] o = IsoTilemapGame.MapManagerInterface.SplitPath(arg0);
			// The array goes back through ToLua.Push as a single value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps PathToArray, which has the same list-in, Int32[]-out shape as SplitPath but calls a
	/// different method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PathToArray(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The path list is read from position 1, for example a list from FindPath.
			System.Collections.Generic.List<UnityEngine.Vector3Int> arg0 = (System.Collections.Generic.List<UnityEngine.Vector3Int>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<UnityEngine.Vector3Int>>(L, 1);
			System.Int32[] o = IsoTilemapGame.MapManagerInterface.PathToArray(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps DrawBenefitBuffArea, which takes three Lua numbers, each truncated to Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DrawBenefitBuffArea(System.IntPtr L)
	{
		try
		{
			// Exactly three numbers; there is no optional form.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			IsoTilemapGame.MapManagerInterface.DrawBenefitBuffArea(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps DrawBuffArea, which takes two Int32 values and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DrawBuffArea(System.IntPtr L)
	{
		try
		{
			// Count check for the two required numbers.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			IsoTilemapGame.MapManagerInterface.DrawBuffArea(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps IsPositionEqual: two Vector3Int values in, a Lua boolean out, so Lua gets the
	/// comparison result from MapManagerInterface.IsPositionEqual.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsPositionEqual(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Vector3Int arg0 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 1);
			UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
			// The comparison is done in C#, and Lua receives only its boolean.
			System.Boolean o = IsoTilemapGame.MapManagerInterface.IsPositionEqual(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps AddVector3Int: a Vector3Int and three Int32 values in, a new Vector3Int out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddVector3Int(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.Vector3Int arg0 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 1);
			// Positions 2 to 4 are truncated to Int32, so 1.9 is passed as 1.
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Vector3Int o = IsoTilemapGame.MapManagerInterface.AddVector3Int(arg0, arg1, arg2, arg3);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps MultVector3Int: a Vector3Int and one Int32 in, a Vector3Int out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MultVector3Int(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Vector3Int arg0 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 1);
			// The factor is truncated like every Int32 argument, so 2.5 becomes 2.
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3Int o = IsoTilemapGame.MapManagerInterface.MultVector3Int(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps ToVector3Int, which builds a Vector3Int from three Lua numbers and hands it back to
	/// Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ToVector3Int(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// Each component is truncated toward zero: (1.7, -1.7, 3) reaches the method as (1,
			// -1, 3).
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3Int o = IsoTilemapGame.MapManagerInterface.ToVector3Int(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps ToVector2Int, which builds a Vector2Int from two Lua numbers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ToVector2Int(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both components are truncated to Int32 before the call.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector2Int o = IsoTilemapGame.MapManagerInterface.ToVector2Int(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetCellTileIdByLayer with two Int32 arguments. This wrapper pushes no value, so Lua
	/// receives nothing from the call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCellTileIdByLayer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			IsoTilemapGame.MapManagerInterface.GetCellTileIdByLayer(arg0, arg1);
			// Zero results are reported to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps ClearCellTileId, which takes no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearCellTileId(System.IntPtr L)
	{
		try
		{
			// Any argument passed from Lua makes this check raise an error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			IsoTilemapGame.MapManagerInterface.ClearCellTileId();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps ReplaceTileInLayer, which takes four Lua numbers, each truncated to Int32 and passed
	/// in order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReplaceTileInLayer(System.IntPtr L)
	{
		try
		{
			// All four are required.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			IsoTilemapGame.MapManagerInterface.ReplaceTileInLayer(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetAreaUnlockStatus: two Int32 values and a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAreaUnlockStatus(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The third value is read with luaL_checkboolean, so a boolean is expected there
			// rather than a number.
			System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			IsoTilemapGame.MapManagerInterface.SetAreaUnlockStatus(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps CreateTilemapObject. There are four required arguments: two Int32 values, an Int32
	/// array and a string. Then up to four optional ones follow in a fixed order: a Single, an
	/// Int32, a Vector3Int and a Vector3. The created object's Int32 is handed back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateTilemapObject(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Optional arguments are matched by position only. To pass the Vector3Int at position
			// 7, Lua must also supply the Single and Int32 at positions 5 and 6.
			if (count == 4)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
				// CheckString reads position 4 as a string and raises a Lua error otherwise.
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateTilemapObject(arg0, arg1, arg2, arg3);
				// lua_pushinteger hands the Int32 from CreateTilemapObject back to Lua, and the
				// call reports one result.
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
				System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateTilemapObject(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
				System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Int32 arg5 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateTilemapObject(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 7)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
				System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Int32 arg5 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				UnityEngine.Vector3Int arg6 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 7);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateTilemapObject(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 8)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
				System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Int32 arg5 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				UnityEngine.Vector3Int arg6 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 7);
				UnityEngine.Vector3 arg7 = LuaInterface.ToLua.ToVector3(L, 8);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateTilemapObject(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			// Fewer than four or more than eight arguments end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.CreateTilemapObject");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps CreatePlaceObject, which accepts 5 to 12 arguments. The first five are three Int32
	/// values, an Int32 array and a string. Each further count appends one more value: a boolean, a
	/// Single, an Int32, a Vector3Int, a Vector3, an Int32, and finally a Lua function converted to
	/// System.Action. The result is an Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreatePlaceObject(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The five-argument form uses only the required values.
			if (count == 5)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreatePlaceObject(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreatePlaceObject(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 7)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Single arg6 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreatePlaceObject(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 8)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Single arg6 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				System.Int32 arg7 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreatePlaceObject(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 9)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Single arg6 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				System.Int32 arg7 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				UnityEngine.Vector3Int arg8 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 9);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreatePlaceObject(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 10)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Single arg6 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				System.Int32 arg7 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				UnityEngine.Vector3Int arg8 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 9);
				UnityEngine.Vector3 arg9 = LuaInterface.ToLua.ToVector3(L, 10);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreatePlaceObject(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 11)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Single arg6 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				System.Int32 arg7 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				UnityEngine.Vector3Int arg8 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 9);
				UnityEngine.Vector3 arg9 = LuaInterface.ToLua.ToVector3(L, 10);
				System.Int32 arg10 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 11);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreatePlaceObject(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 12)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Single arg6 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				System.Int32 arg7 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				UnityEngine.Vector3Int arg8 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 9);
				UnityEngine.Vector3 arg9 = LuaInterface.ToLua.ToVector3(L, 10);
				System.Int32 arg10 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 11);
				// CheckDelegate wraps the Lua function at position 12 into a System.Action that C#
				// can call.
				System.Action arg11 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 12);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreatePlaceObject(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			// Counts outside 5 to 12 raise this error. Because the overloads are matched by count
			// alone, a caller who needs the callback must also supply positions 6 to 11.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.CreatePlaceObject");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps CreateBuilding, which accepts 5 to 13 arguments. The required five are three Int32
	/// values, an Int32 array and a string. The optional values follow in order: two booleans, a
	/// Single, an Int32, a Vector3Int, a Vector3, an Int32 and a System.Action built from a Lua
	/// function. The result is an Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateBuilding(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the required values are read for five arguments.
			if (count == 5)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateBuilding(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateBuilding(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 7)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Boolean arg6 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateBuilding(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 8)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Boolean arg6 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
				System.Single arg7 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateBuilding(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 9)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Boolean arg6 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
				System.Single arg7 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				System.Int32 arg8 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 9);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateBuilding(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 10)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Boolean arg6 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
				System.Single arg7 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				System.Int32 arg8 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 9);
				UnityEngine.Vector3Int arg9 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 10);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateBuilding(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 11)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Boolean arg6 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
				System.Single arg7 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				System.Int32 arg8 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 9);
				UnityEngine.Vector3Int arg9 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 10);
				UnityEngine.Vector3 arg10 = LuaInterface.ToLua.ToVector3(L, 11);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateBuilding(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 12)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Boolean arg6 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
				System.Single arg7 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				System.Int32 arg8 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 9);
				UnityEngine.Vector3Int arg9 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 10);
				UnityEngine.Vector3 arg10 = LuaInterface.ToLua.ToVector3(L, 11);
				System.Int32 arg11 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 12);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateBuilding(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 13)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Boolean arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Boolean arg6 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
				System.Single arg7 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				System.Int32 arg8 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 9);
				UnityEngine.Vector3Int arg9 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 10);
				UnityEngine.Vector3 arg10 = LuaInterface.ToLua.ToVector3(L, 11);
				System.Int32 arg11 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 12);
				// The Lua function becomes a System.Action through CheckDelegate, which raises a
				// Lua error if it cannot convert the value.
				System.Action arg12 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 13);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateBuilding(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			// Any count outside 5 to 13 raises this error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.CreateBuilding");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps ChangeBody. It has two Int32 values and an Int32 array, with an optional Single at
	/// position 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeBody(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Three arguments pick the overload without the Single.
			if (count == 3)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
				IsoTilemapGame.MapManagerInterface.ChangeBody(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
				System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				IsoTilemapGame.MapManagerInterface.ChangeBody(arg0, arg1, arg2, arg3);
				return 0;
			}
			// Other counts raise a Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.ChangeBody");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps ChangeSlot: an Int32, a string and an Int32, in that order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeSlot(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// CheckString raises a Lua error if position 2 is not a string.
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			IsoTilemapGame.MapManagerInterface.ChangeSlot(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps RemoveTilemapObject, which takes one Int32, such as the value returned by
	/// CreateTilemapObject, CreatePlaceObject, CreateBuilding or CreateRole.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveTilemapObject(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is accepted.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			IsoTilemapGame.MapManagerInterface.RemoveTilemapObject(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps CreateRole, which accepts 5 to 11 arguments. The required five are three Int32 values,
	/// an Int32 array and a string. The optional values follow in order: a Single, an Int32, a
	/// Vector3Int, a Vector3, a System.Action from a Lua function, and a boolean. The result is an
	/// Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateRole(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The required five values only.
			if (count == 5)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateRole(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateRole(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 7)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Int32 arg6 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateRole(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 8)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Int32 arg6 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				UnityEngine.Vector3Int arg7 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 8);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateRole(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 9)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Int32 arg6 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				UnityEngine.Vector3Int arg7 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 8);
				UnityEngine.Vector3 arg8 = LuaInterface.ToLua.ToVector3(L, 9);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateRole(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 10)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Int32 arg6 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				UnityEngine.Vector3Int arg7 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 8);
				UnityEngine.Vector3 arg8 = LuaInterface.ToLua.ToVector3(L, 9);
				System.Action arg9 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 10);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateRole(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 11)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 4);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
				System.Single arg5 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Int32 arg6 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				UnityEngine.Vector3Int arg7 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 8);
				UnityEngine.Vector3 arg8 = LuaInterface.ToLua.ToVector3(L, 9);
				System.Action arg9 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 10);
				System.Boolean arg10 = LuaInterface.LuaDLL.luaL_checkboolean(L, 11);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.CreateRole(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			// Counts outside 5 to 11 end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.CreateRole");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps LoadSundriseByArea. It takes two Int32 values and a Lua function converted to
	/// IsoTilemapGame.OnSundriseCreate_Delegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadSundriseByArea(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// CheckDelegate builds a delegate of the exact type the C# method expects from the Lua
			// function at position 3.
			IsoTilemapGame.OnSundriseCreate_Delegate arg2 = (IsoTilemapGame.OnSundriseCreate_Delegate)LuaInterface.ToLua.CheckDelegate<IsoTilemapGame.OnSundriseCreate_Delegate>(L, 3);
			IsoTilemapGame.MapManagerInterface.LoadSundriseByArea(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps LoadAllLockSundrise: one Int32 and a Lua function converted to
	/// OnSundriseCreate_Delegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadAllLockSundrise(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The callback sits at position 2 here, not at position 3 as in LoadSundriseByArea.
			IsoTilemapGame.OnSundriseCreate_Delegate arg1 = (IsoTilemapGame.OnSundriseCreate_Delegate)LuaInterface.ToLua.CheckDelegate<IsoTilemapGame.OnSundriseCreate_Delegate>(L, 2);
			IsoTilemapGame.MapManagerInterface.LoadAllLockSundrise(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps Flip, which takes one Int32 and returns nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Flip(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			IsoTilemapGame.MapManagerInterface.Flip(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetFlip: an Int32 and a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetFlip(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The flag must be given as a boolean, not as 0 or 1.
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			IsoTilemapGame.MapManagerInterface.SetFlip(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps IsFlip: one Int32 in, a Lua boolean out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsFlip(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Boolean o = IsoTilemapGame.MapManagerInterface.IsFlip(arg0);
			// The bool from IsFlip is pushed, and one result is reported.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetPosition: an Int32 and a Vector3Int cell.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The cell is checked as a Vector3Int and raises a Lua error if it cannot be read as
			// one.
			UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
			IsoTilemapGame.MapManagerInterface.SetPosition(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetPositionAndCentered, which has the same Int32 and Vector3Int layout as SetPosition.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPositionAndCentered(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
			IsoTilemapGame.MapManagerInterface.SetPositionAndCentered(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetOffset. Unlike SetPosition, it takes a Vector3, read with ToVector3, rather than a
	/// Vector3Int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetOffset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The offset is read as a Vector3.
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			IsoTilemapGame.MapManagerInterface.SetOffset(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps IsPlace: one Int32 in, a boolean out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsPlace(System.IntPtr L)
	{
		try
		{
			// Exactly one argument.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Boolean o = IsoTilemapGame.MapManagerInterface.IsPlace(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps the IsCanPlace overloads for 1, 2, 5 or 6 Int32 arguments. There is no form for three
	/// or four, so those counts raise an error. Each form hands Lua a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsCanPlace(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// One argument picks the single-Int32 overload.
			if (count == 1)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Boolean o = IsoTilemapGame.MapManagerInterface.IsCanPlace(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Boolean o = IsoTilemapGame.MapManagerInterface.IsCanPlace(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Boolean o = IsoTilemapGame.MapManagerInterface.IsCanPlace(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 6)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Int32 arg5 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				System.Boolean o = IsoTilemapGame.MapManagerInterface.IsCanPlace(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			// Reached with 0, 3, 4 or more than 6 arguments.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.IsCanPlace");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps PlaceToMap, which takes one or two Int32 values and returns a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlaceToMap(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// One argument picks the shorter overload.
			if (count == 1)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Boolean o = IsoTilemapGame.MapManagerInterface.PlaceToMap(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Boolean o = IsoTilemapGame.MapManagerInterface.PlaceToMap(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			// Other counts raise a Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.PlaceToMap");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps PickUpFromMap: one Int32 in, a boolean out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PickUpFromMap(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The bool returned by PickUpFromMap is what Lua receives.
			System.Boolean o = IsoTilemapGame.MapManagerInterface.PickUpFromMap(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps RandomANearbyPosition. It takes an Int32, a Vector3Int and an Int32, with an optional
	/// fourth Int32, and returns a Vector3Int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RandomANearbyPosition(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Three arguments pick the shorter overload.
			if (count == 3)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Vector3Int o = IsoTilemapGame.MapManagerInterface.RandomANearbyPosition(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Vector3Int o = IsoTilemapGame.MapManagerInterface.RandomANearbyPosition(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Other counts raise a Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.RandomANearbyPosition");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps FindAPosToStand, with the same 3- or 4-argument layout as RandomANearbyPosition and a
	/// Vector3Int result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindAPosToStand(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Three arguments pick the shorter overload.
			if (count == 3)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Vector3Int o = IsoTilemapGame.MapManagerInterface.FindAPosToStand(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Vector3Int o = IsoTilemapGame.MapManagerInterface.FindAPosToStand(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Any other count ends here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.FindAPosToStand");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetCameraFollowTarget, which takes one Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCameraFollowTarget(System.IntPtr L)
	{
		try
		{
			// Exactly one argument.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			IsoTilemapGame.MapManagerInterface.SetCameraFollowTarget(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetTilemapObjectByType. Here the Vector3Int comes first, followed by two Int32 values,
	/// and an Int32 array is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTilemapObjectByType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// Position 1 is the Vector3Int, unlike most wrappers here, which start with an Int32.
			UnityEngine.Vector3Int arg0 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32[] o = IsoTilemapGame.MapManagerInterface.GetTilemapObjectByType(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetSurfacePartActive: two Int32 values and a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSurfacePartActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The flag is read with luaL_checkboolean, so a boolean is expected at position 3.
			System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			IsoTilemapGame.MapManagerInterface.SetSurfacePartActive(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetAnimatorInteger: two Int32 values, a string at position 3 and an Int32 at position
	/// 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAnimatorInteger(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The string at position 3 is checked with CheckString.
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			// The value at position 4 is truncated like the other Int32 arguments, so 3.8 becomes
			// 3.
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			IsoTilemapGame.MapManagerInterface.SetAnimatorInteger(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetTilemapObjectTransform: one Int32 in, a UnityEngine.Transform out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTilemapObjectTransform(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.Transform o = IsoTilemapGame.MapManagerInterface.GetTilemapObjectTransform(arg0);
			// The Transform is pushed as a Unity object.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetColor: an Int32 and a Color read with ToColor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetColor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The Color is read from position 2.
			UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 2);
			IsoTilemapGame.MapManagerInterface.SetColor(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetFadeToColor. It takes an Int32, a Color, a Single duration-like value and a Lua
	/// function as System.Action, with an optional Single at position 5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetFadeToColor(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 2);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// The Lua function at position 4 becomes a System.Action through CheckDelegate. It
				// is required in both forms.
				System.Action arg3 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 4);
				IsoTilemapGame.MapManagerInterface.SetFadeToColor(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 2);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Action arg3 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 4);
				System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				IsoTilemapGame.MapManagerInterface.SetFadeToColor(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			// Other counts raise a Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.SetFadeToColor");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps IsCanShowLinkSlot: one Int32 in, a boolean out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsCanShowLinkSlot(System.IntPtr L)
	{
		try
		{
			// Exactly one argument.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Boolean o = IsoTilemapGame.MapManagerInterface.IsCanShowLinkSlot(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps ShowShadow: an Int32 and a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowShadow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The flag must be a Lua boolean.
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			IsoTilemapGame.MapManagerInterface.ShowShadow(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps PlayEffect. It takes two Int32 values, a Vector3 and two booleans, and returns an
	/// Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 3);
			System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			System.Int32 o = IsoTilemapGame.MapManagerInterface.PlayEffect(arg0, arg1, arg2, arg3, arg4);
			// The Int32 from PlayEffect is handed back to Lua.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps PlayEffectOnActor. It takes two Int32 values, a string and two Vector3 values, and
	/// returns an Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayEffectOnActor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Position 3 is the string.
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			// Positions 4 and 5 are both read as Vector3.
			UnityEngine.Vector3 arg3 = LuaInterface.ToLua.ToVector3(L, 4);
			UnityEngine.Vector3 arg4 = LuaInterface.ToLua.ToVector3(L, 5);
			System.Int32 o = IsoTilemapGame.MapManagerInterface.PlayEffectOnActor(arg0, arg1, arg2, arg3, arg4);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps RemoveEffectOnActor, which takes two Int32 values. The second can be the value
	/// PlayEffectOnActor returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveEffectOnActor(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			IsoTilemapGame.MapManagerInterface.RemoveEffectOnActor(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps PlayEffectByPos. A Vector3 comes first, then an Int32, and an Int32 is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayEffectByPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// The position is read with ToVector3 from position 1.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 o = IsoTilemapGame.MapManagerInterface.PlayEffectByPos(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps PlayEffectByParent. It takes a Unity Transform and an Int32 and returns an Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayEffectByParent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject reads position 1 as a UnityEngine.Transform, such as one that
			// GetTilemapObjectTransform returned.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 o = IsoTilemapGame.MapManagerInterface.PlayEffectByParent(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps PlaySound: two Int32 values followed by three Lua numbers narrowed to Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlaySound(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Positions 3 to 5 are Singles, so values such as 0.5 keep their fraction, unlike the
			// Int32 arguments.
			System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg3 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg4 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			IsoTilemapGame.MapManagerInterface.PlaySound(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps StopSound, which takes one Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopSound(System.IntPtr L)
	{
		try
		{
			// Exactly one argument.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			IsoTilemapGame.MapManagerInterface.StopSound(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetNearbyPlaceObject: three Int32 values in, an Int32 array out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetNearbyPlaceObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// The array from GetNearbyPlaceObject goes back as one pushed value.
			System.Int32[] o = IsoTilemapGame.MapManagerInterface.GetNearbyPlaceObject(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetCoverObjectByPos: an Int32 and a Vector3Int in, an Int32 out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCoverObjectByPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
			System.Int32 o = IsoTilemapGame.MapManagerInterface.GetCoverObjectByPos(arg0, arg1);
			// The Int32 result is pushed with lua_pushinteger.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps FilterPosByCoverType. It takes an Int32, a List&lt;Vector3Int&gt; and an Int32 array,
	/// and returns a new List&lt;Vector3Int&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FilterPosByCoverType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The position list is read as a C# list object from position 2.
			System.Collections.Generic.List<UnityEngine.Vector3Int> arg1 = (System.Collections.Generic.List<UnityEngine.Vector3Int>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<UnityEngine.Vector3Int>>(L, 2);
			// The array at position 3 is built by CheckNumberArray.
			System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
			System.Collections.Generic.List<UnityEngine.Vector3Int> o = IsoTilemapGame.MapManagerInterface.FilterPosByCoverType(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetPlaceObjectNearbySpace. It takes two or three Int32 values and returns a
	/// List&lt;Vector3Int&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetPlaceObjectNearbySpace(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two arguments pick the shorter overload.
			if (count == 2)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Collections.Generic.List<UnityEngine.Vector3Int> o = IsoTilemapGame.MapManagerInterface.GetPlaceObjectNearbySpace(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Collections.Generic.List<UnityEngine.Vector3Int> o = IsoTilemapGame.MapManagerInterface.GetPlaceObjectNearbySpace(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Other counts raise a Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.GetPlaceObjectNearbySpace");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps TowardToTarget: two Int32 values, with an optional boolean at position 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TowardToTarget(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two arguments call the overload without the flag.
			if (count == 2)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				IsoTilemapGame.MapManagerInterface.TowardToTarget(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				IsoTilemapGame.MapManagerInterface.TowardToTarget(arg0, arg1, arg2);
				return 0;
			}
			// Other counts end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.TowardToTarget");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps TowardToPosition. It takes two Int32 values and a Vector3Int, with an optional boolean
	/// at position 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TowardToPosition(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Three arguments call the overload without the flag.
			if (count == 3)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3Int arg2 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
				IsoTilemapGame.MapManagerInterface.TowardToPosition(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3Int arg2 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				IsoTilemapGame.MapManagerInterface.TowardToPosition(arg0, arg1, arg2, arg3);
				return 0;
			}
			// Other counts raise a Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.TowardToPosition");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetObjectDisplay: an Int32 and a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetObjectDisplay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The flag is read with luaL_checkboolean.
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			IsoTilemapGame.MapManagerInterface.SetObjectDisplay(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps ChangeSlotDisplay. It takes an Int32, two strings at positions 2 and 3, and an Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeSlotDisplay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// Both strings go through CheckString, which raises a Lua error for a value that is
			// not a string.
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			IsoTilemapGame.MapManagerInterface.ChangeSlotDisplay(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetObjectHeadOffset: one Int32 in, a Vector3 out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetObjectHeadOffset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.Vector3 o = IsoTilemapGame.MapManagerInterface.GetObjectHeadOffset(arg0);
			// The Vector3 is pushed through ToLua.Push.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetObjectBottomOffset, which has the same one-Int32-in, Vector3-out shape as
	/// GetObjectHeadOffset.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetObjectBottomOffset(System.IntPtr L)
	{
		try
		{
			// Exactly one argument.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.Vector3 o = IsoTilemapGame.MapManagerInterface.GetObjectBottomOffset(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps CountPositionDistance. It takes an Int32, two Vector3Int values and an Int32, and
	/// returns a Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CountPositionDistance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
			UnityEngine.Vector3Int arg2 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single o = IsoTilemapGame.MapManagerInterface.CountPositionDistance(arg0, arg1, arg2, arg3);
			// The Single is widened to a Lua number, so 1.5f arrives as exactly 1.5, while 0.1f
			// arrives as about 0.100000001.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetNearestEntity. It takes an Int32, a Vector3Int and an Int32 array, with an optional
	/// Int32 at position 4, and returns an Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetNearestEntity(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Three arguments pick the shorter overload.
			if (count == 3)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.GetNearestEntity(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				System.Int32[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Int32 o = IsoTilemapGame.MapManagerInterface.GetNearestEntity(arg0, arg1, arg2, arg3);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			// Other counts raise the error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.GetNearestEntity");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetCellColorInArea: two Int32 values, a Color at position 3 and an Int32 at position
	/// 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCellColorInArea(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The Color is read with ToColor from position 3.
			UnityEngine.Color arg2 = LuaInterface.ToLua.ToColor(L, 3);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			IsoTilemapGame.MapManagerInterface.SetCellColorInArea(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetMapCellStyle: an Int32 and an Int32 array.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMapCellStyle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The array comes from the Lua value at position 2.
			System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 2);
			IsoTilemapGame.MapManagerInterface.SetMapCellStyle(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetMapCellStyle: an Int32 and a List&lt;Vector3Int&gt; in, an Int32 array out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetMapCellStyle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The cells are read as a C# list, as with the path functions above.
			System.Collections.Generic.List<UnityEngine.Vector3Int> arg1 = (System.Collections.Generic.List<UnityEngine.Vector3Int>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<UnityEngine.Vector3Int>>(L, 2);
			System.Int32[] o = IsoTilemapGame.MapManagerInterface.GetMapCellStyle(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps ClearMapCellStyle, which takes one Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearMapCellStyle(System.IntPtr L)
	{
		try
		{
			// Exactly one argument.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			IsoTilemapGame.MapManagerInterface.ClearMapCellStyle(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps CopyStyleDataTo. Here the List&lt;Vector3Int&gt; comes first, followed by two Int32
	/// values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CopyStyleDataTo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// The list is read from position 1, not position 2 as in GetMapCellStyle.
			System.Collections.Generic.List<UnityEngine.Vector3Int> arg0 = (System.Collections.Generic.List<UnityEngine.Vector3Int>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<UnityEngine.Vector3Int>>(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			IsoTilemapGame.MapManagerInterface.CopyStyleDataTo(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps FindAndMoveToPlacePos. It takes an Int32, a Vector3Int, an Int32 and a boolean, with
	/// an optional Int32 at position 5, and returns a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindAndMoveToPlacePos(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Four arguments pick the shorter overload.
			if (count == 4)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				System.Boolean o = IsoTilemapGame.MapManagerInterface.FindAndMoveToPlacePos(arg0, arg1, arg2, arg3);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.Boolean o = IsoTilemapGame.MapManagerInterface.FindAndMoveToPlacePos(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			// Other counts raise a Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.FindAndMoveToPlacePos");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetRoadStyleLayer, which takes two Int32 values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRoadStyleLayer(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			IsoTilemapGame.MapManagerInterface.SetRoadStyleLayer(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps WeedOutPathCell. It takes an Int32, a List&lt;Vector3Int&gt; and an Int32, and returns
	/// an Int32 array.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WeedOutPathCell(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The path list is read as a C# object from position 2.
			System.Collections.Generic.List<UnityEngine.Vector3Int> arg1 = (System.Collections.Generic.List<UnityEngine.Vector3Int>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<UnityEngine.Vector3Int>>(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32[] o = IsoTilemapGame.MapManagerInterface.WeedOutPathCell(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetAPosCanPutDownInLayoutBuilding: two Int32 values in, a Vector3Int out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAPosCanPutDownInLayoutBuilding(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3Int o = IsoTilemapGame.MapManagerInterface.GetAPosCanPutDownInLayoutBuilding(arg0, arg1);
			// The Vector3Int result is pushed back as one value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps AddMemberToLayoutBuilding, which takes two Int32 values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddMemberToLayoutBuilding(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			IsoTilemapGame.MapManagerInterface.AddMemberToLayoutBuilding(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps RemoveMemberFormLayoutBuilding, the counterpart of AddMemberToLayoutBuilding with the
	/// same two Int32 values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveMemberFormLayoutBuilding(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			IsoTilemapGame.MapManagerInterface.RemoveMemberFormLayoutBuilding(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps AddDecorationToLayoutBuilding. It takes two Int32 values and a Vector3Int, and returns
	/// an Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddDecorationToLayoutBuilding(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3Int arg2 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
			System.Int32 o = IsoTilemapGame.MapManagerInterface.AddDecorationToLayoutBuilding(arg0, arg1, arg2);
			// The Int32 result is handed to Lua. RemoveDecorationFormLayoutBuilding takes an Int32
			// in its second position.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps RemoveDecorationFormLayoutBuilding, which takes two Int32 values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveDecorationFormLayoutBuilding(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			IsoTilemapGame.MapManagerInterface.RemoveDecorationFormLayoutBuilding(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetLayoutBuildingMembersGUID: two Int32 values in, an Int32 array out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLayoutBuildingMembersGUID(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32[] o = IsoTilemapGame.MapManagerInterface.GetLayoutBuildingMembersGUID(arg0, arg1);
			// The array is pushed as a single value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetObjectInRange. It takes two Vector3Int values and an Int32, and returns an Int32
	/// array.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetObjectInRange(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// Positions 1 and 2 are both Vector3Int values checked through StackTraits.
			UnityEngine.Vector3Int arg0 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 1);
			UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32[] o = IsoTilemapGame.MapManagerInterface.GetObjectInRange(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetObjectByPos. It takes a Vector3Int and an Int32, and returns a List&lt;Int32&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetObjectByPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Vector3Int arg0 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.List<System.Int32> o = IsoTilemapGame.MapManagerInterface.GetObjectByPos(arg0, arg1);
			// The integer list is pushed as one value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetObjectPosInfo: one Int32 in, an Int32 array out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetObjectPosInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32[] o = IsoTilemapGame.MapManagerInterface.GetObjectPosInfo(arg0);
			// The array from GetObjectPosInfo is the one result.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetTheNearestPosInList. It takes an Int32 and a List&lt;Vector3Int&gt;, and returns
	/// one Vector3Int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTheNearestPosInList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The candidate list is read as a C# list object.
			System.Collections.Generic.List<UnityEngine.Vector3Int> arg1 = (System.Collections.Generic.List<UnityEngine.Vector3Int>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.List<UnityEngine.Vector3Int>>(L, 2);
			UnityEngine.Vector3Int o = IsoTilemapGame.MapManagerInterface.GetTheNearestPosInList(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetObjectMapID: one Int32 in, one Int32 out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetObjectMapID(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 o = IsoTilemapGame.MapManagerInterface.GetObjectMapID(arg0);
			// The Int32 is pushed with lua_pushinteger.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetObjectMapID, the setter paired with GetObjectMapID, which takes two Int32 values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetObjectMapID(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			IsoTilemapGame.MapManagerInterface.SetObjectMapID(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetBenefitBuildingList: one Int32 in, an Int32 array out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetBenefitBuildingList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32[] o = IsoTilemapGame.MapManagerInterface.GetBenefitBuildingList(arg0);
			// The array is pushed as one value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetPartComponent. It takes two Int32 values and a string, and returns a
	/// UnityEngine.Component.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetPartComponent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The string at position 3 is checked with CheckString.
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			UnityEngine.Component o = IsoTilemapGame.MapManagerInterface.GetPartComponent(arg0, arg1, arg2);
			// The Component is pushed as a Unity object.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps IsInNullCell, which takes one or two Int32 values and returns a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsInNullCell(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// One argument picks the shorter overload.
			if (count == 1)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Boolean o = IsoTilemapGame.MapManagerInterface.IsInNullCell(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Boolean o = IsoTilemapGame.MapManagerInterface.IsInNullCell(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			// Other counts raise a Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.IsInNullCell");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetObjectRectInMap: one Int32 in, an Int32 array out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetObjectRectInMap(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32[] o = IsoTilemapGame.MapManagerInterface.GetObjectRectInMap(arg0);
			// The array result goes back as one pushed value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps IsAreaUnlock: two Int32 values in, a boolean out. It is the query beside
	/// SetAreaUnlockStatus.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsAreaUnlock(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Boolean o = IsoTilemapGame.MapManagerInterface.IsAreaUnlock(arg0, arg1);
			// The bool from IsAreaUnlock is pushed for Lua.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps GetMapAreaPosByConfig. It takes two, three or four Int32 values and returns a
	/// List&lt;Vector3Int&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetMapAreaPosByConfig(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two arguments pick the shortest overload.
			if (count == 2)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Collections.Generic.List<UnityEngine.Vector3Int> o = IsoTilemapGame.MapManagerInterface.GetMapAreaPosByConfig(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Collections.Generic.List<UnityEngine.Vector3Int> o = IsoTilemapGame.MapManagerInterface.GetMapAreaPosByConfig(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Collections.Generic.List<UnityEngine.Vector3Int> o = IsoTilemapGame.MapManagerInterface.GetMapAreaPosByConfig(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Counts outside 2 to 4 end here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.GetMapAreaPosByConfig");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetObjectPlaceCheckID, which takes two Int32 values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetObjectPlaceCheckID(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			IsoTilemapGame.MapManagerInterface.SetObjectPlaceCheckID(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetCellCheckFunction. It hands C# a Lua function typed as Func&lt;Int32, Int32,
	/// String, Boolean&gt;, so the C# side can call it with two ints and a string and read back a
	/// bool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCellCheckFunction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckDelegate wraps the Lua function at position 1 in that Func type, and raises a
			// Lua error if it cannot.
			System.Func<System.Int32, System.Int32, System.String, System.Boolean> arg0 = (System.Func<System.Int32, System.Int32, System.String, System.Boolean>)LuaInterface.ToLua.CheckDelegate<System.Func<System.Int32, System.Int32, System.String, System.Boolean>>(L, 1);
			IsoTilemapGame.MapManagerInterface.SetCellCheckFunction(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps ReplaceCellCheckFunction. Unlike SetCellCheckFunction, it passes the Lua function as a
	/// raw LuaFunction object instead of converting it to a typed delegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReplaceCellCheckFunction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckLuaFunction reads position 1 as a LuaFunction.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			IsoTilemapGame.MapManagerInterface.ReplaceCellCheckFunction(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetCellCoverTypeInArea, which takes three Int32 values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCellCoverTypeInArea(System.IntPtr L)
	{
		try
		{
			// Exactly three arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			IsoTilemapGame.MapManagerInterface.SetCellCoverTypeInArea(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetCellCoverTypeInAreaEx, the four-Int32 variant of SetCellCoverTypeInArea.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCellCoverTypeInAreaEx(System.IntPtr L)
	{
		try
		{
			// Exactly four arguments; the Ex form has no shorter overload.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			IsoTilemapGame.MapManagerInterface.SetCellCoverTypeInAreaEx(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetCellsCoverTypeInRange. It takes an Int32, two Vector3Int values and an Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCellsCoverTypeInRange(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// Positions 2 and 3 are the two Vector3Int values.
			UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
			UnityEngine.Vector3Int arg2 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			IsoTilemapGame.MapManagerInterface.SetCellsCoverTypeInRange(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetCellsCoverTypeInRangeEx, which has the same layout as SetCellsCoverTypeInRange plus
	/// one more Int32 at position 5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCellsCoverTypeInRangeEx(System.IntPtr L)
	{
		try
		{
			// Exactly five arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
			UnityEngine.Vector3Int arg2 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			IsoTilemapGame.MapManagerInterface.SetCellsCoverTypeInRangeEx(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetCellCoverTypeByPosList. It takes an Int32, an Int32 array and an Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCellCoverTypeByPosList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The array is read from position 2 by CheckNumberArray.
			System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			IsoTilemapGame.MapManagerInterface.SetCellCoverTypeByPosList(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetCellCoverTypeByPosListEx, which has the same layout as SetCellCoverTypeByPosList
	/// plus a fourth Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCellCoverTypeByPosListEx(System.IntPtr L)
	{
		try
		{
			// Exactly four arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 2);
			System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg3 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			IsoTilemapGame.MapManagerInterface.SetCellCoverTypeByPosListEx(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetTilemapObjectLayer, which takes two Int32 values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTilemapObjectLayer(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			IsoTilemapGame.MapManagerInterface.SetTilemapObjectLayer(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetPlaceObjectLayer, which has the same two-Int32 layout as SetTilemapObjectLayer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPlaceObjectLayer(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			IsoTilemapGame.MapManagerInterface.SetPlaceObjectLayer(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetCellCheckRange, whose first argument is a boolean. It accepts one, two or three
	/// arguments; the longer forms add one or two Vector3Int values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCellCheckRange(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// One argument: the boolean alone.
			if (count == 1)
			{
				System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
				IsoTilemapGame.MapManagerInterface.SetCellCheckRange(arg0);
				return 0;
			}
			else if (count == 2)
			{
				System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				IsoTilemapGame.MapManagerInterface.SetCellCheckRange(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
				UnityEngine.Vector3Int arg1 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 2);
				UnityEngine.Vector3Int arg2 = LuaInterface.StackTraits<UnityEngine.Vector3Int>.Check(L, 3);
				IsoTilemapGame.MapManagerInterface.SetCellCheckRange(arg0, arg1, arg2);
				return 0;
			}
			// Zero or more than three arguments raise a Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.SetCellCheckRange");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps SetRoleMoveArgs: an Int32 and an Int32 array.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRoleMoveArgs(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The array is built from the Lua value at position 2, and a value CheckNumberArray
			// cannot read raises a Lua error before SetRoleMoveArgs runs.
			System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 2);
			IsoTilemapGame.MapManagerInterface.SetRoleMoveArgs(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
