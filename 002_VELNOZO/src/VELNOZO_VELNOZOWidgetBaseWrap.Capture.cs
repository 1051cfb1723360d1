/*
 * Exposes methods of VELNOZOWidgetBase to Lua as static callbacks that the Lua runtime invokes
 * with its state pointer. Each callback reads its arguments off the Lua stack, with slot 1 holding
 * the widget instance and later slots holding the method arguments. It type-checks and converts
 * them, calls the matching instance method, and pushes any return value back. The integer a
 * callback returns is the number of values it left on the stack for Lua. Overloaded methods are
 * told apart only by the argument count that lua_gettop reports. Any exception thrown during
 * conversion or inside the widget method is caught and reported to Lua as an error.
 */
using System;
using LuaInterface;
using UnityEngine;
using VELNOZO;

public partial class VELNOZO_VELNOZOWidgetBaseWrap
{
	/// <summary>
	/// The attribute marks the static method as a LuaCSFunction callback, which ahead-of-time
	/// compiled Unity builds need so the Lua library can call it through a native function pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildTransformArrayLength(IntPtr L)
	{
		// The try/catch covers every step, so an exception from an argument check or from the
		// widget method is reported to Lua rather than escaping into the native caller.
		try
		{
			// Any stack size other than one raises a Lua error before the widget is touched.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error if slot 1 is not a VELNOZOWidgetBase. A method called
			// with a dot instead of a colon fails here.
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			// The length goes back to Lua as an integer, and returning 1 tells Lua that exactly
			// one result was pushed.
			int childTransformArrayLength = velnoZoWidgetBase.GetChildTransformArrayLength();
			LuaDLL.lua_pushinteger(L, childTransformArrayLength);
			return 1;
		}
		catch (Exception e)
		{
			// Hands the caught exception to ToLua, which reports it as a Lua error; whatever it
			// returns becomes this callback's return value.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildItemBase(IntPtr L)
	{
		try
		{
			// Expects the widget plus one numeric index.
			ToLua.CheckArgsCount(L, 2);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			// luaL_checknumber raises a Lua error for a non-number; the double is then cast to
			// int, which truncates toward zero, so 2.7 becomes 2 and -1.5 becomes -1.
			int number1 = (int)LuaDLL.luaL_checknumber(L, 2);
			VELNOZOItemBase childItemBase = velnoZoWidgetBase.GetChildItemBase(number1);
			// The child item is pushed back through ToLua as the single result seen by Lua.
			ToLua.Push(L, childItemBase);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSpriteAtlas(IntPtr L)
	{
		try
		{
			// The stack size picks the overload: 3 slots means widget, atlas GameObject and sprite
			// filter, and 4 adds the usingAtlas flag. Any other count, such as 2 or 5, skips both
			// branches.
			int num1 = LuaDLL.lua_gettop(L);
			if (num1 == 3)
			{
				VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				// The non-generic CheckObject checks slot 2 against typeof(GameObject) before the
				// cast.
				GameObject gameObject = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
				string spriteFilter = ToLua.CheckString(L, 3);
				velnoZoWidgetBase.SetSpriteAtlas(gameObject, spriteFilter);
				return 0;
			}
			else
			{
				if (num1 == 4)
				{
					VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
					GameObject gameObject = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
					string spriteFilter = ToLua.CheckString(L, 3);
					// Slot 4 is read as the flag that selects the three-parameter SetSpriteAtlas
					// overload.
					bool usingAtlas = LuaDLL.luaL_checkboolean(L, 4);
					velnoZoWidgetBase.SetSpriteAtlas(gameObject, spriteFilter, usingAtlas);
					return 0;
				}
			}

			// Reached only when the argument count matched no branch. luaL_throw raises a Lua
			// error naming the method, and its result is returned so that every path yields an
			// int.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetSpriteAtlas");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLuaTable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			LuaTable luaTable = ToLua.CheckLuaTable(L, 2);
			velnoZoWidgetBase.SetLuaTable(luaTable);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearLuaTable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			velnoZoWidgetBase.ClearLuaTable();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CaptureScreenBlurImage(IntPtr L)
	{
		try
		{
			// Accepts 3 to 6 stack slots: widget, int and Transform, then optionally an int, a
			// float and another int. Each longer form extends the previous one by one trailing
			// argument. For example, w:CaptureScreenBlurImage(1, t, 2, 0.5) gives 5 slots and
			// reaches the four-parameter overload.
			int num1 = LuaDLL.lua_gettop(L);
			if (num1 == 3)
			{
				VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int number1 = (int)LuaDLL.luaL_checknumber(L, 2);
				Transform transform = (Transform)ToLua.CheckObject<Transform>(L, 3);
				velnoZoWidgetBase.CaptureScreenBlurImage(number1, transform);
				return 0;
			}
			else if (num1 == 4)
			{
				VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int number2 = (int)LuaDLL.luaL_checknumber(L, 2);
				Transform transform = (Transform)ToLua.CheckObject<Transform>(L, 3);
				int number3 = (int)LuaDLL.luaL_checknumber(L, 4);
				velnoZoWidgetBase.CaptureScreenBlurImage(number2, transform, number3);
				return 0;
			}
			else
			{
				if (num1 == 5)
				{
					VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
					int number4 = (int)LuaDLL.luaL_checknumber(L, 2);
					Transform transform = (Transform)ToLua.CheckObject<Transform>(L, 3);
					int number5 = (int)LuaDLL.luaL_checknumber(L, 4);
					// The float argument is narrowed from Lua's double, so any precision beyond
					// float is lost before the call.
					float number6 = (float)LuaDLL.luaL_checknumber(L, 5);
					velnoZoWidgetBase.CaptureScreenBlurImage(number4, transform, number5, number6);
					return 0;
				}
				else
				{
					if (num1 == 6)
					{
						VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
						int number7 = (int)LuaDLL.luaL_checknumber(L, 2);
						Transform transform = (Transform)ToLua.CheckObject<Transform>(L, 3);
						int number8 = (int)LuaDLL.luaL_checknumber(L, 4);
						float number9 = (float)LuaDLL.luaL_checknumber(L, 5);
						int number10 = (int)LuaDLL.luaL_checknumber(L, 6);
						velnoZoWidgetBase.CaptureScreenBlurImage(number7, transform, number8, number9, number10);
						return 0;
					}
				}
			}

			// Counts below 3 or above 6 end here with a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.CaptureScreenBlurImage");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableCaptureScreenBlur(IntPtr L)
	{
		try
		{
			// Same shape as CaptureScreenBlurImage, except that slot 4 is the boolean
			// isButtonBlur, so the optional trailing arguments are bool, int and float in that
			// order. A number in slot 4 fails the boolean check instead of selecting a different
			// overload.
			int num1 = LuaDLL.lua_gettop(L);
			if (num1 == 3)
			{
				VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int number1 = (int)LuaDLL.luaL_checknumber(L, 2);
				Transform transform = (Transform)ToLua.CheckObject<Transform>(L, 3);
				velnoZoWidgetBase.EnableCaptureScreenBlur(number1, transform);
				return 0;
			}
			else if (num1 == 4)
			{
				VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int number2 = (int)LuaDLL.luaL_checknumber(L, 2);
				Transform transform = (Transform)ToLua.CheckObject<Transform>(L, 3);
				bool isButtonBlur = LuaDLL.luaL_checkboolean(L, 4);
				velnoZoWidgetBase.EnableCaptureScreenBlur(number2, transform, isButtonBlur);
				return 0;
			}
			else
			{
				if (num1 == 5)
				{
					VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
					int number3 = (int)LuaDLL.luaL_checknumber(L, 2);
					Transform transform = (Transform)ToLua.CheckObject<Transform>(L, 3);
					bool isButtonBlur = LuaDLL.luaL_checkboolean(L, 4);
					int number4 = (int)LuaDLL.luaL_checknumber(L, 5);
					velnoZoWidgetBase.EnableCaptureScreenBlur(number3, transform, isButtonBlur, number4);
					return 0;
				}
				else
				{
					if (num1 == 6)
					{
						VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
						int number5 = (int)LuaDLL.luaL_checknumber(L, 2);
						Transform transform = (Transform)ToLua.CheckObject<Transform>(L, 3);
						bool isButtonBlur = LuaDLL.luaL_checkboolean(L, 4);
						int number6 = (int)LuaDLL.luaL_checknumber(L, 5);
						float number7 = (float)LuaDLL.luaL_checknumber(L, 6);
						velnoZoWidgetBase.EnableCaptureScreenBlur(number5, transform, isButtonBlur, number6, number7);
						return 0;
					}
				}
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.EnableCaptureScreenBlur");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DisableCaptureScreenBlur(IntPtr L)
	{
		try
		{
			// Disabling has one fixed form (widget, int and Transform) with no optional arguments,
			// unlike the enable call above.
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int number1 = (int)LuaDLL.luaL_checknumber(L, 2);
			Transform transform = (Transform)ToLua.CheckObject<Transform>(L, 3);
			velnoZoWidgetBase.DisableCaptureScreenBlur(number1, transform);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableCaptureScreen(IntPtr L)
	{
		try
		{
			// Accepts 3 to 8 stack slots. Slots 2 to 8 are read in a fixed order (int, Transform,
			// bool, int, float, int, Action), and each count passes that prefix to the matching
			// EnableCaptureScreen overload. A Lua callback can be supplied only in the full 8-slot
			// form.
			int num1 = LuaDLL.lua_gettop(L);
			if (num1 == 3)
			{
				VELNOZOWidgetBase velnoZoWidgetBase1 = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int number1 = (int)LuaDLL.luaL_checknumber(L, 2);
				Transform transform1 = (Transform)ToLua.CheckObject<Transform>(L, 3);
				velnoZoWidgetBase1.EnableCaptureScreen(number1, transform1);
				return 0;
			}
			else if (num1 == 4)
			{
				VELNOZOWidgetBase velnoZoWidgetBase1 = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int number2 = (int)LuaDLL.luaL_checknumber(L, 2);
				Transform transform1 = (Transform)ToLua.CheckObject<Transform>(L, 3);
				bool isButtonBlur = LuaDLL.luaL_checkboolean(L, 4);
				velnoZoWidgetBase1.EnableCaptureScreen(number2, transform1, isButtonBlur);
				return 0;
			}
			else
			{
				if (num1 == 5)
				{
					VELNOZOWidgetBase velnoZoWidgetBase1 = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
					int number3 = (int)LuaDLL.luaL_checknumber(L, 2);
					Transform transform1 = (Transform)ToLua.CheckObject<Transform>(L, 3);
					bool isButtonBlur = LuaDLL.luaL_checkboolean(L, 4);
					int number4 = (int)LuaDLL.luaL_checknumber(L, 5);
					velnoZoWidgetBase1.EnableCaptureScreen(number3, transform1, isButtonBlur, number4);
					return 0;
				}
				else
				{
					if (num1 == 6)
					{
						VELNOZOWidgetBase velnoZoWidgetBase1 = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
						int number5 = (int)LuaDLL.luaL_checknumber(L, 2);
						Transform transform1 = (Transform)ToLua.CheckObject<Transform>(L, 3);
						bool isButtonBlur = LuaDLL.luaL_checkboolean(L, 4);
						int number6 = (int)LuaDLL.luaL_checknumber(L, 5);
						float number7 = (float)LuaDLL.luaL_checknumber(L, 6);
						velnoZoWidgetBase1.EnableCaptureScreen(number5, transform1, isButtonBlur, number6, number7);
						return 0;
					}
					else
					{
						if (num1 == 7)
						{
							VELNOZOWidgetBase velnoZoWidgetBase1 = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
							int number8 = (int)LuaDLL.luaL_checknumber(L, 2);
							Transform transform1 = (Transform)ToLua.CheckObject<Transform>(L, 3);
							// From this branch on, the boolean is held in flag1 rather than
							// isButtonBlur, but it is still read from slot 4 and passed in the
							// same position.
							bool flag1 = LuaDLL.luaL_checkboolean(L, 4);
							int number9 = (int)LuaDLL.luaL_checknumber(L, 5);
							float number10 = (float)LuaDLL.luaL_checknumber(L, 6);
							int number11 = (int)LuaDLL.luaL_checknumber(L, 7);
							velnoZoWidgetBase1.EnableCaptureScreen(number8, transform1, flag1, number9, number10, number11);
							return 0;
						}
						else
						{
							if (num1 == 8)
							{
								VELNOZOWidgetBase velnoZoWidgetBase1 = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
								int number12 = (int)LuaDLL.luaL_checknumber(L, 2);
								Transform transform1 = (Transform)ToLua.CheckObject<Transform>(L, 3);
								bool flag1 = LuaDLL.luaL_checkboolean(L, 4);
								int number13 = (int)LuaDLL.luaL_checknumber(L, 5);
								float number14 = (float)LuaDLL.luaL_checknumber(L, 6);
								int number15 = (int)LuaDLL.luaL_checknumber(L, 7);
								// CheckDelegate takes the value in slot 8 as an Action, which lets
								// Lua code hand a function to the widget.
								Action param = (Action)ToLua.CheckDelegate<Action>(L, 8);
								velnoZoWidgetBase1.EnableCaptureScreen(number12, transform1, flag1, number13, number14, number15, param);
								return 0;
							}
						}
					}
				}
			}

			// Counts outside 3 to 8 end here with a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.EnableCaptureScreen");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildCaptureTexture(IntPtr L)
	{
		try
		{
			// Accepts 3 to 6 slots: widget, int and Transform, then up to three more ints, one per
			// extra slot. For example, 6 slots forward three trailing ints read from slots 4, 5
			// and 6.
			int num1 = LuaDLL.lua_gettop(L);
			if (num1 == 3)
			{
				VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int number1 = (int)LuaDLL.luaL_checknumber(L, 2);
				Transform transform = (Transform)ToLua.CheckObject<Transform>(L, 3);
				velnoZoWidgetBase.SetChildCaptureTexture(number1, transform);
				return 0;
			}
			else if (num1 == 4)
			{
				VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int number2 = (int)LuaDLL.luaL_checknumber(L, 2);
				Transform transform = (Transform)ToLua.CheckObject<Transform>(L, 3);
				int number3 = (int)LuaDLL.luaL_checknumber(L, 4);
				velnoZoWidgetBase.SetChildCaptureTexture(number2, transform, number3);
				return 0;
			}
			else
			{
				if (num1 == 5)
				{
					VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
					int number4 = (int)LuaDLL.luaL_checknumber(L, 2);
					Transform transform = (Transform)ToLua.CheckObject<Transform>(L, 3);
					int number5 = (int)LuaDLL.luaL_checknumber(L, 4);
					int number6 = (int)LuaDLL.luaL_checknumber(L, 5);
					velnoZoWidgetBase.SetChildCaptureTexture(number4, transform, number5, number6);
					return 0;
				}
				else
				{
					if (num1 == 6)
					{
						VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
						int number7 = (int)LuaDLL.luaL_checknumber(L, 2);
						Transform transform = (Transform)ToLua.CheckObject<Transform>(L, 3);
						int number8 = (int)LuaDLL.luaL_checknumber(L, 4);
						int number9 = (int)LuaDLL.luaL_checknumber(L, 5);
						int number10 = (int)LuaDLL.luaL_checknumber(L, 6);
						velnoZoWidgetBase.SetChildCaptureTexture(number7, transform, number8, number9, number10);
						return 0;
					}
				}
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildCaptureTexture");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SaveTextue(IntPtr L)
	{
		try
		{
			// Takes three fixed slots (widget, int and a directory string), and the int and string
			// are forwarded unchanged to SaveTextue.
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int number1 = (int)LuaDLL.luaL_checknumber(L, 2);
			string dir = ToLua.CheckString(L, 3);
			velnoZoWidgetBase.SaveTextue(number1, dir);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CroppingTexture(IntPtr L)
	{
		try
		{
			// Accepts 3 to 5 slots. Only the 5-slot form carries a callback, read from slot 5 as
			// an Action after the int in slot 4.
			int num1 = LuaDLL.lua_gettop(L);
			if (num1 == 3)
			{
				VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int number1 = (int)LuaDLL.luaL_checknumber(L, 2);
				Transform transform = (Transform)ToLua.CheckObject<Transform>(L, 3);
				velnoZoWidgetBase.CroppingTexture(number1, transform);
				return 0;
			}
			else if (num1 == 4)
			{
				VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int number2 = (int)LuaDLL.luaL_checknumber(L, 2);
				Transform transform = (Transform)ToLua.CheckObject<Transform>(L, 3);
				int number3 = (int)LuaDLL.luaL_checknumber(L, 4);
				velnoZoWidgetBase.CroppingTexture(number2, transform, number3);
				return 0;
			}
			else
			{
				if (num1 == 5)
				{
					VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
					int number4 = (int)LuaDLL.luaL_checknumber(L, 2);
					Transform transform = (Transform)ToLua.CheckObject<Transform>(L, 3);
					int number5 = (int)LuaDLL.luaL_checknumber(L, 4);
					Action param = (Action)ToLua.CheckDelegate<Action>(L, 5);
					velnoZoWidgetBase.CroppingTexture(number4, transform, number5, param);
					return 0;
				}
			}

			// A CroppingTexture call with fewer than 3 or more than 5 slots ends here.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.CroppingTexture");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildFightRenderToImage(IntPtr L)
	{
		try
		{
			// Takes six fixed slots: widget, int, bool, then three ints. The values are
			// positional, so the Lua call must supply them in exactly this order.
			ToLua.CheckArgsCount(L, 6);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int number1 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool flag1 = LuaDLL.luaL_checkboolean(L, 3);
			int number2 = (int)LuaDLL.luaL_checknumber(L, 4);
			int number3 = (int)LuaDLL.luaL_checknumber(L, 5);
			int number4 = (int)LuaDLL.luaL_checknumber(L, 6);
			velnoZoWidgetBase.SetChildFightRenderToImage(number1, flag1, number2, number3, number4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildComboScrollViewIsExpending(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int number1 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool childComboScrollViewIsExpending = velnoZoWidgetBase.GetChildComboScrollViewIsExpending(number1);
			// The bool result is pushed as a Lua boolean and counted as one return value.
			LuaDLL.lua_pushboolean(L, childComboScrollViewIsExpending);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildComboScrollViewCreateGrids(IntPtr L)
	{
		try
		{
			// Takes five fixed slots: the widget, three ints and a trailing bool.
			ToLua.CheckArgsCount(L, 5);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int number1 = (int)LuaDLL.luaL_checknumber(L, 2);
			int number2 = (int)LuaDLL.luaL_checknumber(L, 3);
			int number3 = (int)LuaDLL.luaL_checknumber(L, 4);
			bool flag1 = LuaDLL.luaL_checkboolean(L, 5);
			velnoZoWidgetBase.SetChildComboScrollViewCreateGrids(number1, number2, number3, flag1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildComboScrollViewRemoveAllGrids(IntPtr L)
	{
		try
		{
			// Takes the widget and a single int, which is forwarded to
			// SetChildComboScrollViewRemoveAllGrids.
			ToLua.CheckArgsCount(L, 2);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int number1 = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoWidgetBase.SetChildComboScrollViewRemoveAllGrids(number1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClickChildComboScrollViewMainItem(IntPtr L)
	{
		try
		{
			// Takes the widget plus two ints, forwarded in the same order they appear on the
			// stack.
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int number1 = (int)LuaDLL.luaL_checknumber(L, 2);
			int number2 = (int)LuaDLL.luaL_checknumber(L, 3);
			velnoZoWidgetBase.ClickChildComboScrollViewMainItem(number1, number2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildComboScrollViewMainItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int number1 = (int)LuaDLL.luaL_checknumber(L, 2);
			int number2 = (int)LuaDLL.luaL_checknumber(L, 3);
			// Returns the VELNOZOComboMainItem selected by the two ints, pushed back as the single
			// Lua result.
			VELNOZOComboMainItem childComboScrollViewMainItem = velnoZoWidgetBase.GetChildComboScrollViewMainItem(number1, number2);
			ToLua.Push(L, childComboScrollViewMainItem);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildComboScrollViewActions(IntPtr L)
	{
		try
		{
			// Takes seven fixed slots. After the widget and an int, slots 3 to 6 alternate between
			// main-item and sub-item click delegates, and slot 7 is a UnityAction<int>. Each is
			// turned into its delegate type by CheckDelegate before the widget method runs.
			ToLua.CheckArgsCount(L, 7);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int number1 = (int)LuaDLL.luaL_checknumber(L, 2);
			OnComboMainItemClickDelegate param0 = (OnComboMainItemClickDelegate)ToLua.CheckDelegate<OnComboMainItemClickDelegate>(L, 3);
			OnComboSubItemClickDelegate param1 = (OnComboSubItemClickDelegate)ToLua.CheckDelegate<OnComboSubItemClickDelegate>(L, 4);
			OnComboMainItemClickDelegate param2 = (OnComboMainItemClickDelegate)ToLua.CheckDelegate<OnComboMainItemClickDelegate>(L, 5);
			OnComboSubItemClickDelegate param3 = (OnComboSubItemClickDelegate)ToLua.CheckDelegate<OnComboSubItemClickDelegate>(L, 6);
			UnityEngine.Events.UnityAction<int> param4 = (UnityEngine.Events.UnityAction<int>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<int>>(L, 7);
			velnoZoWidgetBase.SetChildComboScrollViewActions(number1, param0, param1, param2, param3, param4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildComboScrollViewRebuildGrids(IntPtr L)
	{
		try
		{
			// Takes five fixed slots: widget, three ints, and a UnityAction built from the value
			// in slot 5.
			ToLua.CheckArgsCount(L, 5);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int number1 = (int)LuaDLL.luaL_checknumber(L, 2);
			int number2 = (int)LuaDLL.luaL_checknumber(L, 3);
			int number3 = (int)LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Events.UnityAction param = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 5);
			// Unlike the other combo setters here, this one returns the widget method's bool to
			// Lua as one result.
			bool flag1 = velnoZoWidgetBase.SetChildComboScrollViewRebuildGrids(number1, number2, number3, param);
			LuaDLL.lua_pushboolean(L, flag1);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
