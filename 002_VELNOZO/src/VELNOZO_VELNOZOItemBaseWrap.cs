/*
 * Exposes a UI item widget type to Lua scripts through tolua. Register opens a class table with
 * BeginClass, binds each static wrapper below under a Lua-visible name, adds the equality and
 * string metamethods, binds getter and setter pairs for the item's fields, and closes the table
 * with EndClass, so every registration must sit between those two calls. Method wrappers check the
 * argument count, fetch the item from stack index 1, convert the remaining Lua values to C# types,
 * call the matching member and return how many results they pushed. Field accessors skip the count
 * check and read the item with ToObject instead. Each wrapper catches any C# exception and hands
 * it to toluaL_exception, which raises it as a Lua error; the wrappers hold no state of their own.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds VELNOZO.VELNOZOItemBase for the Lua side. Each static function below is a LuaCSFunction: it
/// reads its arguments from the Lua stack at L (index 1 is the item itself) and returns how many
/// values it pushed back.
/// </summary>
public class VELNOZO_VELNOZOItemBaseWrap
{
	/// <summary>
	/// Run this once per LuaState before any Lua code touches these items. The strings given to
	/// RegFunction and RegVar are the exact keys Lua scripts use, so renaming one here breaks every
	/// script that calls it, even though the C# method keeps its name.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming VELNOZOWidgetBase as the base class lets Lua lookups that miss here fall through to
		// the base class's members. Register that base class as well, or those lookups fail.
		L.BeginClass(typeof(VELNOZO.VELNOZOItemBase), typeof(VELNOZO.VELNOZOWidgetBase));
		// Each RegFunction pairs a Lua key with a static wrapper. Scripts call these with colon
		// syntax, so item:SetIcon(name) arrives with the item at index 1 and name at index 2.
		L.RegFunction("SetIcon", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetIcon));
		L.RegFunction("EnableIconShaderEffect", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.EnableIconShaderEffect));
		L.RegFunction("SetItemCount", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetItemCount));
		L.RegFunction("SetItemCountString", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetItemCountString));
		L.RegFunction("SetItemName", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetItemName));
		L.RegFunction("SetIconQuality", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetIconQuality));
		L.RegFunction("SetActiveSlot", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetActiveSlot));
		L.RegFunction("SetItemID", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetItemID));
		L.RegFunction("GetItemID", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.GetItemID));
		L.RegFunction("SetSeries", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetSeries));
		L.RegFunction("ClearItem", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.ClearItem));
		L.RegFunction("SetCommonFlag", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetCommonFlag));
		L.RegFunction("SetCommonText", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetCommonText));
		L.RegFunction("SetLockFlag", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetLockFlag));
		L.RegFunction("SetIconGray", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetIconGray));
		L.RegFunction("SetIconGrayByIndex", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetIconGrayByIndex));
		L.RegFunction("SetSelectFlag", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetSelectFlag));
		L.RegFunction("SetCenterText", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetCenterText));
		L.RegFunction("SetCenterFlag", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetCenterFlag));
		L.RegFunction("SetBottomLeftFlag", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetBottomLeftFlag));
		L.RegFunction("SetBottomRightFlag", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetBottomRightFlag));
		L.RegFunction("SetTopLeftFlag", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetTopLeftFlag));
		L.RegFunction("SetTopRightFlag", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetTopRightFlag));
		L.RegFunction("SetTopMaskFlag", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetTopMaskFlag));
		L.RegFunction("SetAnimation", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetAnimation));
		L.RegFunction("PlayEffect", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.PlayEffect));
		L.RegFunction("StopAllShaderEffect", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.StopAllShaderEffect));
		L.RegFunction("StopShaderEffect", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.StopShaderEffect));
		L.RegFunction("PlayShaderEffect", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.PlayShaderEffect));
		L.RegFunction("SetClickEvent", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetClickEvent));
		L.RegFunction("SetDataProp", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetDataProp));
		L.RegFunction("SetDataPropArray", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetDataPropArray));
		L.RegFunction("SetCoolDown", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetCoolDown));
		L.RegFunction("SetRaycastFlag", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetRaycastFlag));
		L.RegFunction("ClearLuaTable", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.ClearLuaTable));
		L.RegFunction("SetChildButtonClick", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetChildButtonClick));
		L.RegFunction("SetDataValue", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetDataValue));
		L.RegFunction("SetWidgetKeyValue", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetWidgetKeyValue));
		L.RegFunction("SetDataKeyValue", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.SetDataKeyValue));
		// __eq is the Lua equality metamethod, so item1 == item2 in a script runs op_Equality
		// below instead of a plain userdata identity test.
		L.RegFunction("__eq", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.op_Equality));
		// __tostring points at a shared ToLua helper rather than a wrapper from this class, so
		// tostring(item) and print(item) go through that helper.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar binds a field-like property. Reading item.itemId calls the first function;
		// assigning item.itemId = n calls the second, with the new value at stack index 2.
		L.RegVar("itemId", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.get_itemId), new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.set_itemId));
		L.RegVar("series", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.get_series), new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.set_series));
		L.RegVar("isLock", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.get_isLock), new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.set_isLock));
		L.RegVar("useQualityImageAsBackground", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.get_useQualityImageAsBackground), new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.set_useQualityImageAsBackground));
		L.RegVar("iconImage", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.get_iconImage), new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.set_iconImage));
		L.RegVar("qualityImage", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.get_qualityImage), new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.set_qualityImage));
		L.RegVar("nameText", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.get_nameText), new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.set_nameText));
		L.RegVar("countText", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.get_countText), new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.set_countText));
		L.RegVar("countBackground", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.get_countBackground), new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.set_countBackground));
		// darkColor is exchanged as a UnityEngine.Color value, not as a component reference like
		// the image and text properties above it.
		L.RegVar("darkColor", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.get_darkColor), new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.set_darkColor));
		L.RegVar("templateIndex", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.get_templateIndex), new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.set_templateIndex));
		L.RegVar("coolDownIndex", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.get_coolDownIndex), new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.set_coolDownIndex));
		// itemIndex gets no setter, so Lua can read it, but an assignment from Lua fails instead
		// of reaching the item.
		L.RegVar("itemIndex", new LuaCSFunction(VELNOZO_VELNOZOItemBaseWrap.get_itemIndex), null);
		// Closes the class opened by BeginClass; every function and property for this class has to
		// be registered before this call.
		L.EndClass();
	}

	/// <summary>
	/// Lua call form is item:SetIcon(name). CheckArgsCount counts the item too, so exactly two
	/// values must be on the stack; calling item.SetIcon(name) with a dot leaves only one value and
	/// fails the count check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIcon(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua error when index 1 holds an object of some other type, so a
			// mismatched object never reaches the call below.
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			string icon = ToLua.CheckString(L, 2);
			velnoZoItemBase.SetIcon(icon);
			result = 0;
		}
		catch (Exception e)
		{
			// toluaL_exception turns the caught exception into a Lua error reported to the calling
			// script. This covers failures in the argument checks and exceptions thrown by the
			// item's own SetIcon alike.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableIconShaderEffect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// luaL_checkboolean requires a real boolean, so Lua truthiness does not apply: passing
			// nil or 0 here raises an error rather than counting as false.
			bool bEnable = LuaDLL.luaL_checkboolean(L, 2);
			velnoZoItemBase.EnableIconShaderEffect(bEnable);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetItemCount(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// luaL_checknumber returns a double, and the cast truncates toward zero: 2.9 becomes 2
			// and -1.5 becomes -1. Lua itself coerces a numeric string first, so "12" arrives as
			// 12.
			int count = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoItemBase.SetItemCount(count);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetItemCountString(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// No numeric conversion happens here, unlike SetItemCount; the Lua string reaches the
			// item as it is.
			string countstr = ToLua.CheckString(L, 2);
			velnoZoItemBase.SetItemCountString(countstr);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same two-value pattern as SetIcon, with the item at index 1 and the name text at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetItemName(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			string name = ToLua.CheckString(L, 2);
			velnoZoItemBase.SetItemName(name);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIconQuality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// The quality arrives as a Lua number truncated to int, so 3.0 and 3.6 both become 3.
			int quality = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoItemBase.SetIconQuality(quality);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetActiveSlot(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// A boolean is required; the call form is item:SetActiveSlot(true).
			bool isActiveSlot = LuaDLL.luaL_checkboolean(L, 2);
			velnoZoItemBase.SetActiveSlot(isActiveSlot);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetItemID(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// The id passes through a double before the int cast, so it must lie within the int
			// range to come through intact. The 64-bit series value uses tolua_checkint64 instead.
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoItemBase.SetItemID(id);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetItemID(IntPtr L)
	{
		int result;
		try
		{
			// Only the item is expected, so item:GetItemID() must pass exactly one value.
			ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			int itemID = velnoZoItemBase.GetItemID();
			// One integer is pushed, and returning 1 tells Lua the call yields one result. The
			// itemId property getter reads the member directly rather than calling this method.
			LuaDLL.lua_pushinteger(L, itemID);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSeries(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// tolua_checkint64 reads a 64-bit integer instead of casting a double to int as the
			// other setters do, so the full long range of series is kept when Lua supplies a tolua
			// int64 value.
			long series = LuaDLL.tolua_checkint64(L, 2);
			velnoZoItemBase.SetSeries(series);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearItem(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the item. Passing any extra value fails the count check instead of being
			// ignored.
			ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			velnoZoItemBase.ClearItem();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCommonFlag(IntPtr L)
	{
		int result;
		try
		{
			// Three values: the item, an index and a flag. item:SetCommonFlag(2, 1) arrives as
			// index 2 and showFlag 1.
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			// The flag is an int, not a boolean, so passing true fails luaL_checknumber with a Lua
			// error.
			int showFlag = (int)LuaDLL.luaL_checknumber(L, 3);
			velnoZoItemBase.SetCommonFlag(index, showFlag);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCommonText(IntPtr L)
	{
		int result;
		try
		{
			// Uses the same index argument as SetCommonFlag. The index is truncated from the Lua
			// number, and the text is checked as a string.
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			string text = ToLua.CheckString(L, 3);
			velnoZoItemBase.SetCommonText(index, text);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLockFlag(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// Takes an int flag, while the isLock property setter takes a boolean, so a script
			// passes 1 or 0 here but true or false there.
			int showFlag = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoItemBase.SetLockFlag(showFlag);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIconGray(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// Boolean form of the gray setting for the whole icon; SetIconGrayByIndex adds an
			// index in front of the boolean.
			bool isGray = LuaDLL.luaL_checkboolean(L, 2);
			velnoZoItemBase.SetIconGray(isGray);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIconGrayByIndex(IntPtr L)
	{
		int result;
		try
		{
			// Three values in the order item, index, flag: item:SetIconGrayByIndex(0, true) passes
			// index 0 and isGray true.
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			bool isGray = LuaDLL.luaL_checkboolean(L, 3);
			velnoZoItemBase.SetIconGrayByIndex(index, isGray);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSelectFlag(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// Int flag like the other Set*Flag wrappers; a boolean here fails luaL_checknumber.
			int showFlag = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoItemBase.SetSelectFlag(showFlag);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCenterText(IntPtr L)
	{
		int result;
		try
		{
			// Text counterpart of SetCenterFlag; the string at index 2 is forwarded as is.
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			string text = ToLua.CheckString(L, 2);
			velnoZoItemBase.SetCenterText(text);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCenterFlag(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// Int flag read from index 2 and truncated, so 1.0 and 1.9 both pass 1.
			int showFlag = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoItemBase.SetCenterFlag(showFlag);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBottomLeftFlag(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// Same int-flag pattern as SetCenterFlag; only the member called differs.
			int showFlag = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoItemBase.SetBottomLeftFlag(showFlag);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBottomRightFlag(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// Same int-flag pattern; a non-number at index 2 raises a Lua error before the item is
			// touched.
			int showFlag = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoItemBase.SetBottomRightFlag(showFlag);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTopLeftFlag(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// Same int-flag pattern as the other corner flags.
			int showFlag = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoItemBase.SetTopLeftFlag(showFlag);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTopRightFlag(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// Same int-flag pattern as the other corner flags.
			int showFlag = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoItemBase.SetTopRightFlag(showFlag);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTopMaskFlag(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// Same int-flag pattern; the value is truncated toward zero before the call.
			int showFlag = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoItemBase.SetTopMaskFlag(showFlag);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAnimation(IntPtr L)
	{
		int result;
		try
		{
			// The argument order is track index first, then animation name: item:SetAnimation(0,
			// "idle") passes trackIndex 0 and animName "idle".
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			int trackIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			string animName = ToLua.CheckString(L, 3);
			velnoZoItemBase.SetAnimation(trackIndex, animName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayEffect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// The value is named quality here and reaches PlayEffect as an int truncated from the
			// Lua number.
			int quality = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoItemBase.PlayEffect(quality);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopAllShaderEffect(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the item, so extra arguments fail the count check.
			ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			velnoZoItemBase.StopAllShaderEffect();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopShaderEffect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// Stops the effect for one slot; the slot is a truncated Lua number, so 2.7 passes
			// slot 2.
			int slot = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoItemBase.StopShaderEffect(slot);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayShaderEffect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// Play counterpart to StopShaderEffect, which takes a slot number rather than this
			// index.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoItemBase.PlayShaderEffect(index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetClickEvent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// The Lua function is wrapped as an OnPointerVELNOZOItemBaseDelegate; a value that
			// cannot be converted raises a Lua error.
			VELNOZO.OnPointerVELNOZOItemBaseDelegate callback = (VELNOZO.OnPointerVELNOZOItemBaseDelegate)ToLua.CheckDelegate<VELNOZO.OnPointerVELNOZOItemBaseDelegate>(L, 2);
			// The item receives a delegate that refers to the Lua function, so the function stays
			// reachable from C# after this wrapper returns.
			velnoZoItemBase.SetClickEvent(callback);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetDataProp(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// CheckDataProp converts the value at index 2 into a Lua.DataProp before the item sees
			// it; the false third argument is passed to it unchanged.
			Lua.DataProp prop = ToLua.CheckDataProp(L, 2, false);
			velnoZoItemBase.SetDataProp(prop);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetDataPropArray(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// CheckObjectArray converts the Lua array at index 2 into an object[], whose elements
			// are whatever C# values the Lua entries map to.
			object[] props = ToLua.CheckObjectArray(L, 2);
			velnoZoItemBase.SetDataPropArray(props);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCoolDown(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// Both times come in as doubles and are narrowed to float, in the order current then
			// total: item:SetCoolDown(1.5, 3) passes current 1.5f and total 3f.
			float current = (float)LuaDLL.luaL_checknumber(L, 2);
			float total = (float)LuaDLL.luaL_checknumber(L, 3);
			velnoZoItemBase.SetCoolDown(current, total);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRaycastFlag(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			// A real boolean is required here, so passing 1 raises a Lua error.
			bool show = LuaDLL.luaL_checkboolean(L, 2);
			velnoZoItemBase.SetRaycastFlag(show);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearLuaTable(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the item; the clearing itself happens inside the item's ClearLuaTable.
			ToLua.CheckArgsCount(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			velnoZoItemBase.ClearLuaTable();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Picks one of the item's SetChildButtonClick overloads by argument count and, for four
	/// values, by the types at indexes 3 and 4. The Lua call forms are
	/// item:SetChildButtonClick(index, fn), (index, fn, flag) and (index, fn, flag, interval).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChildButtonClick(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop counts every value on the stack, including the item, so a three-value
			// call is item, index and callback.
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
				int index = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Events.UnityAction callback = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				// With no flag given, this form fills in intelligentMode true and an interval of
				// 100.
				velnoZoItemBase.SetChildButtonClick(index, callback, true, 100);
				result = 0;
			}
			else if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Events.UnityAction<int>, bool>(L, 3))
			{
				// Reached only when index 3 holds a UnityAction<int> and index 4 a boolean. This
				// branch is tested before the plain UnityAction one, so a value accepted by both
				// checks goes to the int-taking overload, which is called without an interval.
				VELNOZO.VELNOZOItemBase velnoZoItemBase2 = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
				int index2 = (int)LuaDLL.luaL_checknumber(L, 2);
				// ToObject and lua_toboolean do no checking of their own, because CheckTypes has
				// already confirmed both types.
				UnityEngine.Events.UnityAction<int> callback = (UnityEngine.Events.UnityAction<int>)ToLua.ToObject(L, 3);
				bool intelligentMode = LuaDLL.lua_toboolean(L, 4);
				velnoZoItemBase2.SetChildButtonClick(index2, callback, intelligentMode);
				result = 0;
			}
			else if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Events.UnityAction, bool>(L, 3))
			{
				VELNOZO.VELNOZOItemBase velnoZoItemBase3 = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
				int index3 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Events.UnityAction callback2 = (UnityEngine.Events.UnityAction)ToLua.ToObject(L, 3);
				bool intelligentMode2 = LuaDLL.lua_toboolean(L, 4);
				// Four values with a parameterless callback pass the interval 100 explicitly, the
				// same value the three-value form uses.
				velnoZoItemBase3.SetChildButtonClick(index3, callback2, intelligentMode2, 100);
				result = 0;
			}
			else if (num == 5)
			{
				VELNOZO.VELNOZOItemBase velnoZoItemBase4 = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
				int index4 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Events.UnityAction callback4 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				bool intelligentMode4 = LuaDLL.luaL_checkboolean(L, 4);
				// The interval is truncated from the Lua number, so 250.9 becomes 250. In the
				// five-value form only a parameterless callback is accepted, and the flag must be
				// a real boolean.
				int interval4 = (int)LuaDLL.luaL_checknumber(L, 5);
				velnoZoItemBase4.SetChildButtonClick(index4, callback4, intelligentMode4, interval4);
				result = 0;
			}
			else
			{
				// Any other count, and four values whose types match neither branch, end up here;
				// a call with two values or six values raises this error naming the method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: VELNOZO.VELNOZOItemBase.SetChildButtonClick");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetDataValue(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			// ToVarObject accepts any Lua value without a type check and passes it on as object,
			// so how the value at index 3 is used is left to the item.
			object obj = ToLua.ToVarObject(L, 3);
			velnoZoItemBase.SetDataValue(index, obj);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetWidgetKeyValue(IntPtr L)
	{
		int result;
		try
		{
			// Four values in the order item, index, value, key. The key comes after the value, so
			// item:SetWidgetKeyValue(1, "x", 7) passes index 1, value "x" and key 7.
			ToLua.CheckArgsCount(L, 4);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			object value = ToLua.ToVarObject(L, 3);
			int key = (int)LuaDLL.luaL_checknumber(L, 4);
			velnoZoItemBase.SetWidgetKeyValue(index, value, key);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetDataKeyValue(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)ToLua.CheckObject<VELNOZO.VELNOZOItemBase>(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			// Same shape as SetDataValue: an index plus an unchecked value, forwarded to
			// SetDataKeyValue instead.
			object value = ToLua.ToVarObject(L, 3);
			velnoZoItemBase.SetDataKeyValue(index, value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. A value that is not a UnityEngine.Object makes the cast
			// throw, and the catch turns that into a Lua error.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's == operator, so a destroyed object compares equal to
			// null, and two references to the same object compare equal.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_itemId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Unlike the method wrappers, field accessors read the item with ToObject. A wrong
			// type throws at the cast, and a missing item leaves obj null so the member access
			// below throws.
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			LuaDLL.lua_pushinteger(L, velnoZoItemBase.itemId);
			result = 1;
		}
		catch (Exception e)
		{
			// The message names the property being read; obj stays null when no item was found,
			// which is the case that message describes.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemId on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_series(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// tolua_pushint64 keeps all 64 bits of series, whereas a Lua double would round values
			// above 2^53.
			LuaDLL.tolua_pushint64(L, velnoZoItemBase.series);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index series on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isLock(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// Pushes a Lua boolean, matching the boolean that set_isLock requires.
			LuaDLL.lua_pushboolean(L, velnoZoItemBase.isLock);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index isLock on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_useQualityImageAsBackground(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// A plain boolean read with the same ToObject-and-cast pattern and no argument count
			// check.
			LuaDLL.lua_pushboolean(L, velnoZoItemBase.useQualityImageAsBackground);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index useQualityImageAsBackground on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_iconImage(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// Casting to UnityEngine.Object selects that overload of Push, so the image component
			// goes through its Unity object path rather than the plain object one.
			ToLua.Push(L, (UnityEngine.Object)velnoZoItemBase.iconImage);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index iconImage on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_qualityImage(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// Same Unity object push as iconImage, but for the quality image field.
			ToLua.Push(L, (UnityEngine.Object)velnoZoItemBase.qualityImage);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index qualityImage on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_nameText(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// Same Unity object push pattern, used here for the name text component.
			ToLua.Push(L, (UnityEngine.Object)velnoZoItemBase.nameText);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index nameText on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_countText(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// Same Unity object push pattern, used here for the count text component.
			ToLua.Push(L, (UnityEngine.Object)velnoZoItemBase.countText);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index countText on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_countBackground(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// Same Unity object push pattern, used here for the count background image.
			ToLua.Push(L, (UnityEngine.Object)velnoZoItemBase.countBackground);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index countBackground on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_darkColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// Color is a struct, so the value Lua holds is detached from the item's field. To
			// change the item's colour, assign a colour back through darkColor.
			ToLua.Push(L, velnoZoItemBase.darkColor);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index darkColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_templateIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// Integer read of templateIndex; set_templateIndex truncates any fractional value
			// written from Lua.
			LuaDLL.lua_pushinteger(L, velnoZoItemBase.templateIndex);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index templateIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_coolDownIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// Integer read of coolDownIndex, the counterpart of set_coolDownIndex.
			LuaDLL.lua_pushinteger(L, velnoZoItemBase.coolDownIndex);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index coolDownIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_itemIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// Backs the read-only itemIndex property, the only accessor in this class without a
			// matching setter.
			LuaDLL.lua_pushinteger(L, velnoZoItemBase.itemIndex);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_itemId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// The new value sits at index 2 and is truncated like the method arguments, so
			// item.itemId = 7.8 stores 7, and assigning nil fails luaL_checknumber.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoItemBase.itemId = num;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemId on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_series(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// Reads the assigned value as a 64-bit integer, mirroring get_series, so the long is
			// not narrowed on the way in.
			long num = LuaDLL.tolua_checkint64(L, 2);
			velnoZoItemBase.series = num;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index series on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isLock(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// Requires a boolean, so item.isLock = 1 raises a Lua error; SetLockFlag is the
			// int-based call.
			bool flag = LuaDLL.luaL_checkboolean(L, 2);
			velnoZoItemBase.isLock = flag;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index isLock on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_useQualityImageAsBackground(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// Boolean assignment with the same strict check, so nil is not accepted as false.
			bool flag = LuaDLL.luaL_checkboolean(L, 2);
			velnoZoItemBase.useQualityImageAsBackground = flag;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index useQualityImageAsBackground on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_iconImage(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// CheckObject requires a VELNOZOImage; any other component type raises a Lua error.
			VELNOZO.VELNOZOImage iconImage = (VELNOZO.VELNOZOImage)ToLua.CheckObject<VELNOZO.VELNOZOImage>(L, 2);
			velnoZoItemBase.iconImage = iconImage;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index iconImage on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_qualityImage(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// Only a UnityEngine.UI.Image is accepted here, while iconImage requires the
			// VELNOZOImage type.
			UnityEngine.UI.Image qualityImage = (UnityEngine.UI.Image)ToLua.CheckObject<UnityEngine.UI.Image>(L, 2);
			velnoZoItemBase.qualityImage = qualityImage;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index qualityImage on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_nameText(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// The assigned value must be a UnityEngine.UI.Text; any other object type raises a Lua
			// error through the catch.
			UnityEngine.UI.Text nameText = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
			velnoZoItemBase.nameText = nameText;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index nameText on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_countText(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// Same UnityEngine.UI.Text requirement as nameText.
			UnityEngine.UI.Text countText = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
			velnoZoItemBase.countText = countText;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index countText on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_countBackground(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// Same UnityEngine.UI.Image requirement as qualityImage.
			UnityEngine.UI.Image countBackground = (UnityEngine.UI.Image)ToLua.CheckObject<UnityEngine.UI.Image>(L, 2);
			velnoZoItemBase.countBackground = countBackground;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index countBackground on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_darkColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// ToColor converts the Lua colour at index 2 into a UnityEngine.Color struct, which is
			// then stored by value in the item's field.
			UnityEngine.Color darkColor = ToLua.ToColor(L, 2);
			velnoZoItemBase.darkColor = darkColor;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index darkColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_templateIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// Truncated int, so item.templateIndex = 2.5 stores 2.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoItemBase.templateIndex = num;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index templateIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_coolDownIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VELNOZO.VELNOZOItemBase velnoZoItemBase = (VELNOZO.VELNOZOItemBase)obj;
			// Truncated int like templateIndex; a non-number raises a Lua error before the field
			// changes.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			velnoZoItemBase.coolDownIndex = num;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index coolDownIndex on a nil value");
		}
		return result;
	}
}
