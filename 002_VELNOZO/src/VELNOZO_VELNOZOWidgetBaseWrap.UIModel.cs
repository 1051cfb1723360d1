/*
 * Exposes the child-model and UI-model operations of VELNOZOWidgetBase to Lua scripts through
 * ToLua. Each static function is a Lua C function that native code can call. It reads its
 * arguments from the Lua stack, where slot 1 holds the widget instance and later slots hold
 * parameters in a fixed order. It then converts them to C# types and forwards them to the widget's
 * instance method of the same name. Functions with optional trailing arguments choose an overload
 * by stack size and fill omitted arguments with fixed defaults, while the rest require an exact
 * count. No function pushes a result, so each returns 0 on success and turns any exception into a
 * Lua error.
 */
using System;
using VELNOZO;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public partial class VELNOZO_VELNOZOWidgetBaseWrap
{
	/// <summary>
	/// The attribute lets the native Lua runtime call this static method under ahead-of-time
	/// compilation; every wrapper in this class carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildModelAnimationState(IntPtr L)
	{
		// result is what goes back to Lua: 0 (no values pushed) on success, otherwise whatever the
		// error helper returns.
		int result;
		try
		{
			// Stack size picks the overload: 3 sends play speed 1f and no event callback, 4 lets
			// the script set the speed, and 5 also supplies an int callback.
			int count = LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				// Lua numbers arrive as doubles and the cast truncates toward zero, so a script
				// passing 2.9 reaches the widget as child id 2.
				int childId = (int)LuaDLL.luaL_checknumber(L, 2);
				int item = (int)LuaDLL.luaL_checknumber(L, 3);
				// With only child id and item given, the defaults 1f and null are passed on.
				velnoZoWidgetBase.SetChildModelAnimationState(childId, item, 1f, null);
				result = 0;
			}
			else if (count == 4)
			{
				VELNOZOWidgetBase velnoZoWidgetBase2 = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int childId2 = (int)LuaDLL.luaL_checknumber(L, 2);
				int item2 = (int)LuaDLL.luaL_checknumber(L, 3);
				// The fourth slot is narrowed from double to float before it is forwarded.
				float timePlaySpeed = (float)LuaDLL.luaL_checknumber(L, 4);
				velnoZoWidgetBase2.SetChildModelAnimationState(childId2, item2, timePlaySpeed, null);
				result = 0;
			}
			else if (count == 5)
			{
				VELNOZOWidgetBase velnoZoWidgetBase3 = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int childId3 = (int)LuaDLL.luaL_checknumber(L, 2);
				int item3 = (int)LuaDLL.luaL_checknumber(L, 3);
				float timePlaySpeed2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// The Lua function in slot 5 is wrapped as a UnityAction<int> and forwarded as the
				// animation event callback.
				UnityAction<int> onAnimationEvent = (UnityAction<int>)ToLua.CheckDelegate<UnityAction<int>>(L, 5);
				velnoZoWidgetBase3.SetChildModelAnimationState(childId3, item3, timePlaySpeed2, onAnimationEvent);
				result = 0;
			}
			else
			{
				// Any other count, including a call with only the widget, lands here and reports
				// an error naming the C# method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildModelAnimationState");
			}
		}
		catch (Exception e)
		{
			// Catching here keeps a C# exception from unwinding through the native Lua frame;
			// toluaL_exception hands it to Lua as an error instead.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildModelAnimationStop(IntPtr L)
	{
		int result;
		try
		{
			// Two to four arguments are accepted: the exclude track index defaults to -1 and the
			// trailing float to 0f when omitted.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int childId = (int)LuaDLL.luaL_checknumber(L, 2);
				// A bare call with only the child id forwards -1 and 0f as the defaults.
				velnoZoWidgetBase.SetChildModelAnimationStop(childId, -1, 0f);
				result = 0;
			}
			else if (count == 3)
			{
				VELNOZOWidgetBase velnoZoWidgetBase2 = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int childId2 = (int)LuaDLL.luaL_checknumber(L, 2);
				// The third slot feeds the excludeTrackIndex parameter and, like other ids, is
				// truncated toward zero.
				int excludeTrackIndex = (int)LuaDLL.luaL_checknumber(L, 3);
				velnoZoWidgetBase2.SetChildModelAnimationStop(childId2, excludeTrackIndex, 0f);
				result = 0;
			}
			else if (count == 4)
			{
				VELNOZOWidgetBase velnoZoWidgetBase3 = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int childId3 = (int)LuaDLL.luaL_checknumber(L, 2);
				int excludeTrackIndex2 = (int)LuaDLL.luaL_checknumber(L, 3);
				// Only the four-argument form lets the script choose this float; the shorter forms
				// send 0f.
				float timePlaySpeed = (float)LuaDLL.luaL_checknumber(L, 4);
				velnoZoWidgetBase3.SetChildModelAnimationStop(childId3, excludeTrackIndex2, timePlaySpeed);
				result = 0;
			}
			else
			{
				// Counts other than 2, 3 or 4 are rejected with an error naming the C# method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildModelAnimationStop");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIModelShowTargetOffset(IntPtr L)
	{
		int result;
		try
		{
			// Exactly four slots are required: widget, target id, X offset and Y offset; any other
			// count is rejected before any argument is read.
			ToLua.CheckArgsCount(L, 4);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			// Both offsets come in as doubles and are narrowed to float.
			float offsetPositionX = (float)LuaDLL.luaL_checknumber(L, 3);
			float offsetPositionY = (float)LuaDLL.luaL_checknumber(L, 4);
			velnoZoWidgetBase.SetChildUIModelShowTargetOffset(targetId, offsetPositionX, offsetPositionY);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIModelShowScale(IntPtr L)
	{
		int result;
		try
		{
			// Exactly three slots: widget, target id and scale.
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			float scale = (float)LuaDLL.luaL_checknumber(L, 3);
			velnoZoWidgetBase.SetChildUIModelShowScale(targetId, scale);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIModelShowFlipX(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			// luaL_checkboolean reads slot 3 as a Lua boolean for the flip flag.
			bool isFlipX = LuaDLL.luaL_checkboolean(L, 3);
			velnoZoWidgetBase.SetChildUIModelShowFlipX(targetId, isFlipX);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIModelShowFlipY(IntPtr L)
	{
		int result;
		try
		{
			// Same shape as the X flip wrapper: widget, target id and a boolean.
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			bool isFlipY = LuaDLL.luaL_checkboolean(L, 3);
			velnoZoWidgetBase.SetChildUIModelShowFlipY(targetId, isFlipY);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIModelShowColor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			// Slot 3 is converted to a Unity Color by ToLua's value conversion rather than by a
			// numeric check.
			Color color = ToLua.ToColor(L, 3);
			velnoZoWidgetBase.SetChildUIModelShowColor(targetId, color);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIModelGray(IntPtr L)
	{
		int result;
		try
		{
			// Widget, target id and a boolean gray flag, in that order.
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			bool isGray = LuaDLL.luaL_checkboolean(L, 3);
			velnoZoWidgetBase.SetChildUIModelGray(targetId, isGray);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIModelShowFadeToColor(IntPtr L)
	{
		int result;
		try
		{
			// Six slots in this order: widget, target id, destination colour, duration, delay and
			// completion callback.
			ToLua.CheckArgsCount(L, 6);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			Color toColor = ToLua.ToColor(L, 3);
			float time = (float)LuaDLL.luaL_checknumber(L, 4);
			float delayTime = (float)LuaDLL.luaL_checknumber(L, 5);
			// The Lua function in slot 6 is wrapped as an Action and passed along with the fade
			// parameters.
			Action callback = (Action)ToLua.CheckDelegate<Action>(L, 6);
			velnoZoWidgetBase.SetChildUIModelShowFadeToColor(targetId, toColor, time, delayTime, callback);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIModelShowSlotDisplayIndex(IntPtr L)
	{
		int result;
		try
		{
			// Four slots: widget, target id, slot name and display index.
			ToLua.CheckArgsCount(L, 4);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			string slot = ToLua.CheckString(L, 3);
			// The display index is truncated toward zero, so 1.7 becomes 1.
			int displayIndex = (int)LuaDLL.luaL_checknumber(L, 4);
			velnoZoWidgetBase.SetChildUIModelShowSlotDisplayIndex(targetId, slot, displayIndex);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIModelShowSlotAttachment(IntPtr L)
	{
		int result;
		try
		{
			// Four slots: widget, target id, then two strings for slot and attachment name.
			ToLua.CheckArgsCount(L, 4);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			string slot = ToLua.CheckString(L, 3);
			string attachmentName = ToLua.CheckString(L, 4);
			velnoZoWidgetBase.SetChildUIModelShowSlotAttachment(targetId, slot, attachmentName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildLoadSlot(IntPtr L)
	{
		int result;
		try
		{
			// Four slots: widget, target id, slot name string and an integer load type.
			ToLua.CheckArgsCount(L, 4);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			string nameSlot = ToLua.CheckString(L, 3);
			// The load type is only truncated here; what each value does is decided by
			// SetChildLoadSlot.
			int loadType = (int)LuaDLL.luaL_checknumber(L, 4);
			velnoZoWidgetBase.SetChildLoadSlot(targetId, nameSlot, loadType);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildChangeSlotDisplay(IntPtr L)
	{
		int result;
		try
		{
			// Five slots: target id, then two slot-name strings, then an integer type.
			ToLua.CheckArgsCount(L, 5);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			string beginSlot = ToLua.CheckString(L, 3);
			string endSlot = ToLua.CheckString(L, 4);
			int type = (int)LuaDLL.luaL_checknumber(L, 5);
			velnoZoWidgetBase.SetChildChangeSlotDisplay(targetId, beginSlot, endSlot, type);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIModelRemoveTarget(IntPtr L)
	{
		int result;
		try
		{
			// Only the widget and target id are taken.
			ToLua.CheckArgsCount(L, 2);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoWidgetBase.SetChildUIModelRemoveTarget(targetId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIModelAnimationSpeed(IntPtr L)
	{
		int result;
		try
		{
			// Widget, target id and speed; the speed is narrowed from double to float.
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			float speed = (float)LuaDLL.luaL_checknumber(L, 3);
			velnoZoWidgetBase.SetChildUIModelAnimationSpeed(targetId, speed);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildChangeFollowActorSlotDisplay(IntPtr L)
	{
		int result;
		try
		{
			// Six slots; unlike SetChildChangeSlotDisplay, a follow bone name sits between the
			// target id and the two slot names, so scripts must shift their arguments by one.
			ToLua.CheckArgsCount(L, 6);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			string followBone = ToLua.CheckString(L, 3);
			string beginSlot = ToLua.CheckString(L, 4);
			string endSlot = ToLua.CheckString(L, 5);
			int type = (int)LuaDLL.luaL_checknumber(L, 6);
			velnoZoWidgetBase.SetChildChangeFollowActorSlotDisplay(targetId, followBone, beginSlot, endSlot, type);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildAddSkeletonSlot(IntPtr L)
	{
		int result;
		try
		{
			// Five slots: target id, slot string, name string and an integer depth.
			ToLua.CheckArgsCount(L, 5);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			string slot = ToLua.CheckString(L, 3);
			string name = ToLua.CheckString(L, 4);
			int depth = (int)LuaDLL.luaL_checknumber(L, 5);
			velnoZoWidgetBase.SetChildAddSkeletonSlot(targetId, slot, name, depth);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIModelMount(IntPtr L)
	{
		int result;
		try
		{
			// Eight slots are required, the most of any wrapper here, and none may be omitted.
			ToLua.CheckArgsCount(L, 8);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			// Here slot 2 is an owner id and the target id moves to slot 3, unlike the other
			// wrappers where slot 2 is the target.
			int ownerId = (int)LuaDLL.luaL_checknumber(L, 2);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 3);
			// Slot 4 is read by CheckNumberArray as an int array, so the script passes a table of
			// numbers for the path.
			int[] path = ToLua.CheckNumberArray<int>(L, 4);
			string targetChildName = ToLua.CheckString(L, 5);
			float scale = (float)LuaDLL.luaL_checknumber(L, 6);
			// The offset in slot 7 is converted to a Vector3 by ToLua's value conversion.
			Vector3 offset = ToLua.ToVector3(L, 7);
			// The completion callback in slot 8 is wrapped as an Action.
			Action callback = (Action)ToLua.CheckDelegate<Action>(L, 8);
			velnoZoWidgetBase.SetChildUIModelMount(ownerId, targetId, path, targetChildName, scale, offset, callback);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIModelUnMount(IntPtr L)
	{
		int result;
		try
		{
			// Unmounting needs only the widget and target id.
			ToLua.CheckArgsCount(L, 2);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoWidgetBase.SetChildUIModelUnMount(targetId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIModelUpdateRendererSize(IntPtr L)
	{
		int result;
		try
		{
			// Widget, target id and a boolean enable flag.
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			bool enable = LuaDLL.luaL_checkboolean(L, 3);
			velnoZoWidgetBase.SetChildUIModelUpdateRendererSize(targetId, enable);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIModelEnableInitUISpinePara(IntPtr L)
	{
		int result;
		try
		{
			// Four slots: target id, then two booleans forwarded in the same order.
			ToLua.CheckArgsCount(L, 4);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			bool enable = LuaDLL.luaL_checkboolean(L, 3);
			bool flag = LuaDLL.luaL_checkboolean(L, 4);
			velnoZoWidgetBase.SetChildUIModelEnableInitUISpinePara(targetId, enable, flag);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIModelMountSeparatorSlot(IntPtr L)
	{
		int result;
		try
		{
			// Three slots: widget, target id and the slot name string.
			ToLua.CheckArgsCount(L, 3);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			string slot = ToLua.CheckString(L, 3);
			velnoZoWidgetBase.SetChildUIModelMountSeparatorSlot(targetId, slot);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildUIModelEnableInitUISpineParaEx(IntPtr L)
	{
		int result;
		try
		{
			// Five slots: the same as SetChildUIModelEnableInitUISpinePara plus one more boolean,
			// forwarded as enable, init and force in stack order.
			ToLua.CheckArgsCount(L, 5);
			VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
			int targetId = (int)LuaDLL.luaL_checknumber(L, 2);
			bool enable = LuaDLL.luaL_checkboolean(L, 3);
			bool init = LuaDLL.luaL_checkboolean(L, 4);
			bool force = LuaDLL.luaL_checkboolean(L, 5);
			velnoZoWidgetBase.SetChildUIModelEnableInitUISpineParaEx(targetId, enable, init, force);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildModelAnimationStateWithProgress(IntPtr L)
	{
		int result;
		try
		{
			// Four to eight arguments; each extra slot supplies the next parameter in order: speed
			// (default 1f), materialIndex (default -1), a second int (default -1), then the event
			// callback (default null).
			int count = LuaDLL.lua_gettop(L);
			if (count == 4)
			{
				VELNOZOWidgetBase velnoZoWidgetBase = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int childId = (int)LuaDLL.luaL_checknumber(L, 2);
				int item = (int)LuaDLL.luaL_checknumber(L, 3);
				float progress = (float)LuaDLL.luaL_checknumber(L, 4);
				// Example: (widget, 3, 7, 0.5) forwards child 3, item 7, progress 0.5, speed 1f,
				// -1, -1 and null.
				velnoZoWidgetBase.SetChildModelAnimationStateWithProgress(childId, item, progress, 1f, -1, -1, null);
				result = 0;
			}
			else if (count == 5)
			{
				VELNOZOWidgetBase velnoZoWidgetBase2 = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int childId2 = (int)LuaDLL.luaL_checknumber(L, 2);
				int item2 = (int)LuaDLL.luaL_checknumber(L, 3);
				float progress2 = (float)LuaDLL.luaL_checknumber(L, 4);
				float timePlaySpeed = (float)LuaDLL.luaL_checknumber(L, 5);
				velnoZoWidgetBase2.SetChildModelAnimationStateWithProgress(childId2, item2, progress2, timePlaySpeed, -1, -1, null);
				result = 0;
			}
			else if (count == 6)
			{
				VELNOZOWidgetBase velnoZoWidgetBase3 = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int childId3 = (int)LuaDLL.luaL_checknumber(L, 2);
				int item3 = (int)LuaDLL.luaL_checknumber(L, 3);
				float progress3 = (float)LuaDLL.luaL_checknumber(L, 4);
				float timePlaySpeed2 = (float)LuaDLL.luaL_checknumber(L, 5);
				// The sixth slot becomes materialIndex; the following int still defaults to -1.
				int materialIndex = (int)LuaDLL.luaL_checknumber(L, 6);
				velnoZoWidgetBase3.SetChildModelAnimationStateWithProgress(childId3, item3, progress3, timePlaySpeed2, materialIndex, -1, null);
				result = 0;
			}
			else if (count == 7)
			{
				VELNOZOWidgetBase velnoZoWidgetBase4 = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int childId4 = (int)LuaDLL.luaL_checknumber(L, 2);
				int item4 = (int)LuaDLL.luaL_checknumber(L, 3);
				float progress4 = (float)LuaDLL.luaL_checknumber(L, 4);
				float timePlaySpeed3 = (float)LuaDLL.luaL_checknumber(L, 5);
				int materialIndex2 = (int)LuaDLL.luaL_checknumber(L, 6);
				// The seventh slot fills the int parameter that the shorter forms set to -1.
				int item5 = (int)LuaDLL.luaL_checknumber(L, 7);
				velnoZoWidgetBase4.SetChildModelAnimationStateWithProgress(childId4, item4, progress4, timePlaySpeed3, materialIndex2, item5, null);
				result = 0;
			}
			else if (count == 8)
			{
				VELNOZOWidgetBase velnoZoWidgetBase5 = (VELNOZOWidgetBase)ToLua.CheckObject<VELNOZOWidgetBase>(L, 1);
				int childId5 = (int)LuaDLL.luaL_checknumber(L, 2);
				int item6 = (int)LuaDLL.luaL_checknumber(L, 3);
				float progress5 = (float)LuaDLL.luaL_checknumber(L, 4);
				float timePlaySpeed4 = (float)LuaDLL.luaL_checknumber(L, 5);
				int materialIndex3 = (int)LuaDLL.luaL_checknumber(L, 6);
				int item7 = (int)LuaDLL.luaL_checknumber(L, 7);
				// Only the eight-argument form can supply a callback; the shorter forms pass null.
				UnityAction<int> onAnimationEvent = (UnityAction<int>)ToLua.CheckDelegate<UnityAction<int>>(L, 8);
				velnoZoWidgetBase5.SetChildModelAnimationStateWithProgress(childId5, item6, progress5, timePlaySpeed4, materialIndex3, item7, onAnimationEvent);
				result = 0;
			}
			else
			{
				// Counts below 4 or above 8 report an error naming the C# method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOWidgetBase.SetChildModelAnimationStateWithProgress");
			}
		}
		catch (Exception e)
		{
			// Any exception from argument checks or the widget call is turned into a Lua error
			// here.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
