/*
 * Exposes the static and instance members of Framework.GameInterface to Lua through tolua.
 * Register binds each Lua-visible name to a private static callback. Each callback reads its
 * arguments off the Lua stack, calls the matching GameInterface member, pushes any result and
 * returns how many values it pushed. Every callback reads all of its arguments before it calls
 * into the engine, so an argument that fails its check raises a Lua error before the engine member
 * runs. Callbacks backed by several overloads choose one by argument count, and PlayEffect also by
 * argument types. C# exceptions are handed to toluaL_exception rather than left to escape.
 */
using LuaInterface;
using System;

/// <summary>
/// Holds no state; every member is static. The strings given to RegFunction are the names Lua code
/// sees. Changing one changes the Lua API even if the C# method keeps its name.
/// </summary>
public class Framework_GameInterfaceWrap
{
	/// <summary>
	/// Binds every exported member into the Lua class table for Framework.GameInterface. All
	/// callbacks here are only reachable from Lua after this has run on the state.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming Common.Singleton<Framework.GameInterface> as the base type links this class table
		// to the base's table for inheritance on the Lua side. Every RegFunction below has to sit
		// between this call and EndClass, because the pair scopes the registrations to this class.
		L.BeginClass(typeof(Framework.GameInterface), typeof(Common.Singleton<Framework.GameInterface>));
		// Each Lua name matches its C# callback name one to one. The sound group members come
		// first, then effects, device queries and notifications, but order has no effect on
		// behaviour.
		L.RegFunction("SoundManager_SetListenerPosition", SoundManager_SetListenerPosition);
		L.RegFunction("SoundManager_SetListenerActive", SoundManager_SetListenerActive);
		L.RegFunction("SoundManager_StopEffect", SoundManager_StopEffect);
		L.RegFunction("SoundManager_GetAudioByUGUID", SoundManager_GetAudioByUGUID);
		L.RegFunction("SoundManager_FadeOutStopEffect", SoundManager_FadeOutStopEffect);
		L.RegFunction("SoundManager_SetMute", SoundManager_SetMute);
		L.RegFunction("SoundManager_SetBgMusicMute", SoundManager_SetBgMusicMute);
		L.RegFunction("SoundManager_IsMute", SoundManager_IsMute);
		L.RegFunction("SoundManager_SetVolumeWeight", SoundManager_SetVolumeWeight);
		L.RegFunction("SoundManager_SetVolume", SoundManager_SetVolume);
		L.RegFunction("SoundManager_StopGroup", SoundManager_StopGroup);
		L.RegFunction("SoundManager_SetFloatParams", SoundManager_SetFloatParams);
		L.RegFunction("SoundManager_GetFloatParams", SoundManager_GetFloatParams);
		L.RegFunction("SoundManager_SetGroupVolume", SoundManager_SetGroupVolume);
		L.RegFunction("SoundManager_GetGroupVolume", SoundManager_GetGroupVolume);
		L.RegFunction("SoundManager_PlaySound", SoundManager_PlaySound);
		L.RegFunction("SoundManager_PlaySceneSound", SoundManager_PlaySceneSound);
		L.RegFunction("SoundManager_ClearGroupAudio", SoundManager_ClearGroupAudio);
		L.RegFunction("SoundManager_TransitionToSnapshot", SoundManager_TransitionToSnapshot);
		L.RegFunction("SetSoundLanguageInfo", SetSoundLanguageInfo);
		L.RegFunction("SetClickAction", SetClickAction);
		L.RegFunction("StopEffect", StopEffect);
		L.RegFunction("PlayEffect", PlayEffect);
		L.RegFunction("SleepEffect", SleepEffect);
		L.RegFunction("SetEffectAnimation", SetEffectAnimation);
		L.RegFunction("StopAllEffect", StopAllEffect);
		L.RegFunction("LockDragonEntityUpdate", LockDragonEntityUpdate);
		L.RegFunction("SetSystemCopyBuffer", SetSystemCopyBuffer);
		L.RegFunction("GetSystemCopyBuffer", GetSystemCopyBuffer);
		L.RegFunction("SetCustomArea", SetCustomArea);
		L.RegFunction("GetDeviceOrientation", GetDeviceOrientation);
		L.RegFunction("SetScreenOrientation", SetScreenOrientation);
		L.RegFunction("ChangeScreen", ChangeScreen);
		L.RegFunction("ClearAssetPoolCache", ClearAssetPoolCache);
		L.RegFunction("GetJobWorkerCount", GetJobWorkerCount);
		L.RegFunction("SetJobWorkerCount", SetJobWorkerCount);
		L.RegFunction("CloseScreenSlash", CloseScreenSlash);
		L.RegFunction("OpenURL", OpenURL);
		L.RegFunction("ReleaseCloudMaskRT", ReleaseCloudMaskRT);
		L.RegFunction("replaceencode", replaceencode);
		L.RegFunction("setEnableFileLog", setEnableFileLog);
		L.RegFunction("pcCopyLogToDesktop", pcCopyLogToDesktop);
		L.RegFunction("SimulationClickOneButton", SimulationClickOneButton);
		L.RegFunction("GetChildRotation", GetChildRotation);
		L.RegFunction("GetChildEulerAngle", GetChildEulerAngle);
		L.RegFunction("WriteLogContentToFile", WriteLogContentToFile);
		L.RegFunction("SetErrLogCallback", SetErrLogCallback);
		L.RegFunction("ReplaceSpine", ReplaceSpine);
		L.RegFunction("ReplaceIcon", ReplaceIcon);
		L.RegFunction("ReplaceSound", ReplaceSound);
		L.RegFunction("ReplaceEffect", ReplaceEffect);
		L.RegFunction("SetBeautifyTone", SetBeautifyTone);
		L.RegFunction("InitPhysics", InitPhysics);
		L.RegFunction("SetSingeFrameSpineDisableRefresh", SetSingeFrameSpineDisableRefresh);
		L.RegFunction("GetAllEntity", GetAllEntity);
		L.RegFunction("InitShowFinalFantasy", InitShowFinalFantasy);
		L.RegFunction("StartupApplication", StartupApplication);
		L.RegFunction("EnterGameState", EnterGameState);
		L.RegFunction("QuitApplication", QuitApplication);
		L.RegFunction("SetGlobalLOD", SetGlobalLOD);
		L.RegFunction("SetGlobalLODDefaultValue", SetGlobalLODDefaultValue);
		L.RegFunction("GetDeviceName", GetDeviceName);
		L.RegFunction("GetSystemMemorySize", GetSystemMemorySize);
		L.RegFunction("GetProcessorFrequency", GetProcessorFrequency);
		L.RegFunction("StringToLower", StringToLower);
		L.RegFunction("GetDeviceModel", GetDeviceModel);
		L.RegFunction("GetDeviceUniqueIdentifier", GetDeviceUniqueIdentifier);
		L.RegFunction("GetBatteryInfo", GetBatteryInfo);
		L.RegFunction("GetOperatingSystem", GetOperatingSystem);
		L.RegFunction("GetRuntimePlatformStr", GetRuntimePlatformStr);
		L.RegFunction("SetBuglyUserID", SetBuglyUserID);
		L.RegFunction("SetBuglySceceID", SetBuglySceceID);
		L.RegFunction("GetIMEI", GetIMEI);
		L.RegFunction("GetVersion", GetVersion);
		L.RegFunction("GetRAMTotalSpace", GetRAMTotalSpace);
		L.RegFunction("GetRAMFreeSpace", GetRAMFreeSpace);
		L.RegFunction("GetROMTotalSpace", GetROMTotalSpace);
		L.RegFunction("GetROMFreeSpace", GetROMFreeSpace);
		L.RegFunction("GetSystemVersion", GetSystemVersion);
		L.RegFunction("GetDeviceBrand", GetDeviceBrand);
		L.RegFunction("GetSystemModel", GetSystemModel);
		L.RegFunction("GetAPILevel", GetAPILevel);
		L.RegFunction("Profiler_Enable", Profiler_Enable);
		L.RegFunction("ProfilerSample_Init", ProfilerSample_Init);
		L.RegFunction("SendHorseLampMessage", SendHorseLampMessage);
		L.RegFunction("SendMidHorseLampMessage", SendMidHorseLampMessage);
		L.RegFunction("SendSystemNotify", SendSystemNotify);
		L.RegFunction("SendSystemNotifyMergeMsg", SendSystemNotifyMergeMsg);
		L.RegFunction("SendPlayerNotify", SendPlayerNotify);
		L.RegFunction("SendPlayerColorNotify", SendPlayerColorNotify);
		L.RegFunction("SendPlayerNotifyMergeMsg", SendPlayerNotifyMergeMsg);
		L.RegFunction("SendPlayerWarning", SendPlayerWarning);
		L.RegFunction("SendAddMoneyNotify", SendAddMoneyNotify);
		L.RegFunction("SendPlayerEXPCrit", SendPlayerEXPCrit);
		L.RegFunction("SendPlayerComnon", SendPlayerComnon);
		L.RegFunction("SendServerErrorOnEditor", SendServerErrorOnEditor);
		L.RegFunction("SetMoneyMsgShowState", SetMoneyMsgShowState);
		L.RegFunction("GetSystemMsgWidget", GetSystemMsgWidget);
		L.RegFunction("CloseHorseRaceLampMsg", CloseHorseRaceLampMsg);
		// Maps Lua's tostring on a GameInterface value to tolua's generic object-to-string helper.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Closes the class opened by BeginClass; registrations after this point would not belong
		// to GameInterface.
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method so ahead-of-time compiled builds can hand it to native
	/// Lua as a function pointer; every callback below carries it for the same reason. The int
	/// returned is the number of results left on the stack, 0 here because the engine member
	/// returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_SetListenerPosition(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises an error unless exactly one argument was passed. A
			// colon-syntax call adds the class table as an extra first argument and fails here, so
			// static members like this one must be called with a dot.
			ToLua.CheckArgsCount(L, 1);
			// ToVector3 reads argument 1 as a Lua Vector3 value and converts it to
			// UnityEngine.Vector3 before the engine call.
			Framework.GameInterface.SoundManager_SetListenerPosition(ToLua.ToVector3(L, 1));
			return 0;
		}
		catch(Exception e)
		{
			// Converts the C# exception into a Lua error raised in the calling Lua code, where
			// pcall can catch it. Every callback ends with this same handler.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_SetListenerActive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// luaL_checkboolean raises a type error unless argument 1 is a boolean. Lua truthiness
			// is not applied, so nil or 0 is an error rather than false.
			Framework.GameInterface.SoundManager_SetListenerActive(LuaDLL.luaL_checkboolean(L, 1));
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_StopEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// luaL_checknumber yields a double, and the int cast drops the fraction toward zero:
			// 7.9 arrives as 7 and -7.9 as -7. Every int parameter in this class is converted the
			// same way.
			Framework.GameInterface.SoundManager_StopEffect((int)LuaDLL.luaL_checknumber(L, 1));
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_GetAudioByUGUID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The id is truncated to int exactly as in SoundManager_StopEffect before the lookup.
			UnityEngine.AudioSource o = Framework.GameInterface.SoundManager_GetAudioByUGUID((int)LuaDLL.luaL_checknumber(L, 1));
			// PushSealed pushes the AudioSource under its exact type without a runtime type
			// lookup, which works because AudioSource is a sealed class. One value is pushed,
			// hence the return of 1.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_FadeOutStopEffect(IntPtr L)
	{
		try
		{
			// All three arguments are required, including the callback at position 3.
			ToLua.CheckArgsCount(L, 3);
			int uGUID;
			uGUID = (int)LuaDLL.luaL_checknumber(L, 1);
			float time;
			// The double is narrowed to float, so 0.1 arrives as roughly 0.100000001.
			time = (float)LuaDLL.luaL_checknumber(L, 2);
			System.Action cb;
			// CheckDelegate wraps the Lua function at position 3 as a System.Action, so the engine
			// can invoke it later from C#.
			cb = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
			Framework.GameInterface.SoundManager_FadeOutStopEffect(uGUID, time, cb);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_SetMute(IntPtr L)
	{
		try
		{
			// Both arguments are required and are read left to right. A non-boolean second
			// argument raises an error after the group is read but before SetMute runs, so nothing
			// changes.
			ToLua.CheckArgsCount(L, 2);
			int group;
			group = (int)LuaDLL.luaL_checknumber(L, 1);
			bool v;
			v = LuaDLL.luaL_checkboolean(L, 2);
			Framework.GameInterface.SoundManager_SetMute(group, v);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_SetBgMusicMute(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Takes a single boolean, so no group is involved, unlike SoundManager_SetMute.
			Framework.GameInterface.SoundManager_SetBgMusicMute(LuaDLL.luaL_checkboolean(L, 1));
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_IsMute(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The group is truncated to int before the query.
			bool o = Framework.GameInterface.SoundManager_IsMute((int)LuaDLL.luaL_checknumber(L, 1));
			// The C# bool becomes a real Lua boolean, so Lua can test it directly.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_SetVolumeWeight(IntPtr L)
	{
		try
		{
			// Group then weight, both required.
			ToLua.CheckArgsCount(L, 2);
			int group;
			group = (int)LuaDLL.luaL_checknumber(L, 1);
			float weight;
			// The weight is narrowed to float, as with every float parameter here.
			weight = (float)LuaDLL.luaL_checknumber(L, 2);
			Framework.GameInterface.SoundManager_SetVolumeWeight(group, weight);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_SetVolume(IntPtr L)
	{
		try
		{
			// Reads the same group and float pair as SoundManager_SetVolumeWeight; only the
			// GameInterface member receiving them differs.
			ToLua.CheckArgsCount(L, 2);
			int group;
			group = (int)LuaDLL.luaL_checknumber(L, 1);
			float weight;
			weight = (float)LuaDLL.luaL_checknumber(L, 2);
			Framework.GameInterface.SoundManager_SetVolume(group, weight);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_StopGroup(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Takes one group id truncated to int.
			Framework.GameInterface.SoundManager_StopGroup((int)LuaDLL.luaL_checknumber(L, 1));
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_SetFloatParams(IntPtr L)
	{
		try
		{
			// Lua argument order is group, parameter name, value, and all three are required.
			ToLua.CheckArgsCount(L, 3);
			int group;
			group = (int)LuaDLL.luaL_checknumber(L, 1);
			string paramsName;
			// CheckString expects a string at position 2; the name is forwarded unchanged.
			paramsName = ToLua.CheckString(L, 2);
			float value;
			value = (float)LuaDLL.luaL_checknumber(L, 3);
			Framework.GameInterface.SoundManager_SetFloatParams(group, paramsName, value);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_GetFloatParams(IntPtr L)
	{
		try
		{
			// Group and name are read exactly as in SoundManager_SetFloatParams, without the
			// value.
			ToLua.CheckArgsCount(L, 2);
			int group;
			group = (int)LuaDLL.luaL_checknumber(L, 1);
			string paramsName;
			paramsName = ToLua.CheckString(L, 2);
			float o = Framework.GameInterface.SoundManager_GetFloatParams(group, paramsName);
			// lua_pushnumber widens the float result to a Lua number, so a stored 0.3f comes back
			// as about 0.30000001192 rather than exactly 0.3. Compare such values in Lua with a
			// tolerance.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_SetGroupVolume(IntPtr L)
	{
		try
		{
			// Group then volume, both required; the volume is narrowed to float.
			ToLua.CheckArgsCount(L, 2);
			int group;
			group = (int)LuaDLL.luaL_checknumber(L, 1);
			float volume;
			volume = (float)LuaDLL.luaL_checknumber(L, 2);
			Framework.GameInterface.SoundManager_SetGroupVolume(group, volume);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_GetGroupVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The group is truncated to int; the float result is widened to a Lua number.
			float o = Framework.GameInterface.SoundManager_GetGroupVolume((int)LuaDLL.luaL_checknumber(L, 1));
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_PlaySound(IntPtr L)
	{
		try
		{
			// The overload is chosen only by how many arguments Lua passed, from 2 up to 8. Each
			// extra argument maps to the next parameter in a fixed order: group, volume, loop,
			// interval, number, intervalVar, allowForbid, cb. To set a later one, every earlier
			// one must be given. For example, a call with 3, 0.5, true has count 3 and reaches the
			// loop overload.
			int count;
			count = LuaDLL.lua_gettop(L);
			// Two arguments: only group and volume reach the engine.
			if (count == 2)
			{
				int group;
				group = (int)LuaDLL.luaL_checknumber(L, 1);
				float volume;
				volume = (float)LuaDLL.luaL_checknumber(L, 2);
				int o = Framework.GameInterface.SoundManager_PlaySound(group, volume);
				// The engine's int result is pushed as a Lua integer. Every branch pushes exactly
				// one value, matching its return of 1.
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				int group;
				group = (int)LuaDLL.luaL_checknumber(L, 1);
				float volume;
				volume = (float)LuaDLL.luaL_checknumber(L, 2);
				bool loop;
				// From three arguments on, position 3 must be a boolean. A nil passed as a
				// placeholder is an error, not false.
				loop = LuaDLL.luaL_checkboolean(L, 3);
				int o = Framework.GameInterface.SoundManager_PlaySound(group, volume, loop);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				int group;
				group = (int)LuaDLL.luaL_checknumber(L, 1);
				float volume;
				volume = (float)LuaDLL.luaL_checknumber(L, 2);
				bool loop;
				loop = LuaDLL.luaL_checkboolean(L, 3);
				float interval;
				// Position 4 is a float interval; a Lua integer such as 2 arrives as 2.0f.
				interval = (float)LuaDLL.luaL_checknumber(L, 4);
				int o = Framework.GameInterface.SoundManager_PlaySound(group, volume, loop, interval);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5)
			{
				int group;
				group = (int)LuaDLL.luaL_checknumber(L, 1);
				float volume;
				volume = (float)LuaDLL.luaL_checknumber(L, 2);
				bool loop;
				loop = LuaDLL.luaL_checkboolean(L, 3);
				float interval;
				interval = (float)LuaDLL.luaL_checknumber(L, 4);
				int number;
				// Position 5 is truncated to int, so 3.6 becomes 3.
				number = (int)LuaDLL.luaL_checknumber(L, 5);
				int o = Framework.GameInterface.SoundManager_PlaySound(group, volume, loop, interval, number);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6)
			{
				int group;
				group = (int)LuaDLL.luaL_checknumber(L, 1);
				float volume;
				volume = (float)LuaDLL.luaL_checknumber(L, 2);
				bool loop;
				loop = LuaDLL.luaL_checkboolean(L, 3);
				float interval;
				interval = (float)LuaDLL.luaL_checknumber(L, 4);
				int number;
				number = (int)LuaDLL.luaL_checknumber(L, 5);
				float intervalVar;
				// Position 6 is a second float, intervalVar.
				intervalVar = (float)LuaDLL.luaL_checknumber(L, 6);
				int o = Framework.GameInterface.SoundManager_PlaySound(group, volume, loop, interval, number, intervalVar);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 7)
			{
				int group;
				group = (int)LuaDLL.luaL_checknumber(L, 1);
				float volume;
				volume = (float)LuaDLL.luaL_checknumber(L, 2);
				bool loop;
				loop = LuaDLL.luaL_checkboolean(L, 3);
				float interval;
				interval = (float)LuaDLL.luaL_checknumber(L, 4);
				int number;
				number = (int)LuaDLL.luaL_checknumber(L, 5);
				float intervalVar;
				intervalVar = (float)LuaDLL.luaL_checknumber(L, 6);
				bool allowForbid;
				// Position 7 is a boolean here, unlike SoundManager_PlaySceneSound, where it is a
				// float.
				allowForbid = LuaDLL.luaL_checkboolean(L, 7);
				int o = Framework.GameInterface.SoundManager_PlaySound(group, volume, loop, interval, number, intervalVar, allowForbid);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 8)
			{
				int group;
				group = (int)LuaDLL.luaL_checknumber(L, 1);
				float volume;
				volume = (float)LuaDLL.luaL_checknumber(L, 2);
				bool loop;
				loop = LuaDLL.luaL_checkboolean(L, 3);
				float interval;
				interval = (float)LuaDLL.luaL_checknumber(L, 4);
				int number;
				number = (int)LuaDLL.luaL_checknumber(L, 5);
				float intervalVar;
				intervalVar = (float)LuaDLL.luaL_checknumber(L, 6);
				bool allowForbid;
				allowForbid = LuaDLL.luaL_checkboolean(L, 7);
				System.Action<UnityEngine.AudioSource, float> cb;
				// The Lua function at position 8 becomes an Action taking the AudioSource and a
				// float.
				cb = (System.Action<UnityEngine.AudioSource, float>)ToLua.CheckDelegate<System.Action<UnityEngine.AudioSource, float>>(L, 8);
				int o = Framework.GameInterface.SoundManager_PlaySound(group, volume, loop, interval, number, intervalVar, allowForbid, cb);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			// Reached for 0, 1 or more than 8 arguments; luaL_throw raises a Lua error naming the
			// member.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.GameInterface.SoundManager_PlaySound");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_PlaySceneSound(IntPtr L)
	{
		try
		{
			int count;
			// Uses the same count-driven dispatch as SoundManager_PlaySound over 2 to 11
			// arguments, with the same first six parameters. After intervalVar the tail differs:
			// maxCanPlayDis, unitTag, replaceSoundDistance, ignoreGroupLimit, then a callback. An
			// argument list written for one function is therefore not valid for the other beyond
			// six arguments.
			count = LuaDLL.lua_gettop(L);
			// Two arguments: group and volume only.
			if (count == 2)
			{
				int group;
				group = (int)LuaDLL.luaL_checknumber(L, 1);
				float volume;
				volume = (float)LuaDLL.luaL_checknumber(L, 2);
				int o = Framework.GameInterface.SoundManager_PlaySceneSound(group, volume);
				// Each branch pushes the engine's int result and returns 1.
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				int group;
				group = (int)LuaDLL.luaL_checknumber(L, 1);
				float volume;
				volume = (float)LuaDLL.luaL_checknumber(L, 2);
				bool loop;
				loop = LuaDLL.luaL_checkboolean(L, 3);
				int o = Framework.GameInterface.SoundManager_PlaySceneSound(group, volume, loop);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				int group;
				group = (int)LuaDLL.luaL_checknumber(L, 1);
				float volume;
				volume = (float)LuaDLL.luaL_checknumber(L, 2);
				bool loop;
				loop = LuaDLL.luaL_checkboolean(L, 3);
				float interval;
				interval = (float)LuaDLL.luaL_checknumber(L, 4);
				int o = Framework.GameInterface.SoundManager_PlaySceneSound(group, volume, loop, interval);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5)
			{
				int group;
				group = (int)LuaDLL.luaL_checknumber(L, 1);
				float volume;
				volume = (float)LuaDLL.luaL_checknumber(L, 2);
				bool loop;
				loop = LuaDLL.luaL_checkboolean(L, 3);
				float interval;
				interval = (float)LuaDLL.luaL_checknumber(L, 4);
				int number;
				number = (int)LuaDLL.luaL_checknumber(L, 5);
				int o = Framework.GameInterface.SoundManager_PlaySceneSound(group, volume, loop, interval, number);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6)
			{
				int group;
				group = (int)LuaDLL.luaL_checknumber(L, 1);
				float volume;
				volume = (float)LuaDLL.luaL_checknumber(L, 2);
				bool loop;
				loop = LuaDLL.luaL_checkboolean(L, 3);
				float interval;
				interval = (float)LuaDLL.luaL_checknumber(L, 4);
				int number;
				number = (int)LuaDLL.luaL_checknumber(L, 5);
				float intervalVar;
				intervalVar = (float)LuaDLL.luaL_checknumber(L, 6);
				int o = Framework.GameInterface.SoundManager_PlaySceneSound(group, volume, loop, interval, number, intervalVar);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 7)
			{
				int group;
				group = (int)LuaDLL.luaL_checknumber(L, 1);
				float volume;
				volume = (float)LuaDLL.luaL_checknumber(L, 2);
				bool loop;
				loop = LuaDLL.luaL_checkboolean(L, 3);
				float interval;
				interval = (float)LuaDLL.luaL_checknumber(L, 4);
				int number;
				number = (int)LuaDLL.luaL_checknumber(L, 5);
				float intervalVar;
				intervalVar = (float)LuaDLL.luaL_checknumber(L, 6);
				float maxCanPlayDis;
				// Position 7 is a float distance, where SoundManager_PlaySound expects a boolean.
				maxCanPlayDis = (float)LuaDLL.luaL_checknumber(L, 7);
				int o = Framework.GameInterface.SoundManager_PlaySceneSound(group, volume, loop, interval, number, intervalVar, maxCanPlayDis);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 8)
			{
				int group;
				group = (int)LuaDLL.luaL_checknumber(L, 1);
				float volume;
				volume = (float)LuaDLL.luaL_checknumber(L, 2);
				bool loop;
				loop = LuaDLL.luaL_checkboolean(L, 3);
				float interval;
				interval = (float)LuaDLL.luaL_checknumber(L, 4);
				int number;
				number = (int)LuaDLL.luaL_checknumber(L, 5);
				float intervalVar;
				intervalVar = (float)LuaDLL.luaL_checknumber(L, 6);
				float maxCanPlayDis;
				maxCanPlayDis = (float)LuaDLL.luaL_checknumber(L, 7);
				int unitTag;
				// Position 8 is truncated to int.
				unitTag = (int)LuaDLL.luaL_checknumber(L, 8);
				int o = Framework.GameInterface.SoundManager_PlaySceneSound(group, volume, loop, interval, number, intervalVar, maxCanPlayDis, unitTag);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 9)
			{
				int group;
				group = (int)LuaDLL.luaL_checknumber(L, 1);
				float volume;
				volume = (float)LuaDLL.luaL_checknumber(L, 2);
				bool loop;
				loop = LuaDLL.luaL_checkboolean(L, 3);
				float interval;
				interval = (float)LuaDLL.luaL_checknumber(L, 4);
				int number;
				number = (int)LuaDLL.luaL_checknumber(L, 5);
				float intervalVar;
				intervalVar = (float)LuaDLL.luaL_checknumber(L, 6);
				float maxCanPlayDis;
				maxCanPlayDis = (float)LuaDLL.luaL_checknumber(L, 7);
				int unitTag;
				unitTag = (int)LuaDLL.luaL_checknumber(L, 8);
				float replaceSoundDistance;
				// Position 9 is a float distance.
				replaceSoundDistance = (float)LuaDLL.luaL_checknumber(L, 9);
				int o = Framework.GameInterface.SoundManager_PlaySceneSound(group, volume, loop, interval, number, intervalVar, maxCanPlayDis, unitTag, replaceSoundDistance);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 10)
			{
				int group;
				group = (int)LuaDLL.luaL_checknumber(L, 1);
				float volume;
				volume = (float)LuaDLL.luaL_checknumber(L, 2);
				bool loop;
				loop = LuaDLL.luaL_checkboolean(L, 3);
				float interval;
				interval = (float)LuaDLL.luaL_checknumber(L, 4);
				int number;
				number = (int)LuaDLL.luaL_checknumber(L, 5);
				float intervalVar;
				intervalVar = (float)LuaDLL.luaL_checknumber(L, 6);
				float maxCanPlayDis;
				maxCanPlayDis = (float)LuaDLL.luaL_checknumber(L, 7);
				int unitTag;
				unitTag = (int)LuaDLL.luaL_checknumber(L, 8);
				float replaceSoundDistance;
				replaceSoundDistance = (float)LuaDLL.luaL_checknumber(L, 9);
				bool ignoreGroupLimit;
				// Position 10 must be a boolean.
				ignoreGroupLimit = LuaDLL.luaL_checkboolean(L, 10);
				int o = Framework.GameInterface.SoundManager_PlaySceneSound(group, volume, loop, interval, number, intervalVar, maxCanPlayDis, unitTag, replaceSoundDistance, ignoreGroupLimit);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 11)
			{
				int group;
				group = (int)LuaDLL.luaL_checknumber(L, 1);
				float volume;
				volume = (float)LuaDLL.luaL_checknumber(L, 2);
				bool loop;
				loop = LuaDLL.luaL_checkboolean(L, 3);
				float interval;
				interval = (float)LuaDLL.luaL_checknumber(L, 4);
				int number;
				number = (int)LuaDLL.luaL_checknumber(L, 5);
				float intervalVar;
				intervalVar = (float)LuaDLL.luaL_checknumber(L, 6);
				float maxCanPlayDis;
				maxCanPlayDis = (float)LuaDLL.luaL_checknumber(L, 7);
				int unitTag;
				unitTag = (int)LuaDLL.luaL_checknumber(L, 8);
				float replaceSoundDistance;
				replaceSoundDistance = (float)LuaDLL.luaL_checknumber(L, 9);
				bool ignoreGroupLimit;
				ignoreGroupLimit = LuaDLL.luaL_checkboolean(L, 10);
				System.Action<UnityEngine.AudioSource, float> checkCB;
				// The Lua function at position 11 becomes an Action taking the AudioSource and a
				// float.
				checkCB = (System.Action<UnityEngine.AudioSource, float>)ToLua.CheckDelegate<System.Action<UnityEngine.AudioSource, float>>(L, 11);
				int o = Framework.GameInterface.SoundManager_PlaySceneSound(group, volume, loop, interval, number, intervalVar, maxCanPlayDis, unitTag, replaceSoundDistance, ignoreGroupLimit, checkCB);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			// Reached for 0, 1 or more than 11 arguments.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.GameInterface.SoundManager_PlaySceneSound");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_ClearGroupAudio(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// One group id, truncated to int.
			Framework.GameInterface.SoundManager_ClearGroupAudio((int)LuaDLL.luaL_checknumber(L, 1));
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundManager_TransitionToSnapshot(IntPtr L)
	{
		try
		{
			// All three are required: snapshot id, time and play flag. For example, 2, 1.5, true
			// arrive unchanged as int 2, float 1.5 and true.
			ToLua.CheckArgsCount(L, 3);
			int SnapshotId;
			SnapshotId = (int)LuaDLL.luaL_checknumber(L, 1);
			float time;
			time = (float)LuaDLL.luaL_checknumber(L, 2);
			bool play;
			play = LuaDLL.luaL_checkboolean(L, 3);
			Framework.GameInterface.SoundManager_TransitionToSnapshot(SnapshotId, time, play);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSoundLanguageInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int SystemLan;
			SystemLan = (int)LuaDLL.luaL_checknumber(L, 1);
			string[] LanTable;
			// CheckStringArray converts the value at position 2 into a C# string array, which is
			// forwarded with the int at position 1.
			LanTable = ToLua.CheckStringArray(L, 2);
			Framework.GameInterface.SetSoundLanguageInfo(SystemLan, LanTable);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetClickAction(IntPtr L)
	{
		try
		{
			// Zero arguments are required. Any passed value, even an explicit nil, counts toward
			// the total and raises an error.
			ToLua.CheckArgsCount(L, 0);
			Framework.GameInterface.SetClickAction();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopEffect(IntPtr L)
	{
		try
		{
			int count;
			// One argument stops by id; two add a float delay. Count alone decides, so passing nil
			// as the delay still counts as two and then fails luaL_checknumber.
			count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Framework.GameInterface.StopEffect((int)LuaDLL.luaL_checknumber(L, 1));
				return 0;
			}
			else if (count == 2)
			{
				int uGUID;
				uGUID = (int)LuaDLL.luaL_checknumber(L, 1);
				float delay;
				delay = (float)LuaDLL.luaL_checknumber(L, 2);
				Framework.GameInterface.StopEffect(uGUID, delay);
				return 0;
			}
			// Zero or more than two arguments end here.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.GameInterface.StopEffect");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayEffect(IntPtr L)
	{
		try
		{
			int count;
			// Dispatch uses both count and argument types, and branches are tested in order, so
			// the first match wins. With two arguments, a number then a Vector3 selects the
			// position overload, and a Transform then a number selects the Transform overload. Any
			// other pair falls through to the error.
			count = LuaDLL.lua_gettop(L);
			if (count == 2 && TypeChecker.CheckTypes<int, UnityEngine.Vector3>(L, 1))
			{
				int effectID;
				// lua_tonumber is used unchecked because CheckTypes has already confirmed the
				// type.
				effectID = (int)LuaDLL.lua_tonumber(L, 1);
				UnityEngine.Vector3 pos;
				pos = ToLua.ToVector3(L, 2);
				int o = Framework.GameInterface.PlayEffect(effectID, pos);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform, int>(L, 1))
			{
				UnityEngine.Transform trans;
				// ToObject returns the userdata's object, cast to Transform after CheckTypes
				// matched it.
				trans = (UnityEngine.Transform)ToLua.ToObject(L, 1);
				int effectID;
				effectID = (int)LuaDLL.lua_tonumber(L, 2);
				Framework.GameInterface.PlayEffect(trans, effectID);
				// The Transform overload returns nothing to Lua, so this branch returns 0 and the
				// caller gets no value.
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<float>(L, 3))
			{
				int effectID;
				effectID = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3 pos;
				pos = ToLua.ToVector3(L, 2);
				float size;
				size = (float)LuaDLL.lua_tonumber(L, 3);
				int o = Framework.GameInterface.PlayEffect(effectID, pos, size);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.Vector3>(L, 3))
			{
				int effectID;
				effectID = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3 pos;
				pos = ToLua.ToVector3(L, 2);
				UnityEngine.Vector3 rot;
				rot = ToLua.ToVector3(L, 3);
				int o = Framework.GameInterface.PlayEffect(effectID, pos, rot);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				int effectID;
				effectID = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3 pos;
				pos = ToLua.ToVector3(L, 2);
				UnityEngine.Vector3 rot;
				rot = ToLua.ToVector3(L, 3);
				float size;
				size = (float)LuaDLL.luaL_checknumber(L, 4);
				int o = Framework.GameInterface.PlayEffect(effectID, pos, rot, size);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			// Counts other than 2, 3 or 4, and type combinations no branch accepts, end here.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.GameInterface.PlayEffect");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SleepEffect(IntPtr L)
	{
		try
		{
			// Id then a boolean sleep flag, both required.
			ToLua.CheckArgsCount(L, 2);
			int uGUID;
			uGUID = (int)LuaDLL.luaL_checknumber(L, 1);
			bool sleep;
			sleep = LuaDLL.luaL_checkboolean(L, 2);
			Framework.GameInterface.SleepEffect(uGUID, sleep);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetEffectAnimation(IntPtr L)
	{
		try
		{
			// Order is uGUID, animRes, play; both ids are truncated to int.
			ToLua.CheckArgsCount(L, 3);
			int uGUID;
			uGUID = (int)LuaDLL.luaL_checknumber(L, 1);
			int animRes;
			animRes = (int)LuaDLL.luaL_checknumber(L, 2);
			bool play;
			play = LuaDLL.luaL_checkboolean(L, 3);
			Framework.GameInterface.SetEffectAnimation(uGUID, animRes, play);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopAllEffect(IntPtr L)
	{
		try
		{
			// Takes no arguments; the engine call is the only step.
			ToLua.CheckArgsCount(L, 0);
			Framework.GameInterface.StopAllEffect();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LockDragonEntityUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// A single required boolean.
			Framework.GameInterface.LockDragonEntityUpdate(LuaDLL.luaL_checkboolean(L, 1));
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSystemCopyBuffer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string text;
			// The text at position 1 is forwarded as read.
			text = ToLua.CheckString(L, 1);
			Framework.GameInterface.SetSystemCopyBuffer(text);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSystemCopyBuffer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes nothing and returns the engine's string.
			string o = Framework.GameInterface.GetSystemCopyBuffer();
			// The C# string is pushed as a Lua string.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCustomArea(IntPtr L)
	{
		try
		{
			// Lua order is enable, then padding top, bottom, left, right. This is not the top,
			// right, bottom, left order some layout systems use, so calls must follow this
			// sequence.
			ToLua.CheckArgsCount(L, 5);
			bool enable;
			enable = LuaDLL.luaL_checkboolean(L, 1);
			float paddingTop;
			paddingTop = (float)LuaDLL.luaL_checknumber(L, 2);
			float paddingBottom;
			paddingBottom = (float)LuaDLL.luaL_checknumber(L, 3);
			float paddingLeft;
			paddingLeft = (float)LuaDLL.luaL_checknumber(L, 4);
			float paddingRight;
			paddingRight = (float)LuaDLL.luaL_checknumber(L, 5);
			Framework.GameInterface.SetCustomArea(enable, paddingTop, paddingBottom, paddingLeft, paddingRight);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDeviceOrientation(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The engine's orientation value is returned as a plain Lua integer.
			int o = Framework.GameInterface.GetDeviceOrientation();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetScreenOrientation(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The orientation value is truncated to int before forwarding.
			Framework.GameInterface.SetScreenOrientation((int)LuaDLL.luaL_checknumber(L, 1));
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeScreen(IntPtr L)
	{
		try
		{
			// All four are required: width, height, mode and a force flag. For example, a width of
			// 1920.7 truncates to 1920.
			ToLua.CheckArgsCount(L, 4);
			int width;
			width = (int)LuaDLL.luaL_checknumber(L, 1);
			int height;
			height = (int)LuaDLL.luaL_checknumber(L, 2);
			int mode;
			mode = (int)LuaDLL.luaL_checknumber(L, 3);
			bool forceRefresh;
			forceRefresh = LuaDLL.luaL_checkboolean(L, 4);
			Framework.GameInterface.ChangeScreen(width, height, mode, forceRefresh);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearAssetPoolCache(IntPtr L)
	{
		try
		{
			int count;
			// Zero arguments call the parameterless overload and one boolean calls the other. Two
			// or more raise an error.
			count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				Framework.GameInterface.ClearAssetPoolCache();
				return 0;
			}
			else if (count == 1)
			{
				Framework.GameInterface.ClearAssetPoolCache(LuaDLL.luaL_checkboolean(L, 1));
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.GameInterface.ClearAssetPoolCache");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetJobWorkerCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The worker count comes back as a Lua integer.
			int o = Framework.GameInterface.GetJobWorkerCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetJobWorkerCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The new count is truncated to int, so 3.9 requests 3.
			Framework.GameInterface.SetJobWorkerCount((int)LuaDLL.luaL_checknumber(L, 1));
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CloseScreenSlash(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes no arguments.
			Framework.GameInterface.CloseScreenSlash();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenURL(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string url;
			// The url string at position 1 is forwarded as read.
			url = ToLua.CheckString(L, 1);
			Framework.GameInterface.OpenURL(url);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReleaseCloudMaskRT(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes no arguments.
			Framework.GameInterface.ReleaseCloudMaskRT();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int replaceencode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string srcStr;
			srcStr = ToLua.CheckString(L, 1);
			// The engine returns an int array for the given string.
			int[] o = Framework.GameInterface.replaceencode(srcStr);
			// ToLua.Push hands the int array to Lua through tolua's array support.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setEnableFileLog(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// A single required boolean.
			Framework.GameInterface.setEnableFileLog(LuaDLL.luaL_checkboolean(L, 1));
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int pcCopyLogToDesktop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes no arguments.
			Framework.GameInterface.pcCopyLogToDesktop();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SimulationClickOneButton(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The button number is truncated to int, and the engine's bool result is pushed as a
			// Lua boolean.
			bool o = Framework.GameInterface.SimulationClickOneButton((int)LuaDLL.luaL_checknumber(L, 1));
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildRotation(IntPtr L)
	{
		try
		{
			// Exactly three Vector3 values are required and are forwarded in the order given.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Vector3 v0;
			v0 = ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 v1;
			v1 = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 v2;
			v2 = ToLua.ToVector3(L, 3);
			UnityEngine.Quaternion o = Framework.GameInterface.GetChildRotation(v0, v1, v2);
			// The Quaternion result is pushed as a Lua Quaternion value.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChildEulerAngle(IntPtr L)
	{
		try
		{
			// Takes the same three Vector3 inputs as GetChildRotation but returns the result as a
			// Vector3.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Vector3 v0;
			v0 = ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 v1;
			v1 = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 v2;
			v2 = ToLua.ToVector3(L, 3);
			UnityEngine.Vector3 o = Framework.GameInterface.GetChildEulerAngle(v0, v1, v2);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteLogContentToFile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes no arguments.
			Framework.GameInterface.WriteLogContentToFile();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetErrLogCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Action checkFunction;
			// The Lua function at position 1 is wrapped as a parameterless System.Action before
			// being handed to the engine.
			checkFunction = (System.Action)ToLua.CheckDelegate<System.Action>(L, 1);
			Framework.GameInterface.SetErrLogCallback(checkFunction);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReplaceSpine(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int[] IDNeedChange;
			// The two int arrays are read separately and forwarded in the same order: the ids to
			// change first, their replacements second.
			IDNeedChange = ToLua.CheckNumberArray<int>(L, 1);
			int[] IDAfterChange;
			IDAfterChange = ToLua.CheckNumberArray<int>(L, 2);
			Framework.GameInterface.ReplaceSpine(IDNeedChange, IDAfterChange);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReplaceIcon(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string[] NeedToReplaceName;
			// One string array, converted from the value at position 1.
			NeedToReplaceName = ToLua.CheckStringArray(L, 1);
			Framework.GameInterface.ReplaceIcon(NeedToReplaceName);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReplaceSound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int[] NeedToReplaceName;
			// One int array, converted from the value at position 1.
			NeedToReplaceName = ToLua.CheckNumberArray<int>(L, 1);
			Framework.GameInterface.ReplaceSound(NeedToReplaceName);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReplaceEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int[] EffectNeedToReplace;
			// One int array, as in ReplaceSound.
			EffectNeedToReplace = ToLua.CheckNumberArray<int>(L, 1);
			Framework.GameInterface.ReplaceEffect(EffectNeedToReplace);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBeautifyTone(IntPtr L)
	{
		try
		{
			// Five arguments, in the order enable, threshold, colour, slope, enhance.
			ToLua.CheckArgsCount(L, 5);
			bool enable;
			enable = LuaDLL.luaL_checkboolean(L, 1);
			float threshold;
			threshold = (float)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Color gradientColor;
			// ToColor reads position 3 as a Lua Color value and converts it to UnityEngine.Color.
			gradientColor = ToLua.ToColor(L, 3);
			float slope;
			slope = (float)LuaDLL.luaL_checknumber(L, 4);
			float enhance;
			enhance = (float)LuaDLL.luaL_checknumber(L, 5);
			Framework.GameInterface.SetBeautifyTone(enable, threshold, gradientColor, slope, enhance);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitPhysics(IntPtr L)
	{
		try
		{
			// Four booleans, all required; any non-boolean among them raises a type error before
			// InitPhysics runs.
			ToLua.CheckArgsCount(L, 4);
			bool allow;
			allow = LuaDLL.luaL_checkboolean(L, 1);
			bool a;
			a = LuaDLL.luaL_checkboolean(L, 2);
			bool g;
			g = LuaDLL.luaL_checkboolean(L, 3);
			bool s;
			s = LuaDLL.luaL_checkboolean(L, 4);
			Framework.GameInterface.InitPhysics(allow, a, g, s);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSingeFrameSpineDisableRefresh(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// A single required boolean.
			Framework.GameInterface.SetSingeFrameSpineDisableRefresh(LuaDLL.luaL_checkboolean(L, 1));
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAllEntity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The engine's Entity array is pushed to Lua through ToLua.Push.
			EntitySystem.Entity[] o = Framework.GameInterface.GetAllEntity();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitShowFinalFantasy(IntPtr L)
	{
		try
		{
			int count;
			// The overload is chosen by count, from 2 to 7 arguments, in the fixed order delegate,
			// newfilter, delayClose, actName, gachaName, gachaJumpType, skipFuncName. Later
			// strings can only be given together with every earlier one.
			count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				System.Action<string, int> jsShow;
				// The Lua function at position 1 becomes an Action taking a string and an int.
				jsShow = (System.Action<string, int>)ToLua.CheckDelegate<System.Action<string, int>>(L, 1);
				bool newfilter;
				newfilter = LuaDLL.luaL_checkboolean(L, 2);
				Framework.GameInterface.InitShowFinalFantasy(jsShow, newfilter);
				return 0;
			}
			else if (count == 3)
			{
				System.Action<string, int> jsShow;
				jsShow = (System.Action<string, int>)ToLua.CheckDelegate<System.Action<string, int>>(L, 1);
				bool newfilter;
				newfilter = LuaDLL.luaL_checkboolean(L, 2);
				int delayClose;
				// delayClose is truncated to int, so 2.5 becomes 2.
				delayClose = (int)LuaDLL.luaL_checknumber(L, 3);
				Framework.GameInterface.InitShowFinalFantasy(jsShow, newfilter, delayClose);
				return 0;
			}
			else if (count == 4)
			{
				System.Action<string, int> jsShow;
				jsShow = (System.Action<string, int>)ToLua.CheckDelegate<System.Action<string, int>>(L, 1);
				bool newfilter;
				newfilter = LuaDLL.luaL_checkboolean(L, 2);
				int delayClose;
				delayClose = (int)LuaDLL.luaL_checknumber(L, 3);
				string actName;
				// From four arguments on, the extra values are strings read with CheckString.
				actName = ToLua.CheckString(L, 4);
				Framework.GameInterface.InitShowFinalFantasy(jsShow, newfilter, delayClose, actName);
				return 0;
			}
			else if (count == 5)
			{
				System.Action<string, int> jsShow;
				jsShow = (System.Action<string, int>)ToLua.CheckDelegate<System.Action<string, int>>(L, 1);
				bool newfilter;
				newfilter = LuaDLL.luaL_checkboolean(L, 2);
				int delayClose;
				delayClose = (int)LuaDLL.luaL_checknumber(L, 3);
				string actName;
				actName = ToLua.CheckString(L, 4);
				string gachaName;
				gachaName = ToLua.CheckString(L, 5);
				Framework.GameInterface.InitShowFinalFantasy(jsShow, newfilter, delayClose, actName, gachaName);
				return 0;
			}
			else if (count == 6)
			{
				System.Action<string, int> jsShow;
				jsShow = (System.Action<string, int>)ToLua.CheckDelegate<System.Action<string, int>>(L, 1);
				bool newfilter;
				newfilter = LuaDLL.luaL_checkboolean(L, 2);
				int delayClose;
				delayClose = (int)LuaDLL.luaL_checknumber(L, 3);
				string actName;
				actName = ToLua.CheckString(L, 4);
				string gachaName;
				gachaName = ToLua.CheckString(L, 5);
				string gachaJumpType;
				gachaJumpType = ToLua.CheckString(L, 6);
				Framework.GameInterface.InitShowFinalFantasy(jsShow, newfilter, delayClose, actName, gachaName, gachaJumpType);
				return 0;
			}
			else if (count == 7)
			{
				System.Action<string, int> jsShow;
				jsShow = (System.Action<string, int>)ToLua.CheckDelegate<System.Action<string, int>>(L, 1);
				bool newfilter;
				newfilter = LuaDLL.luaL_checkboolean(L, 2);
				int delayClose;
				delayClose = (int)LuaDLL.luaL_checknumber(L, 3);
				string actName;
				actName = ToLua.CheckString(L, 4);
				string gachaName;
				gachaName = ToLua.CheckString(L, 5);
				string gachaJumpType;
				gachaJumpType = ToLua.CheckString(L, 6);
				string skipFuncName;
				skipFuncName = ToLua.CheckString(L, 7);
				Framework.GameInterface.InitShowFinalFantasy(jsShow, newfilter, delayClose, actName, gachaName, gachaJumpType, skipFuncName);
				return 0;
			}
			// Reached for fewer than 2 or more than 7 arguments.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.GameInterface.InitShowFinalFantasy");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartupApplication(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// This member is on the instance, so argument 1 must be the GameInterface object, and
			// Lua calls it with colon syntax on that object. CheckObject raises an error if
			// argument 1 is not a GameInterface.
			Framework.GameInterface obj = (Framework.GameInterface)ToLua.CheckObject<Framework.GameInterface>(L, 1);
			obj.StartupApplication();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnterGameState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Same instance pattern as StartupApplication: argument 1 must be the GameInterface
			// object.
			Framework.GameInterface obj = (Framework.GameInterface)ToLua.CheckObject<Framework.GameInterface>(L, 1);
			obj.EnterGameState();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int QuitApplication(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Same instance pattern: argument 1 must be the GameInterface object, and no other
			// argument is accepted.
			Framework.GameInterface obj = (Framework.GameInterface)ToLua.CheckObject<Framework.GameInterface>(L, 1);
			obj.QuitApplication();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetGlobalLOD(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The level is truncated to int before forwarding.
			Framework.GameInterface.SetGlobalLOD((int)LuaDLL.luaL_checknumber(L, 1));
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetGlobalLODDefaultValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Also one int, forwarded to the separate default-value member.
			Framework.GameInterface.SetGlobalLODDefaultValue((int)LuaDLL.luaL_checknumber(L, 1));
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDeviceName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Device queries from here on take no arguments and push one value each.
			string o = Framework.GameInterface.GetDeviceName();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSystemMemorySize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The size comes back as a Lua integer from an int.
			int o = Framework.GameInterface.GetSystemMemorySize();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetProcessorFrequency(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The frequency comes back as a Lua integer from an int.
			int o = Framework.GameInterface.GetProcessorFrequency();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StringToLower(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string str;
			// One string in, one string out.
			str = ToLua.CheckString(L, 1);
			string o = Framework.GameInterface.StringToLower(str);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDeviceModel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = Framework.GameInterface.GetDeviceModel();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDeviceUniqueIdentifier(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Pushed as a Lua string like the other device text queries.
			string o = Framework.GameInterface.GetDeviceUniqueIdentifier();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBatteryInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The float result is widened to a Lua number.
			float o = Framework.GameInterface.GetBatteryInfo();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetOperatingSystem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = Framework.GameInterface.GetOperatingSystem();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRuntimePlatformStr(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The engine's string is pushed unchanged.
			string o = Framework.GameInterface.GetRuntimePlatformStr();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBuglyUserID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string userName;
			// The string at position 1 is forwarded as read.
			userName = ToLua.CheckString(L, 1);
			Framework.GameInterface.SetBuglyUserID(userName);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBuglySceceID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// One int, truncated from the Lua number.
			Framework.GameInterface.SetBuglySceceID((int)LuaDLL.luaL_checknumber(L, 1));
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetIMEI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes no arguments and pushes a string.
			string o = Framework.GameInterface.GetIMEI();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetVersion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes no arguments and pushes a string.
			string o = Framework.GameInterface.GetVersion();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRAMTotalSpace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			long o = Framework.GameInterface.GetRAMTotalSpace();
			// tolua_pushint64 keeps all 64 bits of the long. Pushing it as a double would round
			// values above 2^53, so 9007199254740993 would become 9007199254740992.
			LuaDLL.tolua_pushint64(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRAMFreeSpace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Also a long, pushed with full 64-bit precision.
			long o = Framework.GameInterface.GetRAMFreeSpace();
			LuaDLL.tolua_pushint64(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetROMTotalSpace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Also a long, pushed with full 64-bit precision.
			long o = Framework.GameInterface.GetROMTotalSpace();
			LuaDLL.tolua_pushint64(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetROMFreeSpace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Also a long, pushed with full 64-bit precision.
			long o = Framework.GameInterface.GetROMFreeSpace();
			LuaDLL.tolua_pushint64(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSystemVersion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes no arguments and pushes a string.
			string o = Framework.GameInterface.GetSystemVersion();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDeviceBrand(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = Framework.GameInterface.GetDeviceBrand();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSystemModel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = Framework.GameInterface.GetSystemModel();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAPILevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The level comes back as a Lua integer.
			int o = Framework.GameInterface.GetAPILevel();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Profiler_Enable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// A single required boolean.
			Framework.GameInterface.Profiler_Enable(LuaDLL.luaL_checkboolean(L, 1));
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ProfilerSample_Init(IntPtr L)
	{
		try
		{
			// Two booleans, both required and read in order.
			ToLua.CheckArgsCount(L, 2);
			bool playBack;
			playBack = LuaDLL.luaL_checkboolean(L, 1);
			bool areaIndex;
			areaIndex = LuaDLL.luaL_checkboolean(L, 2);
			Framework.GameInterface.ProfilerSample_Init(playBack, areaIndex);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendHorseLampMessage(IntPtr L)
	{
		try
		{
			// The message senders from here on take the text first; some add an int or a second
			// string.
			ToLua.CheckArgsCount(L, 1);
			string text;
			text = ToLua.CheckString(L, 1);
			Framework.GameInterface.SendHorseLampMessage(text);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendMidHorseLampMessage(IntPtr L)
	{
		try
		{
			// One string, forwarded as read.
			ToLua.CheckArgsCount(L, 1);
			string text;
			text = ToLua.CheckString(L, 1);
			Framework.GameInterface.SendMidHorseLampMessage(text);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendSystemNotify(IntPtr L)
	{
		try
		{
			// One string, forwarded as read.
			ToLua.CheckArgsCount(L, 1);
			string text;
			text = ToLua.CheckString(L, 1);
			Framework.GameInterface.SendSystemNotify(text);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendSystemNotifyMergeMsg(IntPtr L)
	{
		try
		{
			// One string, forwarded to the merge variant.
			ToLua.CheckArgsCount(L, 1);
			string text;
			text = ToLua.CheckString(L, 1);
			Framework.GameInterface.SendSystemNotifyMergeMsg(text);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendPlayerNotify(IntPtr L)
	{
		try
		{
			// One string, forwarded as read.
			ToLua.CheckArgsCount(L, 1);
			string text;
			text = ToLua.CheckString(L, 1);
			Framework.GameInterface.SendPlayerNotify(text);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendPlayerColorNotify(IntPtr L)
	{
		try
		{
			// Text then colour; the colour number is truncated to int.
			ToLua.CheckArgsCount(L, 2);
			string text;
			text = ToLua.CheckString(L, 1);
			int color;
			color = (int)LuaDLL.luaL_checknumber(L, 2);
			Framework.GameInterface.SendPlayerColorNotify(text, color);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendPlayerNotifyMergeMsg(IntPtr L)
	{
		try
		{
			// One string, forwarded to the merge variant.
			ToLua.CheckArgsCount(L, 1);
			string text;
			text = ToLua.CheckString(L, 1);
			Framework.GameInterface.SendPlayerNotifyMergeMsg(text);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendPlayerWarning(IntPtr L)
	{
		try
		{
			// One string, forwarded as read.
			ToLua.CheckArgsCount(L, 1);
			string text;
			text = ToLua.CheckString(L, 1);
			Framework.GameInterface.SendPlayerWarning(text);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendAddMoneyNotify(IntPtr L)
	{
		try
		{
			// Two strings, text first and item second.
			ToLua.CheckArgsCount(L, 2);
			string text;
			text = ToLua.CheckString(L, 1);
			string item;
			item = ToLua.CheckString(L, 2);
			Framework.GameInterface.SendAddMoneyNotify(text, item);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendPlayerEXPCrit(IntPtr L)
	{
		try
		{
			// Text then an int truncated from the Lua number.
			ToLua.CheckArgsCount(L, 2);
			string text;
			text = ToLua.CheckString(L, 1);
			int color;
			color = (int)LuaDLL.luaL_checknumber(L, 2);
			Framework.GameInterface.SendPlayerEXPCrit(text, color);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendPlayerComnon(IntPtr L)
	{
		try
		{
			// Same text-and-int shape as SendPlayerEXPCrit.
			ToLua.CheckArgsCount(L, 2);
			string text;
			text = ToLua.CheckString(L, 1);
			int color;
			color = (int)LuaDLL.luaL_checknumber(L, 2);
			Framework.GameInterface.SendPlayerComnon(text, color);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendServerErrorOnEditor(IntPtr L)
	{
		try
		{
			// One string, forwarded as read.
			ToLua.CheckArgsCount(L, 1);
			string text;
			text = ToLua.CheckString(L, 1);
			Framework.GameInterface.SendServerErrorOnEditor(text);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMoneyMsgShowState(IntPtr L)
	{
		try
		{
			// Two booleans, both required, forwarded in the order given.
			ToLua.CheckArgsCount(L, 2);
			bool val1;
			val1 = LuaDLL.luaL_checkboolean(L, 1);
			bool val2;
			val2 = LuaDLL.luaL_checkboolean(L, 2);
			Framework.GameInterface.SetMoneyMsgShowState(val1, val2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSystemMsgWidget(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The widget object returned by the engine is pushed to Lua through ToLua.Push.
			VELNOZO.VELNOZOWidgetBase o = Framework.GameInterface.GetSystemMsgWidget();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CloseHorseRaceLampMsg(IntPtr L)
	{
		try
		{
			// Takes no arguments; any value passed raises an error.
			ToLua.CheckArgsCount(L, 0);
			Framework.GameInterface.CloseHorseRaceLampMsg();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
